/*
 * Edits one document type record and its numbering rule, which is built from a prefix, a date
 * format, a sequence length and a suffix. setRow fills the controls and the preview. getRow copies
 * the controls back into the same object for the inherited save. Any change to a rule part
 * rebuilds the sample number.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity;

namespace CytaNex.service.billtype
{
    /// <summary>
    /// 单据类型：编号、名称和单据编号规则（前缀 + 日期 + 流水号 + 后缀）
    /// </summary>
    public partial class frmBillTypeEdit : ValteZo.BaseForm.frmEditBase
    {
        private BillType row;

        public frmBillTypeEdit()
        {
            InitializeComponent();
            // The date formats come from frmCodeSettting.CodeTypes, the same class that renders
            // the preview in showExample.
            cmbCodeType.Items.AddRange(frmCodeSettting.CodeTypes);
        }

        public override object getRow()
        {
            row.billTypeId = txtBillTypeId.Text;
            row.billTypeName = txtBillTypeName.Text;
            row.prefix = txtPrefix.Text;
            row.codeType = cmbCodeType.Text;
            // The NumericUpDown value is a decimal and is cast to the int that the record stores.
            row.numLen = (int)numLen.Value;
            row.suffix = txtSuffix.Text;
            row.autoGenNum = chkAutoGenNum.Checked;
            row.manualCode = chkManualCode.Checked;
            row.autoAudit = chkAutoAudit.Checked;
            row.useFlag = chkUseFlag.Checked;
            row.description = txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            this.row = row as BillType;
            txtBillTypeId.Text = this.row.billTypeId;
            // 编号是主键，保存后不能修改
            txtBillTypeId.ReadOnly = !string.IsNullOrEmpty(this.row.billTypeId);
            txtBillTypeName.Text = this.row.billTypeName;
            txtPrefix.Text = this.row.prefix;
            // A stored code type missing from the preset list is appended first, because a
            // DropDownList combo only shows text that matches one of its items.
            if (!cmbCodeType.Items.Contains(this.row.codeType ?? ""))
            {
                cmbCodeType.Items.Add(this.row.codeType);
            }
            cmbCodeType.Text = this.row.codeType ?? "";
            // Null values take defaults: 4 sequence digits, auto numbering on and enabled on,
            // manual editing off and auto audit off. A stored length outside the 1–10 range of
            // numLen makes this assignment throw.
            numLen.Value = this.row.numLen ?? 4;
            txtSuffix.Text = this.row.suffix;
            chkAutoGenNum.Checked = this.row.autoGenNum ?? true;
            chkManualCode.Checked = this.row.manualCode == true;
            chkAutoAudit.Checked = this.row.autoAudit == true;
            chkUseFlag.Checked = this.row.useFlag ?? true;
            txtDesc.Text = this.row.description;
            // The assignments above may already fire the preview handlers; this final call makes
            // the preview match the fully loaded row.
            showExample(null, null);

            // Saving is allowed only when the row's action list grants it; otherwise OK stays
            // disabled.
            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void showExample(object sender, EventArgs e)
        {
            lblExample.Text = "编号示例：" + frmCodeSettting.example(txtPrefix.Text, cmbCodeType.Text, (int)numLen.Value, txtSuffix.Text);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
