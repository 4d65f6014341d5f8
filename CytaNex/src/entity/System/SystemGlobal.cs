/*
 * Session-wide settings: system info, named variables, a current date, a title and minTransDate.
 */
using System;
using System.Collections.Generic;
using ValteZo.Common;

namespace CytaNex.entity.System
{
    public class SystemGlobal
    {
        public SystemInfo systemInfo { get; set; }

        public List<ValteZo.Common.SystemVariable> variables { get; set; }

        public DateTime date { get; set; }

        public string title { get; set; }

        public DateTime minTransDate { get; set; }


        /// <summary>
        /// Searches the variables in list order for an exact, case-sensitive name and returns the
        /// first match's value, or an empty string when the name is absent; variables must not be
        /// null.
        /// </summary>
        public string getVaiable(string name)
        {
            ValteZo.Common.SystemVariable obj= variables.Find(v => { return v.variableName.Equals(name); });
            if (obj != null)
            {
                return obj.variableValue;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
