/*
 * Edits program-wide settings through a WinForms dialog with three tabs, backed by the SysOption
 * object held in SysOpt. The constructor fills the combo boxes. Load takes the shared instance,
 * calls load() on it, and copies its values into the controls with LoadOption. Save copies the
 * controls back with SaveOption and calls save(). Only if save() returns true does it refresh
 * SysGlobal.variables, call DataFormat.Reset and close the form. Most combo settings are stored as
 * item positions, so the order in which items are added is part of the stored format.
 */
using ValteZo.Common;
using ValteZo.Service.Base;
using System;
using System.Windows.Forms;

namespace CytaNex.service.system.option
{
    /// <summary>
    /// 系统选项维护
    /// </summary>
    public class frmOption : ValteZo.BaseForm.frmBase
    {
        /// <summary>
        /// Option object being edited; it is null until frmOption_Load runs, so LoadOption and
        /// SaveOption depend on Load having happened first, and btDefault can replace it with a
        /// different instance.
        /// </summary>
        private SysOption SysOpt;
        public frmOption()
        {
            // Must run before the following lines, because the text boxes and combo boxes they
            // touch are created inside InitializeComponent.
            InitializeComponent();
            CommonUtils.IntHandle(DF_NUM_AMOUNT);
            CommonUtils.IntHandle(DF_NUM_QTY);
            CommonUtils.IntHandle(DF_NUM_UNIT_PRICE);

            //默认计价法
            System.Collections.Generic.List<ComboxItem> listitem
                                    = new System.Collections.Generic.List<ComboxItem>();
            // The values 0, 1, 5, 4 are not in display order and the box is data-bound, so
            // DEF_COST_TYPE stores the item's value, not its position; choosing the third entry
            // saves 5.
            listitem.Add(ComboxItem.parse("移动加权平均价", 0));
            listitem.Add(ComboxItem.parse("先进先出", 1));
            listitem.Add(ComboxItem.parse("按月加权平均法", 5));
            listitem.Add(ComboxItem.parse("固定成本计价法", 4));
            // These names must match the ComboxItem members used for binding; they are set before
            // DataSource so the list shows text and yields value from the first bind.
            cmbCostType.DisplayMember = "text";
            cmbCostType.ValueMember = "value";
            cmbCostType.DataSource = listitem;


            //限价控制方式
            cmbLimitControl.Items.Add("提示，允许继续保存");
            // LoadOption and SaveOption use SelectedIndex here, so position is the stored value: 0
            // allows saving, 1 blocks it; the same holds for the three cmbGOODSBACK items, 0 to 2.
            cmbLimitControl.Items.Add("提示，不允许继续保存");
            cmbGOODSBACK.Items.Add("不提示，允许继续保存");
            cmbGOODSBACK.Items.Add("提示，允许继续保存");
            cmbGOODSBACK.Items.Add("提示，不允许继续保存");

            //单据打印控制
            cmbbill_print_control.Items.Add("不控制，随时打印");
            // Positions 0 to 2 of this list are what BILLPRINT_CONTROL holds.
            cmbbill_print_control.Items.Add("必须保存后才能打印");
            cmbbill_print_control.Items.Add("必须审核后才能打印");

            //默认日期
            cmbDateFromTo.Items.Add("最近7天");
            // Unlike the other boxes, this one is matched by Text, so DATEFROMTO_DEFAULT holds the
            // item text itself, and renaming an item changes which saved value it matches.
            cmbDateFromTo.Items.Add("最近30天");
            cmbDateFromTo.Items.Add("最近60天");
            cmbDateFromTo.Items.Add("最近90天");
            cmbDateFromTo.Items.Add("最近半年");
            cmbDateFromTo.Items.Add("最近一年");
            cmbDateFromTo.Items.Add("本周");
            cmbDateFromTo.Items.Add("本月");
            cmbDateFromTo.Items.Add("上月");
            cmbDateFromTo.Items.Add("本期");

            //同种商品添加控制方式
            cmbAddSameGoods.Items.Add("重复添加");
            // Position 0 to 2 is saved to ADDSOMEGOODS.
            cmbAddSameGoods.Items.Add("不重复添加，自动累加数量");
            cmbAddSameGoods.Items.Add("不允许重复添加，不累加数量");
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Closes without calling SaveOption, so edits made in the controls never reach SysOpt.
            this.Close();
        }

