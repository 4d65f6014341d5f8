/*
 * Uses the shared assemble edit logic under the assemble page component.
 */
namespace CytaNex.service.assemble.assemble
{
    public class AssembleEditService : AssembleEditServiceBase
    {
        public override ValteZo.Enums.PageComponentEnum getComponent()
        {
            return ValteZo.Enums.PageComponentEnum.assemble;
        }
    }
}
