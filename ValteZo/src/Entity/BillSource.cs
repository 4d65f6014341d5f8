/*
 * Data holder for where a bill comes from: source type, source key, invoice type id and the ids of
 * the chosen detail rows.
 */
using System;
using System.Collections.Generic;

namespace ValteZo.Entity
{
    public class BillSource
    {
        /// <summary>
        /// detailIds starts as an empty list, so callers can add ids without a null check.
        /// </summary>
        public BillSource(){
            detailIds = new List<string>();
        }
        
        public String sourceType
        {
            get;
            set;
        }

        public String sourceKey
        {
            get;
            set;
        }

        public String invoiceTypeId
        {
            get;
            set;
        }

        public List<String> detailIds
        {
            get;
            set;
        }
    }
}
