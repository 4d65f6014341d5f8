/*
 * Provides a multi-value picker field: a read-only text box shows the chosen items' text, and a
 * search icon opens frmMultiSelectValue over a list service. setSelectDataList must run before the
 * first click so the dialog receives a ListServiceBase. The dialog is built on the first click and
 * reused after that. selectValueList is the control's value: getValue returns it, setValue
 * replaces it without touching the displayed text, and setText changes only the text. An empty
 * dialog selection restores the placeholder text and an empty list.
 */
using ValteZo.Service.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls.Data
{
    public class dSelectMultiBox : dDataControlBase, IDataListSource
    {
        public dSelectMultiBox()
        {
            InitializeComponent();
            this.ctlValueData = this.ctlData;
            this.lblDispLabel = this.lblLabel;
            this.picSelect.Image = ValteZo.Properties.Resources.search1;
            this.picSelect.Click += PicSelect_Click;
            this.ctlData.Text = "(所有)";
            this.ctlData.ReadOnly = true;
            this.ctlData.BackColor = Color.White;
        }
        private frmMultiSelectValue frm;
        private void PicSelect_Click(object sender, EventArgs e)
        {
            // The dialog is built once, with the service and value list current at that moment. A
            // later setSelectDataList or setValue does not reach an existing dialog.
            if (this.frm == null)
            {
                frm = new frmMultiSelectValue(listServiceBase, selectValueList);
                // The title is taken from the label text at creation time only.
                this.frm.Text = "选择" + this.lblDispLabel.Text;
            }

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // An empty selection shows the placeholder, clears selectValueList and
                // returns early.
                if(string.IsNullOrEmpty(frm.SelectText))
                {
                    ctlData.Text = "(所有)";
                    selectValueList = new List<string>();
                    return;
                }
                ctlData.Text = frm.SelectText;
                selectValueList = frm.selectValueList;
            }
        }

        public override void setValue(object o)
        {
            // A null value keeps the current list. A value that is not a List<string> sets the
            // field to null through the as cast, and getValue then returns null.
            if(o!=null)
            {
                this.selectValueList = o as List<string>;
            }
        }
        public override void setText(string text)
        {
            this.ctlData.Text = text;
        }

        private ValteZo.Service.Base.ISelectDataList selectDataList;
        private ValteZo.Service.Base.ListServiceBase listServiceBase;
        private bool isFilter = false;
        public void setSelectDataList(ValteZo.Service.Base.ListServiceBase listService, bool isFilter)
        {
            this.isFilter = isFilter;
            this.listServiceBase = listService;
            // listService must not be null. The filter flag is also stored on the select list that
            // it returns.
            this.selectDataList = listService.getSelectDataList();
            this.selectDataList.isFilter = isFilter;
        }

        private List<string> selectValueList = new List<string>();

        public override object getValue()
        {
            return this.selectValueList;
        }

        /// <summary>
        /// Returns the displayed text, which may be the placeholder rather than item text.
        /// </summary>
        public override string getText()
        {
            return this.ctlData.Text;
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                this.Height = 25;
                if (this.Height > 25)
                {
                    this.Height = 42;
                    this.ctlData.Left = 3;
                    this.ctlData.Top = 21;
                    this.ctlData.Width = this.Width - 5;
                    this.picSelect.Left = this.ctlData.Left + ctlData.Width - this.picSelect.Width - 2;
                    this.picSelect.Top = this.ctlData.Top + 3;
                }
                else
                {
                    // Places the text box after the label width and keeps the icon 2 pixels inside
                    // its right edge. For example, Width 244, _LabelWidth 90 and an icon width of
                    // 18 give a text box Left of 90, a Width of 152, and an icon Left of
                    // 90+152-18-2 = 222.
                    this.ctlData.Left = this._LabelWidth;
                    this.ctlData.Width = this.Width - this._LabelWidth - 2;
                    this.picSelect.Left = this.ctlData.Left + ctlData.Width - this.picSelect.Width - 2;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dSelectBox));
            this.ctlData = new ValteZo.Controls.Flat.FlatTextBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.picSelect = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlData
            // 
            this.ctlData.Location = new System.Drawing.Point(90, 1);
            this.ctlData.Margin = new System.Windows.Forms.Padding(2);
            this.ctlData.Name = "ctlData";
            this.ctlData.Size = new System.Drawing.Size(143, 21);
            this.ctlData.TabIndex = 6;
            this.toolTip1.SetToolTip(this.ctlData, "双击查看详细列表，在详细列表中可以进行新增修改删除维护数据");
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(3, 5);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 12);
            this.lblLabel.TabIndex = 5;
            this.lblLabel.Text = "标签";
            // 
            // picSelect
            // 
            this.picSelect.BackColor = System.Drawing.Color.White;
            this.picSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSelect.Image = ((System.Drawing.Image)(resources.GetObject("picSelect.Image")));
            this.picSelect.Location = new System.Drawing.Point(212, 4);
            this.picSelect.Name = "picSelect";
            this.picSelect.Size = new System.Drawing.Size(18, 16);
            this.picSelect.TabIndex = 7;
            this.picSelect.TabStop = false;
            this.toolTip1.SetToolTip(this.picSelect, "双击查看详细列表，在视图中可以进行新增修改删除维护数据");
            // 
            // dSelectBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picSelect);
            this.Controls.Add(this.ctlData);
            this.Controls.Add(this.lblLabel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "dSelectBox";
            this.Size = new System.Drawing.Size(244, 23);
            ((System.ComponentModel.ISupportInitialize)(this.picSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
      
        private ValteZo.Controls.Flat.FlatTextBox ctlData;
        protected System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.PictureBox picSelect;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
