/*
 * Audit fields shared by entities: creation and update times and users, plus button states carried
 * with the record.
 */
using ValteZo.Common;
using System;
using System.Collections.Generic;

namespace ValteZo.Entity
{
    public class EntityBase
    {
        public DateTime? createTime {
            get;
            set;
        }

        public DateTime? updateTime
        {
            get;
            set;
        }

        public String createBy
        {
            get;
            set;
        }

        public String updateBy
        {
            get;
            set;
        }

        public String createUser
        {
            get;
            set;
        }

        public String updateUser
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing here creates the list, so it stays null until assigned.
        /// </summary>
        public List<ButtonStatus> actionList
        {
            get;
            set;
        }


    }
}
