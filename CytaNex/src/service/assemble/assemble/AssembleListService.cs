/*
 * Pairs the assemble page component with a new AssembleEditService on every request. Adapter
 * construction is left to the base class.
 */
using ValteZo.Service.Base;

namespace CytaNex.service.assemble.assemble
{
    public class AssembleListService : AssembleListServiceBase
    {
        protected override ValteZo.Enums.PageComponentEnum getPageComponentEnum()
        {
            return ValteZo.Enums.PageComponentEnum.assemble;
        }

        protected override AssembleEditServiceBase getEditService()
        {
            return new AssembleEditService();
        }
    }
}
