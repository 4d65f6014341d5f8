using ValteZo.Enums;

namespace ValteZo.Service.Base
{
    /// <summary>
    /// Routes a page to the service that opens it (SysGlobal.menuAction).
    /// </summary>
    public interface IMenuAction
    {
        IServiceBase getService(PageComponentEnum component);
    }
}
