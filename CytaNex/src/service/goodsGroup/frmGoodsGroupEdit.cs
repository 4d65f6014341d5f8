/*
 * Edits a goods category for the frmEditBase flow. setRow loads a GoodsGroup into the fields and
 * enables OK according to the record's save permission. getRow writes the fields back into that
 * same object, or into a new one with a fresh GUID id when none was loaded. OK requires a sequence
 * length when auto-numbering is ticked, then calls service.save and sets DialogResult.OK only if
 * the save succeeds.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using CytaNex.entity;

namespace CytaNex.service.goodsGroup
{
    public partial class frmGoodsGroupEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmGoodsGroupEdit()
        {
            InitializeComponent();
            this.Text = "商品类别";
        }

        GoodsGroup Row;
        public override object getRow()
        {
            if (Row == null)
            {
                Row = new GoodsGroup();
                Row.goodsGroupId = Guid.NewGuid().ToString();
            }

            Row.code = this.txtCode.Text;
            Row.goodsGroupName = this.txtName.Text;
            Row.likeCode = this.txtLikeCode.Text;
            Row.description = this.txtDesc.Text;

            Row.autoNum = chkAutoNum.Checked;
            Row.prefix = txtFixCode.Text;
            Row.numLen = CommonUtils.cInt(txtNumLen.Text);
            return Row;
        }

        public override void setRow(object row)
        {
            // Callers must pass a GoodsGroup: any other type leaves Row null, and the field reads
            // below then throw.
            Row = row as GoodsGroup;
            this.txtCode.Text = Row.code;
            this.txtName.Text = Row.goodsGroupName;
            this.txtLikeCode.Text = Row.likeCode;
            this.txtDesc.Text = Row.description;

            // Comparing with true maps a null autoNum to unchecked, just as a null numLen becomes
            // an empty box below.
            chkAutoNum.Checked = Row.autoNum == true;
            txtFixCode.Text = Row.prefix;
            txtNumLen.Text = Row.numLen == null ? "" : Row.numLen.ToString();
            btOK.Enabled = this.getSavePermission(Row.actionList);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (chkAutoNum.Checked == true && txtNumLen.Text.Length == 0)
            {
                CommonUtils.SetErrorMsg(this.txtNumLen, "请输入流水号长度");
                // Returning here skips the save and keeps the dialog open.
                return;
            }
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
