/*
 * Lets a caller give any list-service-backed input control its data, with a flag marking use as a
 * filter.
 */
using ValteZo.Service.Base;

namespace ValteZo.Controls
{
    /// <summary>
    /// 数据来自列表服务的输入控件（下拉框、选择框、树选择框、多选框）
    /// </summary>
    public interface IDataListSource
    {
        void setSelectDataList(ListServiceBase listService, bool isFilter);
    }
}
