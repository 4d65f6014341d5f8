/*
 * Manages a bill's header. It builds header controls from the "head" items of an EditLayout into a
 * panel, binds a header object to them, and writes their values back. initalLayout has to run
 * before the other methods, because it creates headHelper and wires every control's
 * DataValueChanged event. loadData clears isLoad while binding, so value changes raised during
 * binding are not passed to fieldValueChanged, the hook subclasses override. The getValue helpers
 * convert dictionary entries and return null for missing keys.
 */
using System;
using System.Windows.Forms;
using ValteZo.Controls;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Layout;
using System.Collections.Generic;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;

namespace CytaNex.service.common
{
    public class EntityLayout
    {
        //抬头
        protected ControlLayoutHelper headHelper;
        /// <summary>
        /// Set once by initalLayout. A later initalLayout call sees it is non-null and returns
        /// without rebuilding anything.
        /// </summary>
        protected EditLayout edit;
        //单据List<关联的明细>
        protected object entityMain;

        protected Panel pelHeader;

        /// <summary>
        /// False while loadData binds the row and true afterwards. While it is false,
        /// BillLayout_DataValueChanged ignores control events.
        /// </summary>
        protected bool isLoad;

        protected bool canEdit;

        //不受只读权限控制的字段集合
        protected List<Control> layoutControls = new List<Control>();

        public EntityLayout(Panel pelHeader)
        {
            this.pelHeader = pelHeader;
        }

        //动态设置单据主信息值
        public void setBillMainValue(string field,object value)
        {
            // Sets the value of every header control whose field name matches, and does nothing
            // when none matches.
            headHelper.Items.ForEach(item =>
            {
                if (item.fieldName.Equals(field))
                {
                    item.getControl().setValue(value); 
                }
            });
        }
        //单据主信息设置是否可编辑
        public void setBillMainEnable(string field,bool enable)
        {
             // Sets the enabled state of every header control whose field name matches. A later
             // setEditable call overrides it.
             headHelper.Items.ForEach(item =>
            {
                if (item.fieldName.Equals(field))
                {
                    item.getControl().DataEnable = enable;
                }
            });
        }

        //批量设置编辑状态
        public void setEditable(bool canEdit)
        {
            this.canEdit = canEdit;
            // Applies the flag to every header control, then runs the virtual loadData again on
            // the current entityMain, so subclass overrides of loadData also run.
            headHelper.Items.ForEach(item =>
            {
                item.getControl().DataEnable = canEdit;
            });
            this.loadData(entityMain);
        }

        /// <summary>
        /// Returns the list object held by headHelper, so it is available only after initalLayout.
        /// </summary>
        public List<ControlItem> getControlItems()
        {
            return headHelper.Items;
        }

        //添加不受只读权限控制的控件列表
        public void addLayoutControl(Control control)
        {
            // These controls are registered with headHelper when initalLayout runs. A control
            // added after that is not registered.
            layoutControls.Add(control);
        }

        public void initalLayout(EditLayout edit, int cols)
        {
            if (this.edit != null) return;
            this.edit = edit;

            headHelper = new ControlLayoutHelper();
            // Only items whose groupId is "head" get controls. When relateId is set, it must name
            // a PageComponentEnum member, or Enum.Parse throws ArgumentException. The control must
            // also implement IDataListSource, or the cast fails.
            this.edit.items.FindAll(item => "head".Equals(item.groupId)).ForEach(item =>
            {
                ControlItem controlItem = headHelper.addField(item.fieldName, item.caption, item.type, item.selectType);
                controlItem.aclLimit = item.aclLimit;
                controlItem.displayFormat = item.displayFormat;
                controlItem.readOnly = item.readOnly;
                controlItem.colSpan = item.colSpan;
                controlItem.fullSize= item.fullSize;
                controlItem.getControl().DataValueChanged += BillLayout_DataValueChanged;
                if (!string.IsNullOrEmpty(item.relateId))
                {
                    PageComponentEnum pc = (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), item.relateId);
                    ListServiceBase service = SysGlobal.menuAction.getService(pc) as ListServiceBase;
                    ((IDataListSource)controlItem.getControl()).setSelectDataList(service,false);
                }


            });
            // The layout is built after every field has been added to headHelper.
            headHelper.builderLayout(pelHeader, 10, cols);

            foreach (Control c in layoutControls)
            {
                headHelper.addResizeControl(c);
            }
        }

        public virtual void loadData(object row)
        {
            // isLoad stays false until setRow finishes, so any events raised during binding are
            // dropped.
            isLoad = false;
            entityMain = row;
            headHelper.setRow(row);
            isLoad = true;
        }

        public virtual object updateData()
        {
            // The control values are written into the same entityMain object that loadData stored,
            // and that object is returned.
            headHelper.updateRow(entityMain);
            return entityMain;
        }

        void BillLayout_DataValueChanged(object sender, EventArgs e)
        {
            // Events that arrive during loadData or before any load are dropped.
            if (!isLoad) return;
            dDataControlBase control = sender as dDataControlBase;
            fieldValueChanged(control, e);
        }

        protected virtual void fieldValueChanged(dDataControlBase control, EventArgs e)
        { }

        //字符串值
        protected string getValueString(string key, Dictionary<string, object> dr)
        {
            // Returns null when the key is missing. When the key is present, it returns whatever
            // CommonUtils.getString makes of the entry.
            if (dr.ContainsKey(key))
            {
                return CommonUtils.getString(dr[key]);
            }
            return null;
        }

        //decimal值
        protected decimal? getValueNumber(string key, Dictionary<string, object> dr)
        {
            // Returns null only when the key is missing. A present key goes through
            // CommonUtils.cDecimal.
            if (dr.ContainsKey(key))
            {
                return CommonUtils.cDecimal(dr[key]);
            }
            return null;
        }

        //Int值
        protected int? getValueInt(string key, Dictionary<string, object> dr)
        {
            if (dr.ContainsKey(key))
            {
                return CommonUtils.cInt(dr[key]);
            }
            return null;
        }

        //日期值
        protected DateTime? getValueDate(string key, Dictionary<string, object> dr)
        {
            if (dr.ContainsKey(key))
            {
                return CommonUtils.cDateTime(dr[key]);
            }
            return null;
        }
    }
}
