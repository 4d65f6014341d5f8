/*
 * Wraps a DynRedio option control and an optional caption label as a dDataControlBase data field.
 * Option loading, value reads and writes, and the change description are all passed straight to
 * the inner control. The constructor registers both inner controls with the base fields, then
 * hides the label and sets a zero label width, so the options show alone until ShowLabel is set.
 * Checked-state changes in the inner control are raised again as the base data-value-changed
 * notification.
 */
using ValteZo.Vo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls.Data
{
    public class dRedioBox : dDataControlBase
    {
        public dRedioBox()
        {
            InitializeComponent();
            this.ctlValueData = ctlData;
            this.lblDispLabel = lblLabel;

            this._LabelWidth = 0;
            lblLabel.Visible = false;
            // Each CheckedChanged on the inner control is raised again through OnDataValueChanged,
            // with this wrapper as the sender.
            ctlData.CheckedChanged += ctlData_CheckedChanged;
        }

        private void ctlData_CheckedChanged(object sender, EventArgs e)
        {
            OnDataValueChanged(this, e);
        }

        public void InitData(List<OptionValue> options)
        {
            this.ctlData.InitData(options);
        }
        public override string getChangdDesc()
        {
            return this.ctlData.getDesc();
        }

        public override object getValue()
        {
            return this.ctlData.getValue();
        }

        public override bool hasChanged()
        {
            // Reports a change unconditionally, without comparing to any earlier value.
            return true;
        }

        public override bool Valid()
        {
            // No validation is done, so every value is accepted.
            return true;
        }

        public override void setValue(object o)
        {
            this.ctlData.setValue(o);
        }

        /// <summary>
        /// The init flag is ignored, so both overloads write the value the same way.
        /// </summary>
        public override void setValue(object o, bool init)
        {
            this.setValue(o);
        }

        /// <summary>
        /// Does nothing; the displayed text is set through Caption instead.
        /// </summary>
        public override void setText(string text)
        {
        }

        /// <summary>
        /// Maps to the inner control's Text, not to the label, whose text is LabelCaption.
        /// </summary>
        public override string Caption
        {
            get { return this.ctlData.Text; }
            set { this.ctlData.Text = value; }
        }

        private bool _ShowLabel;

        public bool ShowLabel
        {
            get { return _ShowLabel; }
            set
            {
                _ShowLabel = value;
                lblLabel.Visible = value;
                // Hiding the label also sets LabelWidth to zero. Showing it again leaves
                // LabelWidth unchanged, so a width must then be set separately.
                if (!value)
                {
                    LabelWidth = 0;

                }
            }
        }

        public string LabelCaption
        {
            get { return lblLabel.Text; }
            set { lblLabel.Text = value; }
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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

        #endregion
        private void InitializeComponent()
        {
            this.lblLabel = new System.Windows.Forms.Label();
            this.ctlData = new ValteZo.Controls.Data.DynRedio();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(3, 5);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 12);
            this.lblLabel.TabIndex = 3;
            this.lblLabel.Text = "标签";
            // 
            // ctlData
            // 
            this.ctlData.Location = new System.Drawing.Point(69, 0);
            this.ctlData.Name = "ctlData";
            this.ctlData.Size = new System.Drawing.Size(149, 24);
            this.ctlData.TabIndex = 4;
            // 
            // dRedioBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctlData);
            this.Controls.Add(this.lblLabel);
            this.Name = "dRedioBox";
            this.Size = new System.Drawing.Size(151, 24);
            this.Height = 24;
            this.Left = 15;
            this.Top = 15;
            this.Width = 151;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblLabel;
        private DynRedio ctlData;
    }
}
