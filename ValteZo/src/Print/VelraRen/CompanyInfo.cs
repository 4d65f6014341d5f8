/*
 * Five independent string properties with no defaults or checks, so each stays null until a caller
 * sets it.
 */
namespace ValteZo.Print.VelraRen
{
    /// <summary>
    /// 公司信息，打印公司名称、电话等公共变量时使用
    /// </summary>
    public class CompanyInfo
    {
        public string Company { get; set; }

        public string Tel { get; set; }

        public string Fax { get; set; }

        public string Address { get; set; }

        public string CompanyDesc { get; set; }
    }
}
