/*
 * A clickable navigation label: a user control that fills itself with one docked label and, when
 * clicked, opens the page named by its NavButton. A click first checks canAccess, then Execute
 * parses the button's component name into a PageComponentEnum, asks SysGlobal.menuAction for the
 * matching service and runs it. Hovering restyles the text, and the designer-facing properties
 * raise CustomAttribChanged whenever they are set.
 */
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Service.Base;
using ValteZo.Enums;
using System;
using System.Windows.Forms;
using System.Drawing;


namespace CalteZa.RuntimeCore
{
    public class DesignLabel : System.Windows.Forms.UserControl
    {
        public System.Windows.Forms.Label lblLabel;

        private void InitializeComponent()
        {
            this.lblLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabel.Location = new System.Drawing.Point(0, 0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(99, 52);
            this.lblLabel.TabIndex = 1;
            this.lblLabel.Text = "label1";
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DesignLabel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblLabel);
            this.Name = "DesignLabel";
            this.Size = new System.Drawing.Size(99, 52);
            this.ResumeLayout(false);

        }
        public DesignLabel()
        {
            // The handlers and cursor are attached after InitializeComponent because lblLabel does
            // not exist until it runs.
            InitializeComponent();

            lblLabel.MouseEnter += new System.EventHandler(this.lblLabel_MouseEnter);
            lblLabel.MouseLeave += new System.EventHandler(this.lblLabel_MouseLeave);

            this.lblLabel.Cursor = System.Windows.Forms.Cursors.Hand;

            this.lblLabel.Click += new System.EventHandler(this.lblLabel_Click);

            // These override the Transparent backgrounds set in InitializeComponent, so the
            // control paints white.
            this.lblLabel.BackColor = Color.White;
            this.BackColor = Color.White;
        }

        private void lblLabel_Click(object sender, EventArgs e)
        {
            // canAccess is an auto-property that defaults to false, so a label whose access was
            // never granted only shows the alert.
            if (!canAccess)
            {
                CommonUtils.alertMessage("很抱歉，你无权限访问此功能！");
                return;
            }
            Execute();
        }

        /// <summary>
        /// navButton must be set before this runs; an empty or null component returns without
        /// opening anything.
        /// </summary>
        public void Execute()
        {
            if (string.IsNullOrEmpty(navButton.component))
            {
                return;
            }

            Form form = null;
            foreach (Form f in CommonUtils.MdiForm.MdiChildren)
            {
            }
            if (form != null)
            {
                //事多传过来为dialog不再走MDI
                if (navButton.isDialog)
                {
                    form.ShowDialog();
                }
                else
                {
                    if (CommonUtils.MdiDockPane != null)
                    {
                        form.Activate();
                    }
                    else
                    {
                        form.Show();
                        form.WindowState = FormWindowState.Maximized;
                        form.Activate();
                    }
                }
            }
            else
            {
                try
                {
                    // A component name that is not a PageComponentEnum member makes Enum.Parse
                    // throw, which the catch below reports through errorMessage.
                    PageComponentEnum pe = (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), navButton.component);
                    IServiceBase service = SysGlobal.menuAction.getService(pe);


                    if (service != null)
                    {
                        // For a New permission, a list service opens its edit form through the
                        // list adapter's editService instead of showing the list; any other
                        // service type falls back to execute.
                        if (navButton.permission == Permission.New)
                        {
                            ListServiceBase listService=service as ListServiceBase;
                            if (listService != null)
                            {
                                listService.getListAdpter().editService.createForm();
                            }
                            else
                            {
                                service.execute(navButton.isDialog);
                            }
                        }
                        else
                        {
                            service.execute(navButton.isDialog);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonUtils.errorMessage(ex.Message);
                }
            }
        }

        private void lblLabel_MouseLeave(object sender, EventArgs e)
        {
            // Hover styling applies only while the cursor is not the default one, so setting
            // Cursor to Default turns the effect off.
            if (lblLabel.Cursor.Equals(Cursors.Default)) return;
            if (!canAccess)
            {
                lblLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
                return;
            }
            // A new Font is built with the current size so leaving restores regular weight without
            // changing the size that entering kept.
            lblLabel.Font = new System.Drawing.Font("宋体", lblLabel.Font.Size, System.Drawing.FontStyle.Regular);
            lblLabel.ForeColor = System.Drawing.Color.Black;
        }

        private void lblLabel_MouseEnter(object sender, EventArgs e)
        {
            // Without access the text is greyed instead of highlighted, matching UpdateStatus.
            if (lblLabel.Cursor.Equals(Cursors.Default)) return;
            if (!canAccess)
            {
                lblLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
                return;
            }
            lblLabel.Font = new System.Drawing.Font("宋体", lblLabel.Font.Size, System.Drawing.FontStyle.Bold);
            lblLabel.ForeColor = System.Drawing.Color.Red;
        }

        public Image Image
        {
            get { return lblLabel.Image; }
            set { lblLabel.Image = value; }
        }

        public event EventHandler CustomAttribChanged;//使用自定义属性的时候要用到该事件。

        /// <summary>
        /// Subscribers receive null event arguments, so they can read only the sender.
        /// </summary>
        private void PropertyChanged()//自定义属性值发生变化的时 就通知
        {
            if (this.CustomAttribChanged != null)
                CustomAttribChanged(this, null);
        }

        public string Caption
        {
            get { return lblLabel.Text; }
            set
            {
                lblLabel.Text = value;
                PropertyChanged();
            }
        }

        public ContentAlignment TextAlign
        {
            get { return lblLabel.TextAlign; }
            set
            {
                lblLabel.TextAlign = value;
                PropertyChanged();
            }
        }

        public ContentAlignment ImageAlign
        {
            get { return lblLabel.ImageAlign; }
            set
            {
                lblLabel.ImageAlign = value;
                PropertyChanged();
            }
        }

        /// <summary>
        /// These wrappers exist so moving or resizing through them raises CustomAttribChanged;
        /// setting Location or Size directly does not.
        /// </summary>
        public Point Location1
        {
            get { return this.Location; }
            set
            {
                this.Location = value;
                PropertyChanged();
            }
        }

        public Size Size1
        {
            get { return this.Size; }
            set
            {
                this.Size = value;
                PropertyChanged();
            }
        }

        public bool canAccess { get; set; }

        public NavButton navButton { get; set; }

        /// <summary>
        /// This only greys the text when access is missing; it does not restore black after access
        /// is granted.
        /// </summary>
        public void UpdateStatus()
        {
            if (!canAccess)
            {
                lblLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            }
        }
    }

}
