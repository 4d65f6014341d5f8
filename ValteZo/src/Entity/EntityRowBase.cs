/*
 * Base for detail rows that DetailListBase sorts, renumbers and splits by their nullable row
 * state.
 */
using ValteZo.Enums;
using System;

namespace ValteZo.Entity
{
    public abstract class EntityRowBase
    {

        public abstract String getKeyValue();

        public abstract void setOrderNum(int orderNum);
        public abstract int getOrderNum();

        public abstract void setParentKey(Object id);
        
        public RowState? _state { set; get; }
    }
}
