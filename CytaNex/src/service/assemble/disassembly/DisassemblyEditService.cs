/*
 * Matches the assembly edit service except that it reports the disassemble page component.
 */
namespace CytaNex.service.assemble.disassembly
{
    public class DisassemblyEditService : AssembleEditServiceBase
    {
        public override ValteZo.Enums.PageComponentEnum getComponent()
        {
            return ValteZo.Enums.PageComponentEnum.disassemble;
        }
    }
}