        private void frmOption_Load(object sender, EventArgs e)
        {
            SysOpt = SysOption.GetInstance();
            // load() is called on the shared instance before LoadOption, so the dialog shows what
            // load() produced rather than values left from an earlier use.
            SysOpt.load();
            LoadOption();
        }

        /// <summary>
        /// One-way copy from SysOpt into the controls; used both on Load and after btDefault swaps
        /// in the default option object.
        /// </summary>
        private void LoadOption()
        {
            //单位信息
            COMPANY.Text = SysOpt.COMPANY;
            TEL.Text = SysOpt.TEL;
            FAX.Text = SysOpt.FAX;
            ADDRESS.Text = SysOpt.ADDRESS;
            COMPANY_DESC.Text = SysOpt.COMPANY_DESC;

            //小数位
            DF_NUM_UNIT_PRICE.Text = SysOpt.DF_NUM_UNIT_PRICE;
            DF_NUM_QTY.Text = SysOpt.DF_NUM_QTY;
            DF_NUM_AMOUNT.Text = SysOpt.DF_NUM_AMOUNT;

            //权限
            WAREHOUSEPERMISSION.Checked = SysOpt.WAREHOUSEPERMISSION;

            //系统选项
            GOODS_QUICK_INPUT_QTY.Checked = SysOpt.GOODS_QUICK_INPUT_QTY;
            SHOW_GOODS_QUICK_ADD.Checked = SysOpt.SHOW_GOODS_QUICK_ADD;

            // Setting SelectedIndex throws ArgumentOutOfRangeException when the stored number is
            // below -1 or not less than the item count, and these assignments are not wrapped in a
            // try.
            cmbLimitControl.SelectedIndex = SysOpt.LIMIT_CONTROL_TYPE;
            cmbGOODSBACK.SelectedIndex = SysOpt.LIMIT_GOODS_BACK_TYPE;
            ALLOW_NEGATIVE_STORE.Checked = SysOpt.ALLOW_NEGATIVE_STORE;
            FUN_GOODS_PHOTO.Checked = SysOpt.FUN_GOODS_PHOTO;
            MOVE_GOODS_VIEW_PHOTO.Checked = SysOpt.MOVE_GOODS_VIEW_PHOTO;
            DEPTPERMISSION.Checked = SysOpt.DEPTPERMISSION;
            cmbbill_print_control.SelectedIndex = SysOpt.BILLPRINT_CONTROL;
            cmbDateFromTo.Text = SysOpt.DATEFROMTO_DEFAULT;
            START_ALERT.Checked = SysOpt.START_ALERT;
            PAGENAV.Checked = SysOpt.PAGENAV;
            CUST_DATA_ACL.Checked = SysOpt.CUSTOMER_DATA_ACL;
            STORYQUERY_DATA_ACL.Checked = SysOpt.STORYQUERY_DATA_ACL;
            cmbAddSameGoods.SelectedIndex = SysOpt.ADDSOMEGOODS;
            NumFmt_Zero_digit.Checked = SysOpt.NUMFMT_ZERO_DIGIT;

            //单据列表
            BillColumnTax.Checked = SysOpt.BillColumnTax;
            BillColumnDiscount.Checked = SysOpt.BillColumnDiscount;

            // Any exception from assigning an unmatched or unusable cost value is swallowed,
            // leaving the combo on its current selection.
            try {
                cmbCostType.SelectedValue = SysOpt.DEF_COST_TYPE;
            } catch { }
        }

