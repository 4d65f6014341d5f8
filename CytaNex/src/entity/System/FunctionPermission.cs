/*
 * Pairs a function id with its granted operations, stored as comma-separated numeric codes, and
 * answers whether one operation is granted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CytaNex.entity.System
{
    public class FunctionPermission
    {
        public string functionId { get; set; }

        public string permissions { get; set; }


        public override string ToString()
        {
            return this.functionId;
        }

        /// <summary>
        /// Codes are the members' ordinal values (List 0, New 1, Modify 2 … Share 10), so
        /// reordering the members changes what stored strings mean.
        /// </summary>
        public enum acl
        {
            List, New, Modify, Delete, Approl, UnApprol, Import, Export, Print, Execute, Share
        }

        /// <summary>
        /// Needs a non-null permissions string and matches whole tokens: with "0,2,5", Modify (2)
        /// is granted and New (1) is not; spaces around a code prevent a match.
        /// </summary>
        public bool CanAccess(acl acl)
        {
            List<string> stringList = new List<string>(this.permissions.Split(",".ToCharArray()));
            return stringList.Contains(((int)acl).ToString());
        }
    }
}
