/*
 * Abstract bill header that exposes its key as a string and owns a typed list of detail rows.
 */
using System;

namespace ValteZo.Entity
{
    public abstract class BillMainBase<T> where T:EntityRowBase
    {
        public abstract String getKeyValue();

        public abstract void setKeyValue(String value);

        public abstract DetailListBase<T> details { set; get; }
    }
}
