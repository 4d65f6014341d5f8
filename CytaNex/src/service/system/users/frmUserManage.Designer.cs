using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.system.users
{
    partial class frmUserManage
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
            this.components = new Container();
            this.tabMain = new TabControl();
            this.tabUser = new TabPage();
            this.dgvUser = new DataGridView();
            this.tsUser = new ToolStrip();
            this.tsbUserAdd = new ToolStripButton();
            this.tsbUserEdit = new ToolStripButton();
            this.tsbUserDelete = new ToolStripButton();
            this.tsbUserRefresh = new ToolStripButton();
            this.tabRole = new TabPage();
            this.splitRole = new SplitContainer();
            this.dgvRole = new DataGridView();
            this.tsRole = new ToolStrip();
            this.tsbRoleAdd = new ToolStripButton();
            this.tsbRoleEdit = new ToolStripButton();
            this.tsbRoleDelete = new ToolStripButton();
            this.pelPermission = new Panel();
            this.pelRoleBottom = new Panel();
            this.btSavePermission = new Button();
            this.lblRole = new Label();
            this.btClose = new Button();
            this.toolTip = new ToolTip(this.components);
            this.tabMain.SuspendLayout();
            this.tabUser.SuspendLayout();
            ((ISupportInitialize)(this.dgvUser)).BeginInit();
            this.tsUser.SuspendLayout();
            this.tabRole.SuspendLayout();
            ((ISupportInitialize)(this.splitRole)).BeginInit();
            this.splitRole.Panel1.SuspendLayout();
            this.splitRole.Panel2.SuspendLayout();
            this.splitRole.SuspendLayout();
            ((ISupportInitialize)(this.dgvRole)).BeginInit();
            this.tsRole.SuspendLayout();
            this.pelRoleBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabUser);
            this.tabMain.Controls.Add(this.tabRole);
            this.tabMain.Location = new Point(6, 6);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(772, 480);
            this.tabMain.TabIndex = 0;
            // 
            // tabUser
            // 
            this.tabUser.Controls.Add(this.dgvUser);
            this.tabUser.Controls.Add(this.tsUser);
            this.tabUser.Location = new Point(4, 22);
            this.tabUser.Name = "tabUser";
            this.tabUser.Size = new Size(764, 454);
            this.tabUser.TabIndex = 0;
            this.tabUser.Text = "用户";
            this.tabUser.UseVisualStyleBackColor = true;
            // 
            // dgvUser
            // 
            this.dgvUser.BackgroundColor = SystemColors.Window;
            this.dgvUser.Dock = DockStyle.Fill;
            this.dgvUser.Location = new Point(0, 25);
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.ReadOnly = true;
            this.dgvUser.Size = new Size(764, 429);
            this.dgvUser.TabIndex = 1;
            this.dgvUser.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvUser_CellDoubleClick);
            // 
            // tsUser
            // 
            this.tsUser.GripStyle = ToolStripGripStyle.Hidden;
            this.tsUser.Items.AddRange(new ToolStripItem[] {
            this.tsbUserAdd,
            this.tsbUserEdit,
            this.tsbUserDelete,
            this.tsbUserRefresh});
            this.tsUser.Location = new Point(0, 0);
            this.tsUser.Name = "tsUser";
            this.tsUser.Size = new Size(764, 25);
            this.tsUser.TabIndex = 0;
            // 
            // tsbUserAdd
            // 
            this.tsbUserAdd.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbUserAdd.Name = "tsbUserAdd";
            this.tsbUserAdd.Text = "新增";
            this.tsbUserAdd.Click += new System.EventHandler(this.tsbUserAdd_Click);
            // 
            // tsbUserEdit
            // 
            this.tsbUserEdit.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbUserEdit.Name = "tsbUserEdit";
            this.tsbUserEdit.Text = "修改";
            this.tsbUserEdit.Click += new System.EventHandler(this.tsbUserEdit_Click);
            // 
            // tsbUserDelete
            // 
            this.tsbUserDelete.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbUserDelete.Name = "tsbUserDelete";
            this.tsbUserDelete.Text = "删除";
            this.tsbUserDelete.Click += new System.EventHandler(this.tsbUserDelete_Click);
            // 
            // tsbUserRefresh
            // 
            this.tsbUserRefresh.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbUserRefresh.Name = "tsbUserRefresh";
            this.tsbUserRefresh.Text = "刷新";
            this.tsbUserRefresh.Click += new System.EventHandler(this.tsbUserRefresh_Click);
            // 
            // tabRole
            // 
            this.tabRole.Controls.Add(this.splitRole);
            this.tabRole.Location = new Point(4, 22);
            this.tabRole.Name = "tabRole";
            this.tabRole.Size = new Size(764, 454);
            this.tabRole.TabIndex = 1;
            this.tabRole.Text = "角色";
            this.tabRole.UseVisualStyleBackColor = true;
            // 
            // splitRole
            // 
            this.splitRole.Dock = DockStyle.Fill;
            this.splitRole.Location = new Point(0, 0);
            this.splitRole.Name = "splitRole";
            // 
            // splitRole.Panel1
            // 
            this.splitRole.Panel1.Controls.Add(this.dgvRole);
            this.splitRole.Panel1.Controls.Add(this.tsRole);
            // 
            // splitRole.Panel2
            // 
            this.splitRole.Panel2.Controls.Add(this.pelPermission);
            this.splitRole.Panel2.Controls.Add(this.pelRoleBottom);
            this.splitRole.Size = new Size(764, 454);
            this.splitRole.SplitterDistance = 270;
            this.splitRole.TabIndex = 0;
            // 
            // dgvRole
            // 
            this.dgvRole.BackgroundColor = SystemColors.Window;
            this.dgvRole.Dock = DockStyle.Fill;
            this.dgvRole.Location = new Point(0, 25);
            this.dgvRole.Name = "dgvRole";
            this.dgvRole.ReadOnly = true;
            this.dgvRole.Size = new Size(270, 429);
            this.dgvRole.TabIndex = 1;
            this.dgvRole.SelectionChanged += new System.EventHandler(this.dgvRole_SelectionChanged);
            // 
            // tsRole
            // 
            this.tsRole.GripStyle = ToolStripGripStyle.Hidden;
            this.tsRole.Items.AddRange(new ToolStripItem[] {
            this.tsbRoleAdd,
            this.tsbRoleEdit,
            this.tsbRoleDelete});
            this.tsRole.Location = new Point(0, 0);
            this.tsRole.Name = "tsRole";
            this.tsRole.Size = new Size(270, 25);
            this.tsRole.TabIndex = 0;
            // 
            // tsbRoleAdd
            // 
            this.tsbRoleAdd.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbRoleAdd.Name = "tsbRoleAdd";
            this.tsbRoleAdd.Text = "新增";
            this.tsbRoleAdd.Click += new System.EventHandler(this.tsbRoleAdd_Click);
            // 
            // tsbRoleEdit
            // 
            this.tsbRoleEdit.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbRoleEdit.Name = "tsbRoleEdit";
            this.tsbRoleEdit.Text = "修改";
            this.tsbRoleEdit.Click += new System.EventHandler(this.tsbRoleEdit_Click);
            // 
            // tsbRoleDelete
            // 
            this.tsbRoleDelete.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbRoleDelete.Name = "tsbRoleDelete";
            this.tsbRoleDelete.Text = "删除";
            this.tsbRoleDelete.Click += new System.EventHandler(this.tsbRoleDelete_Click);
            // 
            // pelPermission
            // 
            this.pelPermission.AutoScroll = true;
            this.pelPermission.BackColor = SystemColors.Window;
            this.pelPermission.BorderStyle = BorderStyle.FixedSingle;
            this.pelPermission.Dock = DockStyle.Fill;
            this.pelPermission.Location = new Point(0, 30);
            this.pelPermission.Name = "pelPermission";
            this.pelPermission.Size = new Size(490, 424);
            this.pelPermission.TabIndex = 1;
            // 
            // pelRoleBottom
            // 
            this.pelRoleBottom.Controls.Add(this.lblRole);
            this.pelRoleBottom.Controls.Add(this.btSavePermission);
            this.pelRoleBottom.Dock = DockStyle.Top;
            this.pelRoleBottom.Location = new Point(0, 0);
            this.pelRoleBottom.Name = "pelRoleBottom";
            this.pelRoleBottom.Size = new Size(490, 30);
            this.pelRoleBottom.TabIndex = 0;
            // 
            // lblRole
            // 
            this.lblRole.AutoSize = true;
            this.lblRole.Location = new Point(4, 9);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new Size(0, 12);
            this.lblRole.TabIndex = 0;
            // 
            // btSavePermission
            // 
            this.btSavePermission.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btSavePermission.Location = new Point(400, 3);
            this.btSavePermission.Name = "btSavePermission";
            this.btSavePermission.Size = new Size(85, 24);
            this.btSavePermission.TabIndex = 1;
            this.btSavePermission.Text = "保存权限";
            this.btSavePermission.UseVisualStyleBackColor = true;
            this.btSavePermission.Click += new System.EventHandler(this.btSavePermission_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btClose.Location = new Point(698, 492);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(80, 25);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // frmUserManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 526);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.btClose);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "frmUserManage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用户管理";
            this.Load += new System.EventHandler(this.frmUserManage_Load);
            this.tabMain.ResumeLayout(false);
            this.tabUser.ResumeLayout(false);
            this.tabUser.PerformLayout();
            ((ISupportInitialize)(this.dgvUser)).EndInit();
            this.tsUser.ResumeLayout(false);
            this.tsUser.PerformLayout();
            this.tabRole.ResumeLayout(false);
            this.splitRole.Panel1.ResumeLayout(false);
            this.splitRole.Panel1.PerformLayout();
            this.splitRole.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitRole)).EndInit();
            this.splitRole.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvRole)).EndInit();
            this.tsRole.ResumeLayout(false);
            this.tsRole.PerformLayout();
            this.pelRoleBottom.ResumeLayout(false);
            this.pelRoleBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private TabControl tabMain;
        private TabPage tabUser;
        private DataGridView dgvUser;
        private ToolStrip tsUser;
        private ToolStripButton tsbUserAdd;
        private ToolStripButton tsbUserEdit;
        private ToolStripButton tsbUserDelete;
        private ToolStripButton tsbUserRefresh;
        private TabPage tabRole;
        private SplitContainer splitRole;
        private DataGridView dgvRole;
        private ToolStrip tsRole;
        private ToolStripButton tsbRoleAdd;
        private ToolStripButton tsbRoleEdit;
        private ToolStripButton tsbRoleDelete;
        private Panel pelPermission;
        private Panel pelRoleBottom;
        private Label lblRole;
        private Button btSavePermission;
        private Button btClose;
        private ToolTip toolTip;
    }
}
