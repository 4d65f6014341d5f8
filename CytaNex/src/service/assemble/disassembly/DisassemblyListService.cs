/*
 * Pairs the disassemble page component with a new DisassemblyEditService on every call. Adapter
 * construction is left to the shared base class.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;

namespace CytaNex.service.assemble.disassembly
{
    public class DisassemblyListService : AssembleListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return ValteZo.Enums.PageComponentEnum.disassemble;
        }

        protected override AssembleEditServiceBase getEditService()
        {
            return new DisassemblyEditService();
        }
    }
}
