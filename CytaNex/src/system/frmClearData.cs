/*
 * Wipes the business data on the server after a confirmation prompt and reports how many records
 * were removed. A successful clear returns OK to the caller, while the close button only closes
 * the form.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;

namespace CytaNex.system
{
    /// <summary>
    /// 数据初始化：清除全部业务数据（System/dataInit），基础资料和系统设置保留
    /// </summary>
    public partial class frmClearData : Form
    {
        public frmClearData()
        {
            InitializeComponent();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            if (!CommonUtils.confirmMessage("清除后数据不能恢复，确定要清除全部业务数据吗？"))
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // This is a blocking call on the UI thread, so the wait cursor stays until a
                // response or an exception arrives, and the catch restores it on failure.
                ResponseVO<int> vo = HttpUtils.Url(Api.dataInit).post<int>();
                this.Cursor = Cursors.Default;
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                CommonUtils.alertMessage("数据清除完成，共清除" + vo.data + "条记录。");
                // Setting DialogResult on a modal form closes it and tells the caller the data was
                // cleared.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
