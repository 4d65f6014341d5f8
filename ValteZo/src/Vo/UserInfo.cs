namespace ValteZo.Vo
{
    /// <summary>
    /// The signed-in user from auth/login: the token sent as access_token, and the client
    /// versions the server asks for.
    /// </summary>
    public class UserInfo
    {
        public string userId { get; set; }
        public string name { get; set; }
        public string token { get; set; }
        public string ver { get; set; }
        public string minVer { get; set; }
    }
}