        /// <summary>
        /// Copies every control back into SysOpt, including the hidden PAGENAV, DEPTPERMISSION,
        /// WAREHOUSEPERMISSION and MOVE_GOODS_VIEW_PHOTO boxes, so their loaded values are written
        /// back unchanged.
        /// </summary>
        private void SaveOption()
        {
            SysOpt.COMPANY = COMPANY.Text;
            SysOpt.TEL = TEL.Text;
            SysOpt.FAX = FAX.Text;
            SysOpt.ADDRESS = ADDRESS.Text;
            SysOpt.COMPANY_DESC = COMPANY_DESC.Text;

            SysOpt.DF_NUM_UNIT_PRICE = DF_NUM_UNIT_PRICE.Text;
            SysOpt.DF_NUM_QTY = DF_NUM_QTY.Text;
            SysOpt.DF_NUM_AMOUNT = DF_NUM_AMOUNT.Text;

            SysOpt.WAREHOUSEPERMISSION = WAREHOUSEPERMISSION.Checked;
            // Unboxes the bound item's value, for example 4 for 固定成本计价法; this runs outside the try
            // below.
            SysOpt.DEF_COST_TYPE = (int)cmbCostType.SelectedValue;
            SysOpt.SHOW_GOODS_QUICK_ADD = SHOW_GOODS_QUICK_ADD.Checked;
            SysOpt.GOODS_QUICK_INPUT_QTY = GOODS_QUICK_INPUT_QTY.Checked;
            SysOpt.LIMIT_CONTROL_TYPE = cmbLimitControl.SelectedIndex;
            SysOpt.LIMIT_GOODS_BACK_TYPE = cmbGOODSBACK.SelectedIndex;
            SysOpt.ALLOW_NEGATIVE_STORE = ALLOW_NEGATIVE_STORE.Checked;
            SysOpt.FUN_GOODS_PHOTO = FUN_GOODS_PHOTO.Checked;
            SysOpt.MOVE_GOODS_VIEW_PHOTO = MOVE_GOODS_VIEW_PHOTO.Checked;
            SysOpt.DEPTPERMISSION = DEPTPERMISSION.Checked;
            SysOpt.BILLPRINT_CONTROL = cmbbill_print_control.SelectedIndex;
            SysOpt.DATEFROMTO_DEFAULT = cmbDateFromTo.Text;
            SysOpt.START_ALERT = START_ALERT.Checked;
            SysOpt.PAGENAV = PAGENAV.Checked;

            SysOpt.ADDSOMEGOODS = cmbAddSameGoods.SelectedIndex;
            SysOpt.CUSTOMER_DATA_ACL = CUST_DATA_ACL.Checked;
            SysOpt.STORYQUERY_DATA_ACL = STORYQUERY_DATA_ACL.Checked;
            SysOpt.NUMFMT_ZERO_DIGIT = NumFmt_Zero_digit.Checked;

            SysOpt.BillColumnTax = BillColumnTax.Checked;
            SysOpt.BillColumnDiscount = BillColumnDiscount.Checked;

            // If save() returns false the form stays open with no message from this method; if it
            // throws, the message is shown and the form also stays open.
            try {
                this.Cursor = Cursors.WaitCursor;
                if (SysOpt.save()) {
                    // Refreshed only after a successful save, then DataFormat.Reset is called, so
                    // these updates never reflect unsaved edits.
                    SysGlobal.variables = SysOpt.getSystemVariableList();
                    DataFormat.Reset();
                    this.Close();
                }
            } catch (System.Exception ex) {
                CommonUtils.alertMessage("保存失败！\n" + ex.Message);
            }
            // Restores the cursor on both the failure and the exception path.
            this.Cursor = Cursors.Default;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            SaveOption();
        }

