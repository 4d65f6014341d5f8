/*
 * Sorts detail rows by order number, renumbers the rows that are not deleted, and splits all rows
 * into insert, update and delete lists by row state.
 */
using ValteZo.Enums;
using System;
using System.Collections.Generic;

namespace ValteZo.Entity
{
    public class DetailListBase<T> where T:EntityRowBase
    {
        public List<T> list { get; set; }

        public List<T> inserts { get; set; }
        public List<T> updates { get; set; }
        public List<T> deletes { get; set; }

        /// <summary>
        /// Each call replaces the three lists, and list must already be set. Example: rows ordered
        /// 5, 2, 9 with 9 deleted sort to 2, 5, 9, then 2 and 5 become 1 and 2. Rows whose state is
        /// null go into none of the lists.
        /// </summary>
        public void update(Object parentKey){
            inserts = new List<T>();
            deletes = new List<T>();
            updates = new List<T>();
            int num = 1;
            list.Sort((a,b)=>{
                return a.getOrderNum() - b.getOrderNum();
            });

            list.FindAll(v => v._state != RowState.Delete)
                .ForEach(v => { v.setOrderNum(num++); });
            list.FindAll(v => v._state == RowState.Add).ForEach(item =>{
                inserts.Add(item);
            });

            list.FindAll(v => v._state == RowState.Modify).ForEach(item => {
                updates.Add(item);
            });

            list.FindAll(v => v._state == RowState.Delete).ForEach(item => {
                deletes.Add(item);
            });
        }
    }
}
