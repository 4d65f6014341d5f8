using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.system.option
{
    partial class frmUserDefault
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.selDept = new ValteZo.Controls.Data.dSelectBox();
            this.selWarehouse = new ValteZo.Controls.Data.dSelectBox();
            this.selClearingType = new ValteZo.Controls.Data.dSelectBox();
            this.selClearingAccount = new ValteZo.Controls.Data.dSelectBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // selDept
            // 
            this.selDept.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.selDept.Caption = "默认部门";
            this.selDept.FieldName = "deptId";
            this.selDept.LabelWidth = 90;
            this.selDept.Location = new Point(35, 21);
            this.selDept.Margin = new Padding(2, 2, 2, 2);
            this.selDept.Name = "selDept";
            this.selDept.ReadOnly = false;
            this.selDept.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.selDept.Size = new Size(313, 25);
            this.selDept.TabIndex = 0;
            this.selDept.value = null;
            // 
            // selWarehouse
            // 
            this.selWarehouse.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.selWarehouse.Caption = "默认仓库";
            this.selWarehouse.FieldName = "warehouseId";
            this.selWarehouse.LabelWidth = 90;
            this.selWarehouse.Location = new Point(35, 50);
            this.selWarehouse.Margin = new Padding(2, 2, 2, 2);
            this.selWarehouse.Name = "selWarehouse";
            this.selWarehouse.ReadOnly = false;
            this.selWarehouse.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.selWarehouse.Size = new Size(313, 25);
            this.selWarehouse.TabIndex = 1;
            this.selWarehouse.value = null;
            // 
            // selClearingType
            // 
            this.selClearingType.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.selClearingType.Caption = "默认结算方式";
            this.selClearingType.FieldName = "clearingTypeId";
            this.selClearingType.LabelWidth = 90;
            this.selClearingType.Location = new Point(35, 79);
            this.selClearingType.Margin = new Padding(2, 2, 2, 2);
            this.selClearingType.Name = "selClearingType";
            this.selClearingType.ReadOnly = false;
            this.selClearingType.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.selClearingType.Size = new Size(313, 25);
            this.selClearingType.TabIndex = 2;
            this.selClearingType.value = null;
            // 
            // selClearingAccount
            // 
            this.selClearingAccount.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.selClearingAccount.Caption = "默认结算账户";
            this.selClearingAccount.FieldName = "clearingAccountId";
            this.selClearingAccount.LabelWidth = 90;
            this.selClearingAccount.Location = new Point(35, 108);
            this.selClearingAccount.Margin = new Padding(2, 2, 2, 2);
            this.selClearingAccount.Name = "selClearingAccount";
            this.selClearingAccount.ReadOnly = false;
            this.selClearingAccount.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.selClearingAccount.Size = new Size(313, 25);
            this.selClearingAccount.TabIndex = 3;
            this.selClearingAccount.value = null;
            // 
            // btOK
            // 
            this.btOK.Location = new Point(192, 148);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(273, 148);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmUserDefault
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 186);
            this.Controls.Add(this.selDept);
            this.Controls.Add(this.selWarehouse);
            this.Controls.Add(this.selClearingType);
            this.Controls.Add(this.selClearingAccount);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserDefault";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用户默认设置";
            this.Load += new System.EventHandler(this.frmUserDefault_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValteZo.Controls.Data.dSelectBox selDept;
        private ValteZo.Controls.Data.dSelectBox selWarehouse;
        private ValteZo.Controls.Data.dSelectBox selClearingType;
        private ValteZo.Controls.Data.dSelectBox selClearingAccount;
        private Button btOK;
        private Button btCancel;
    }
}