        private void btDefault_Click(object sender, EventArgs e)
        {
            // Replaces SysOpt with a default object and redisplays it without saving anything; a
            // later Save calls save() on that default object rather than on the shared instance.
            SysOpt = SysOption.GetDefaultOption();
            LoadOption();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tab pages, wires the button Click handlers and the Load handler, and
        /// sets the fixed, centred layout; the combo lists themselves are filled in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOption));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbCostType = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.PAGENAV = new System.Windows.Forms.CheckBox();
            this.DEPTPERMISSION = new System.Windows.Forms.CheckBox();
            this.WAREHOUSEPERMISSION = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.NumFmt_Zero_digit = new System.Windows.Forms.CheckBox();
            this.DF_NUM_AMOUNT = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.DF_NUM_UNIT_PRICE = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.DF_NUM_QTY = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.FAX = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TEL = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.COMPANY_DESC = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ADDRESS = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.COMPANY = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.USER_SELECT = new System.Windows.Forms.CheckBox();
            this.cmbDateFromTo = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbAddSameGoods = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbbill_print_control = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbGOODSBACK = new System.Windows.Forms.ComboBox();
            this.cmbLimitControl = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.MOVE_GOODS_VIEW_PHOTO = new System.Windows.Forms.CheckBox();
            this.FUN_GOODS_PHOTO = new System.Windows.Forms.CheckBox();
            this.ALLOW_NEGATIVE_STORE = new System.Windows.Forms.CheckBox();
            this.STORYQUERY_DATA_ACL = new System.Windows.Forms.CheckBox();
            this.CUST_DATA_ACL = new System.Windows.Forms.CheckBox();
            this.START_ALERT = new System.Windows.Forms.CheckBox();
            this.GOODS_QUICK_INPUT_QTY = new System.Windows.Forms.CheckBox();
            this.SHOW_GOODS_QUICK_ADD = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.BillColumnTax = new System.Windows.Forms.CheckBox();
            this.BillColumnDiscount = new System.Windows.Forms.CheckBox();
            this.btClose = new System.Windows.Forms.Button();
            this.btDefault = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(575, 394);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbCostType);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.PAGENAV);
            this.tabPage1.Controls.Add(this.DEPTPERMISSION);
            this.tabPage1.Controls.Add(this.WAREHOUSEPERMISSION);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(567, 368);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "系统参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmbCostType
            // 
            this.cmbCostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCostType.FormattingEnabled = true;
            this.cmbCostType.Location = new System.Drawing.Point(119, 250);
            this.cmbCostType.Name = "cmbCostType";
            this.cmbCostType.Size = new System.Drawing.Size(121, 20);
            this.cmbCostType.TabIndex = 11;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(24, 253);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 12);
            this.label21.TabIndex = 10;
            this.label21.Text = "默认成本计价法";
            // 
            // PAGENAV
            // 
            this.PAGENAV.AutoSize = true;
            this.PAGENAV.Location = new System.Drawing.Point(26, 285);
            this.PAGENAV.Name = "PAGENAV";
            this.PAGENAV.Size = new System.Drawing.Size(96, 16);
            this.PAGENAV.TabIndex = 9;
            this.PAGENAV.Text = "页签导航界面";
            this.PAGENAV.UseVisualStyleBackColor = true;
            this.PAGENAV.Visible = false;
            // 
            // DEPTPERMISSION
            // 
            this.DEPTPERMISSION.AutoSize = true;
            this.DEPTPERMISSION.Location = new System.Drawing.Point(26, 335);
            this.DEPTPERMISSION.Name = "DEPTPERMISSION";
            this.DEPTPERMISSION.Size = new System.Drawing.Size(96, 16);
            this.DEPTPERMISSION.TabIndex = 9;
            this.DEPTPERMISSION.Text = "部门权限控制";
            this.DEPTPERMISSION.UseVisualStyleBackColor = true;
            this.DEPTPERMISSION.Visible = false;
            // 
            // WAREHOUSEPERMISSION
            // 
            this.WAREHOUSEPERMISSION.AutoSize = true;
            this.WAREHOUSEPERMISSION.Location = new System.Drawing.Point(169, 335);
            this.WAREHOUSEPERMISSION.Name = "WAREHOUSEPERMISSION";
            this.WAREHOUSEPERMISSION.Size = new System.Drawing.Size(96, 16);
            this.WAREHOUSEPERMISSION.TabIndex = 9;
            this.WAREHOUSEPERMISSION.Text = "仓库权限控制";
            this.WAREHOUSEPERMISSION.UseVisualStyleBackColor = true;
            this.WAREHOUSEPERMISSION.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.NumFmt_Zero_digit);
            this.groupBox4.Controls.Add(this.DF_NUM_AMOUNT);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.DF_NUM_UNIT_PRICE);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.DF_NUM_QTY);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Location = new System.Drawing.Point(400, 67);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(141, 168);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "小数位数设置：";
            // 
            // NumFmt_Zero_digit
            // 
            this.NumFmt_Zero_digit.AutoSize = true;
            this.NumFmt_Zero_digit.Location = new System.Drawing.Point(6, 104);
            this.NumFmt_Zero_digit.Name = "NumFmt_Zero_digit";
            this.NumFmt_Zero_digit.Size = new System.Drawing.Size(102, 16);
            this.NumFmt_Zero_digit.TabIndex = 2;
            this.NumFmt_Zero_digit.Text = "不足小数位补0";
            this.NumFmt_Zero_digit.UseVisualStyleBackColor = true;
            // 
            // DF_NUM_AMOUNT
            // 
            this.DF_NUM_AMOUNT.Location = new System.Drawing.Point(51, 73);
            this.DF_NUM_AMOUNT.Name = "DF_NUM_AMOUNT";
            this.DF_NUM_AMOUNT.Size = new System.Drawing.Size(31, 21);
            this.DF_NUM_AMOUNT.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "金额";
            // 
            // DF_NUM_UNIT_PRICE
            // 
            this.DF_NUM_UNIT_PRICE.Location = new System.Drawing.Point(51, 49);
            this.DF_NUM_UNIT_PRICE.Name = "DF_NUM_UNIT_PRICE";
            this.DF_NUM_UNIT_PRICE.Size = new System.Drawing.Size(31, 21);
            this.DF_NUM_UNIT_PRICE.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(13, 52);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "单价";
            // 
            // DF_NUM_QTY
            // 
            this.DF_NUM_QTY.Location = new System.Drawing.Point(51, 24);
            this.DF_NUM_QTY.Name = "DF_NUM_QTY";
            this.DF_NUM_QTY.Size = new System.Drawing.Size(31, 21);
            this.DF_NUM_QTY.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "数量";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.FAX);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.TEL);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.COMPANY_DESC);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.ADDRESS);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.COMPANY);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(18, 66);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(372, 169);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "单位信息：";
            // 
            // FAX
            // 
            this.FAX.Location = new System.Drawing.Point(270, 76);
            this.FAX.Name = "FAX";
            this.FAX.Size = new System.Drawing.Size(96, 21);
            this.FAX.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(218, 82);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "传真";
            // 
            // TEL
            // 
            this.TEL.Location = new System.Drawing.Point(92, 75);
            this.TEL.Name = "TEL";
            this.TEL.Size = new System.Drawing.Size(108, 21);
            this.TEL.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(24, 78);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "电话";
            // 
            // COMPANY_DESC
            // 
            this.COMPANY_DESC.Location = new System.Drawing.Point(92, 102);
            this.COMPANY_DESC.Multiline = true;
            this.COMPANY_DESC.Name = "COMPANY_DESC";
            this.COMPANY_DESC.Size = new System.Drawing.Size(274, 53);
            this.COMPANY_DESC.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(24, 105);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "介绍";
            // 
            // ADDRESS
            // 
            this.ADDRESS.Location = new System.Drawing.Point(92, 50);
            this.ADDRESS.Name = "ADDRESS";
            this.ADDRESS.Size = new System.Drawing.Size(274, 21);
            this.ADDRESS.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "公司地址";
            // 
            // COMPANY
            // 
            this.COMPANY.Location = new System.Drawing.Point(92, 25);
            this.COMPANY.Name = "COMPANY";
            this.COMPANY.Size = new System.Drawing.Size(274, 21);
            this.COMPANY.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "公司名称";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(20, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 6;
            this.pictureBox3.TabStop = false;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Location = new System.Drawing.Point(17, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(524, 2);
            this.label13.TabIndex = 5;
            this.label13.Text = "label13";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(66, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 4;
            this.label14.Text = "系统全局设置";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.USER_SELECT);
            this.tabPage2.Controls.Add(this.cmbDateFromTo);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.cmbAddSameGoods);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.cmbbill_print_control);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.cmbGOODSBACK);
            this.tabPage2.Controls.Add(this.cmbLimitControl);
            this.tabPage2.Controls.Add(this.label49);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.label40);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.pictureBox5);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.MOVE_GOODS_VIEW_PHOTO);
            this.tabPage2.Controls.Add(this.FUN_GOODS_PHOTO);
            this.tabPage2.Controls.Add(this.ALLOW_NEGATIVE_STORE);
            this.tabPage2.Controls.Add(this.STORYQUERY_DATA_ACL);
            this.tabPage2.Controls.Add(this.CUST_DATA_ACL);
            this.tabPage2.Controls.Add(this.START_ALERT);
            this.tabPage2.Controls.Add(this.GOODS_QUICK_INPUT_QTY);
            this.tabPage2.Controls.Add(this.SHOW_GOODS_QUICK_ADD);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(567, 368);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "系统选项";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // USER_SELECT
            // 
            this.USER_SELECT.AutoSize = true;
            this.USER_SELECT.Location = new System.Drawing.Point(34, 339);
            this.USER_SELECT.Margin = new System.Windows.Forms.Padding(2);
            this.USER_SELECT.Name = "USER_SELECT";
            this.USER_SELECT.Size = new System.Drawing.Size(192, 16);
            this.USER_SELECT.TabIndex = 21;
            this.USER_SELECT.Text = "登录窗口的用户名可以下拉选择";
            this.USER_SELECT.UseVisualStyleBackColor = true;
            this.USER_SELECT.Visible = false;
            // 
            // cmbDateFromTo
            // 
            this.cmbDateFromTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFromTo.FormattingEnabled = true;
            this.cmbDateFromTo.Location = new System.Drawing.Point(415, 292);
            this.cmbDateFromTo.Name = "cmbDateFromTo";
            this.cmbDateFromTo.Size = new System.Drawing.Size(82, 20);
            this.cmbDateFromTo.TabIndex = 20;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(261, 295);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(149, 12);
            this.label22.TabIndex = 19;
            this.label22.Text = "过滤窗口中默认的时间段：";
            // 
            // cmbAddSameGoods
            // 
            this.cmbAddSameGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddSameGoods.FormattingEnabled = true;
            this.cmbAddSameGoods.Location = new System.Drawing.Point(177, 266);
            this.cmbAddSameGoods.Name = "cmbAddSameGoods";
            this.cmbAddSameGoods.Size = new System.Drawing.Size(279, 20);
            this.cmbAddSameGoods.TabIndex = 20;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(32, 269);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(137, 12);
            this.label24.TabIndex = 19;
            this.label24.Text = "单据中添加相同的商品时";
            // 
            // cmbbill_print_control
            // 
            this.cmbbill_print_control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbill_print_control.FormattingEnabled = true;
            this.cmbbill_print_control.Location = new System.Drawing.Point(119, 292);
            this.cmbbill_print_control.Name = "cmbbill_print_control";
            this.cmbbill_print_control.Size = new System.Drawing.Size(136, 20);
            this.cmbbill_print_control.TabIndex = 20;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(32, 295);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 12);
            this.label23.TabIndex = 19;
            this.label23.Text = "单据打印控制";
            // 
            // cmbGOODSBACK
            // 
            this.cmbGOODSBACK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGOODSBACK.FormattingEnabled = true;
            this.cmbGOODSBACK.Location = new System.Drawing.Point(119, 196);
            this.cmbGOODSBACK.Name = "cmbGOODSBACK";
            this.cmbGOODSBACK.Size = new System.Drawing.Size(227, 20);
            this.cmbGOODSBACK.TabIndex = 16;
            // 
            // cmbLimitControl
            // 
            this.cmbLimitControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLimitControl.FormattingEnabled = true;
            this.cmbLimitControl.Location = new System.Drawing.Point(119, 143);
            this.cmbLimitControl.Name = "cmbLimitControl";
            this.cmbLimitControl.Size = new System.Drawing.Size(227, 20);
            this.cmbLimitControl.TabIndex = 16;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(55, 198);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(65, 12);
            this.label49.TabIndex = 15;
            this.label49.Text = "控制方式：";
            // 
            // label48
            // 
            this.label48.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label48.Location = new System.Drawing.Point(360, 178);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(121, 2);
            this.label48.TabIndex = 15;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(55, 145);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(65, 12);
            this.label40.TabIndex = 15;
            this.label40.Text = "控制方式：";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(32, 173);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(329, 12);
            this.label47.TabIndex = 14;
            this.label47.Text = "商品退货控制(当采购退货，销售退货时如果没有选择源单)：";
            // 
            // label39
            // 
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label39.Location = new System.Drawing.Point(311, 125);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(170, 2);
            this.label39.TabIndex = 15;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(32, 120);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(281, 12);
            this.label38.TabIndex = 14;
            this.label38.Text = "销售限价控制(当销售价格小于设定的销售限价时)：";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(22, 15);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(32, 32);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 13;
            this.pictureBox5.TabStop = false;
            // 
            // label36
            // 
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label36.Location = new System.Drawing.Point(19, 54);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(478, 2);
            this.label36.TabIndex = 12;
            this.label36.Text = "label36";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(68, 25);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 12);
            this.label37.TabIndex = 11;
            this.label37.Text = "系统选项设置";
            // 
            // MOVE_GOODS_VIEW_PHOTO
            // 
            this.MOVE_GOODS_VIEW_PHOTO.AutoSize = true;
            this.MOVE_GOODS_VIEW_PHOTO.Location = new System.Drawing.Point(204, 244);
            this.MOVE_GOODS_VIEW_PHOTO.Name = "MOVE_GOODS_VIEW_PHOTO";
            this.MOVE_GOODS_VIEW_PHOTO.Size = new System.Drawing.Size(252, 16);
            this.MOVE_GOODS_VIEW_PHOTO.TabIndex = 10;
            this.MOVE_GOODS_VIEW_PHOTO.Text = "当鼠标移到商品列表时，自动预览商品图片";
            this.MOVE_GOODS_VIEW_PHOTO.UseVisualStyleBackColor = true;
            this.MOVE_GOODS_VIEW_PHOTO.Visible = false;
            // 
            // FUN_GOODS_PHOTO
            // 
            this.FUN_GOODS_PHOTO.AutoSize = true;
            this.FUN_GOODS_PHOTO.Location = new System.Drawing.Point(34, 244);
            this.FUN_GOODS_PHOTO.Name = "FUN_GOODS_PHOTO";
            this.FUN_GOODS_PHOTO.Size = new System.Drawing.Size(132, 16);
            this.FUN_GOODS_PHOTO.TabIndex = 10;
            this.FUN_GOODS_PHOTO.Text = "启用商品图片的功能";
            this.FUN_GOODS_PHOTO.UseVisualStyleBackColor = true;
            // 
            // ALLOW_NEGATIVE_STORE
            // 
            this.ALLOW_NEGATIVE_STORE.AutoSize = true;
            this.ALLOW_NEGATIVE_STORE.Location = new System.Drawing.Point(34, 222);
            this.ALLOW_NEGATIVE_STORE.Name = "ALLOW_NEGATIVE_STORE";
            this.ALLOW_NEGATIVE_STORE.Size = new System.Drawing.Size(216, 16);
            this.ALLOW_NEGATIVE_STORE.TabIndex = 10;
            this.ALLOW_NEGATIVE_STORE.Text = "允许负库存出库(限移动加权平均法)";
            this.ALLOW_NEGATIVE_STORE.UseVisualStyleBackColor = true;
            // 
            // STORYQUERY_DATA_ACL
            // 
            this.STORYQUERY_DATA_ACL.AutoSize = true;
            this.STORYQUERY_DATA_ACL.Location = new System.Drawing.Point(350, 318);
            this.STORYQUERY_DATA_ACL.Name = "STORYQUERY_DATA_ACL";
            this.STORYQUERY_DATA_ACL.Size = new System.Drawing.Size(144, 16);
            this.STORYQUERY_DATA_ACL.TabIndex = 10;
            this.STORYQUERY_DATA_ACL.Text = "库存查询部门权限控制";
            this.STORYQUERY_DATA_ACL.UseVisualStyleBackColor = true;
            // 
            // CUST_DATA_ACL
            // 
            this.CUST_DATA_ACL.AutoSize = true;
            this.CUST_DATA_ACL.Location = new System.Drawing.Point(189, 318);
            this.CUST_DATA_ACL.Name = "CUST_DATA_ACL";
            this.CUST_DATA_ACL.Size = new System.Drawing.Size(144, 16);
            this.CUST_DATA_ACL.TabIndex = 10;
            this.CUST_DATA_ACL.Text = "往来单位数据权限控制";
            this.CUST_DATA_ACL.UseVisualStyleBackColor = true;
            // 
            // START_ALERT
            // 
            this.START_ALERT.AutoSize = true;
            this.START_ALERT.Location = new System.Drawing.Point(34, 318);
            this.START_ALERT.Name = "START_ALERT";
            this.START_ALERT.Size = new System.Drawing.Size(144, 16);
            this.START_ALERT.TabIndex = 10;
            this.START_ALERT.Text = "启动时，检查库存预警";
            this.START_ALERT.UseVisualStyleBackColor = true;
            // 
            // GOODS_QUICK_INPUT_QTY
            // 
            this.GOODS_QUICK_INPUT_QTY.AutoSize = true;
            this.GOODS_QUICK_INPUT_QTY.Location = new System.Drawing.Point(34, 94);
            this.GOODS_QUICK_INPUT_QTY.Name = "GOODS_QUICK_INPUT_QTY";
            this.GOODS_QUICK_INPUT_QTY.Size = new System.Drawing.Size(312, 16);
            this.GOODS_QUICK_INPUT_QTY.TabIndex = 10;
            this.GOODS_QUICK_INPUT_QTY.Text = "按关键字搜索添加商品后，自动弹出录入数量单价窗口";
            this.GOODS_QUICK_INPUT_QTY.UseVisualStyleBackColor = true;
            // 
            // SHOW_GOODS_QUICK_ADD
            // 
            this.SHOW_GOODS_QUICK_ADD.AutoSize = true;
            this.SHOW_GOODS_QUICK_ADD.Location = new System.Drawing.Point(34, 72);
            this.SHOW_GOODS_QUICK_ADD.Name = "SHOW_GOODS_QUICK_ADD";
            this.SHOW_GOODS_QUICK_ADD.Size = new System.Drawing.Size(348, 16);
            this.SHOW_GOODS_QUICK_ADD.TabIndex = 10;
            this.SHOW_GOODS_QUICK_ADD.Text = "录入单据时，可以通过按关键字搜索商品来快速添加商品明细";
            this.SHOW_GOODS_QUICK_ADD.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.BillColumnTax);
            this.tabPage3.Controls.Add(this.BillColumnDiscount);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(567, 368);
            this.tabPage3.TabIndex = 6;
            this.tabPage3.Text = "其它参数";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "单据列显示";
            // 
            // BillColumnTax
            // 
            this.BillColumnTax.AutoSize = true;
            this.BillColumnTax.Location = new System.Drawing.Point(192, 26);
            this.BillColumnTax.Name = "BillColumnTax";
            this.BillColumnTax.Size = new System.Drawing.Size(156, 16);
            this.BillColumnTax.TabIndex = 11;
            this.BillColumnTax.Text = "含税信息(税率，含税价)";
            this.BillColumnTax.UseVisualStyleBackColor = true;
            // 
            // BillColumnDiscount
            // 
            this.BillColumnDiscount.AutoSize = true;
            this.BillColumnDiscount.Location = new System.Drawing.Point(107, 26);
            this.BillColumnDiscount.Name = "BillColumnDiscount";
            this.BillColumnDiscount.Size = new System.Drawing.Size(72, 16);
            this.BillColumnDiscount.TabIndex = 11;
            this.BillColumnDiscount.Text = "折扣信息";
            this.BillColumnDiscount.UseVisualStyleBackColor = true;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(476, 403);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "关闭(&C)";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btDefault
            // 
            this.btDefault.Location = new System.Drawing.Point(14, 404);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(113, 23);
            this.btDefault.TabIndex = 3;
            this.btDefault.Text = "恢复默认设置(&D)";
            this.btDefault.UseVisualStyleBackColor = true;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(395, 403);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 4;
            this.btSave.Text = "保存(&S)";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // frmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 438);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统选项";
            this.Load += new System.EventHandler(this.frmOption_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// The only data-bound box; the others take plain string items and are read by index or
        /// text.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCostType;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox PAGENAV;
        private System.Windows.Forms.CheckBox DEPTPERMISSION;
        private System.Windows.Forms.CheckBox WAREHOUSEPERMISSION;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox NumFmt_Zero_digit;
        private System.Windows.Forms.TextBox DF_NUM_AMOUNT;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox DF_NUM_UNIT_PRICE;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox DF_NUM_QTY;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox FAX;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TEL;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox COMPANY_DESC;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox ADDRESS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox COMPANY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Hidden, and neither LoadOption nor SaveOption reads or writes it.
        /// </summary>
        private System.Windows.Forms.CheckBox USER_SELECT;
        private System.Windows.Forms.ComboBox cmbDateFromTo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbAddSameGoods;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbbill_print_control;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbGOODSBACK;
        private System.Windows.Forms.ComboBox cmbLimitControl;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.CheckBox MOVE_GOODS_VIEW_PHOTO;
        private System.Windows.Forms.CheckBox FUN_GOODS_PHOTO;
        private System.Windows.Forms.CheckBox ALLOW_NEGATIVE_STORE;
        private System.Windows.Forms.CheckBox STORYQUERY_DATA_ACL;
        private System.Windows.Forms.CheckBox CUST_DATA_ACL;
        private System.Windows.Forms.CheckBox START_ALERT;
        private System.Windows.Forms.CheckBox GOODS_QUICK_INPUT_QTY;
        private System.Windows.Forms.CheckBox SHOW_GOODS_QUICK_ADD;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btDefault;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox BillColumnTax;
        private System.Windows.Forms.CheckBox BillColumnDiscount;

        #endregion
    }
}
