/*
 * Edits the user's default department, warehouse, clearing type and clearing account for new
 * bills. The constructor binds each select box to its list service, and the load handler fills the
 * boxes with the saved values from UserVariableUtils. The OK handler posts the four chosen values
 * as named UserVariable entries to saveUserVariable. On success it says the system will restart
 * and returns DialogResult.OK; the restart itself is not done here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.service.dept;
using CytaNex.service.master.clearingAccount;
using CytaNex.service.master.clearingType;
using CytaNex.service.warehouse;

namespace CytaNex.service.system.option
{
    /// <summary>
    /// 用户默认设置：新单据默认的部门、仓库、结算方式和结算账户（System/loadUserVariable、saveUserVariable）
    /// </summary>
    public partial class frmUserDefault : Form
    {
        public frmUserDefault()
        {
            InitializeComponent();
            // Binding happens in the constructor, so the lists are in place before the Load
            // handler sets the saved ids.
            selDept.setSelectDataList(new DeptListService(), false);
            selWarehouse.setSelectDataList(new WarehouseListService(), false);
            selClearingType.setSelectDataList(new ClearingTypeListService(), false);
            selClearingAccount.setSelectDataList(new ClearingAccountListService(), false);
        }

        private void frmUserDefault_Load(object sender, EventArgs e)
        {
            UserVariableUtils uv = new UserVariableUtils().load();
            // A null result leaves all four boxes at their designer value of null.
            if (uv == null)
            {
                return;
            }
            selDept.setValue(uv.deptId);
            selWarehouse.setValue(uv.warehouseId);
            selClearingType.setValue(uv.clearingTypeId);
            selClearingAccount.setValue(uv.clearingAccountId);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Runs validation for the focused control before the four values are read.
            this.Validate();
            // All four entries are sent on every save, whether or not they changed.
            List<UserVariable> list = new List<UserVariable>
            {
                new UserVariable { name = UserVariable.dept_id, value = selDept.getValueString() },
                new UserVariable { name = UserVariable.warehouse_id, value = selWarehouse.getValueString() },
                new UserVariable { name = UserVariable.clearing_type_id, value = selClearingType.getValueString() },
                new UserVariable { name = UserVariable.clearing_account_id, value = selClearingAccount.getValueString() }
            };
            try
            {
                ResponseVO<object> vo = HttpUtils.Url(Api.saveUserVariable).post<object>(list);
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                // 重新启动后生效
                CommonUtils.alertMessage("保存成功，系统将重新启动！");
                // Only success closes the dialog. A failed response or an exception shows a
                // message and leaves it open for another try.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
