using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Edit state of a detail row; DetailListBase.update sorts rows into inserts, updates and
    /// deletes by it.
    /// </summary>
    // Spellings of one member share its value. Enum.ToString finds a name by a binary search
    // over the values in declared order, so each group is ordered for that search to land on
    // the member's own name.
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RowState
    {
        Unknown = 0,
        New = Add,
        mAdd = Add,
        新增 = Add,
        Normal = Add,
        Add = 1,
        UnChanged = Add,
        UnModify = Add,
        MODIFY = Modify,
        Edit = Modify,
        Update = Modify,
        Modify = 2,
        Updated = Modify,
        mChange = Modify,
        M = Modify,
        DELETE = Delete,
        Deleted = Delete,
        Delete = 3,
        deleted = Delete,
        delete = Delete,
        Detele = Delete,
        mDelete = Delete,
        删除 = Delete,
        无状态 = Delete
    }
}
