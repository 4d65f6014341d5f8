/*
 * Clearing account master record on EntityBase: bank name and account number, an optional opening
 * amount, code and likeCode, and nullable sys and disabled flags.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class ClearingAccount:EntityBase
    {
        public string clearingAccountId { get; set; }
        public string accountName { get; set; }
        public string bankName { get; set; }
        public string accountNum { get; set; }
        public string account { get; set; }
        /// <summary>
        /// Nullable, so an opening amount that was never supplied stays different from an explicit
        /// zero.
        /// </summary>
        public decimal? initAmount { get; set; }
        public string description { get; set; }
        public string code { get; set; }
        public string likeCode { get; set; }
        public bool? sys { get; set; }
        public bool? disabled { get; set; }
    }
}
