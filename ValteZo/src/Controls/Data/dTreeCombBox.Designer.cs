using ValteZo.Service.Base;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls.Data
{
    partial class dTreeCombBox
    {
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLabel = new System.Windows.Forms.Label();
            ctlData = new PopupControl.TreeComBoBox();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(3, 4);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 12);
            this.lblLabel.TabIndex = 2;
            this.lblLabel.Text = "标签";
            // 
            // ctlData
            // 
            ctlData.DropDownHeight = 121;
            ctlData.DropDownStyle = ComboBoxStyle.DropDownList;
            ctlData.FormattingEnabled = true;
            ctlData.Location = new Point(90, 2);
            ctlData.Name = "ctlData";
            ctlData.Size = new Size(143, 20);
            ctlData.TabIndex = 3;
            // 
            // dTreeCombBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctlData);
            this.Controls.Add(this.lblLabel);
            this.Name = "dTreeCombBox";
            this.Size = new System.Drawing.Size(235, 24);

            Height = 24;
            Left = 15;
            Top = 15;
            Width = 235;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblLabel;
        private PopupControl.TreeComBoBox ctlData;
    }
}
