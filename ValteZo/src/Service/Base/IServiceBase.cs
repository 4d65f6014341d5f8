namespace ValteZo.Service.Base
{
    /// <summary>
    /// Anything a menu item or navigation tile can open.
    /// </summary>
    public interface IServiceBase
    {
        bool enabled();

        void execute();

        void execute(bool isDialog);
    }
}
