/*
 * Settings row for a bill type, deriving from EntityBase. It stores numbering settings such as
 * prefix, suffix, numLen, numType, autoGenNum and manualCode, along with several flag fields.
 * Nothing in this class acts on any of them.
 */
using ValteZo.Entity;

namespace CytaNex.entity
{
    public class BillType : EntityBase
    {
        public BillType()
        {
        }

        public string billTypeId { get; set; }

        public string billTypeName { get; set; }

        public string modules { get; set; }

        public string fixCode { get; set; }

        public string codeType { get; set; }

        public int? numLen { get; set; }

        public int? numType { get; set; }

        public string prefix { get; set; }

        public string suffix { get; set; }

        public string genCode { get; set; }

        public string description { get; set; }

        public int? dc { get; set; }

        public int? exDc { get; set; }

        /// <summary>
        /// These flags are nullable bools, so null is a third state distinct from false, and
        /// readers must decide how to treat it.
        /// </summary>
        public bool? autoGenNum { get; set; }

        public bool? autoAudit { get; set; }

        public bool? manualCode { get; set; }

        public string moduleType { get; set; }

        public string etyType { get; set; }

        public bool? custFlag { get; set; }

        public bool? wchFlag { get; set; }

        public bool? deptFlag { get; set; }

        public bool? empFlag { get; set; }

        public bool? useFlag { get; set; }
    }
}
