/*
 * Lists the print templates stored for one page and lets the user create, rename, copy, delete,
 * import, export, mark as default and open them in a designer. Each list item's Tag holds its
 * Resource, and every handler acts on the first selected item. Handlers that change data go
 * through BillPrintService and then call loadData to rebuild the list from the service. The
 * IBestReportAction given to the constructor is shared with the designer forms: ReportNode is set
 * before a designer opens, and HasChanged and ReportNode are read after it closes to decide
 * whether to upload the result.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ValteZo.Print.BillPrint;
using ValteZo.Print.VelraRen;
using ValteZo.Print.TempletePrint;
using ValteZo.Common;
using ValteZo.Print.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Print;

namespace ValteZo.BaseForm
{
    public class frmBillPrintDesign : Form
    {
        // 页面ID
        private PageComponentEnum page;
        // 服务类
        private BillPrintService service;
        /// <summary>
        /// Shared with the designer forms and the public template form; it carries the report's
        /// Grid node in and out of the designer and reports through HasChanged whether the user
        /// edited it.
        /// </summary>
        private IBestReportAction action;

        #region 控件

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lview;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;

        private System.Windows.Forms.Button btCopyReport;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.Button btImport;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Button btSetDefault;
        private System.Windows.Forms.Button btCreateReport;
        private System.Windows.Forms.Button btDesignRep;

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblVer;
        private Button btPublicTemp;

        #endregion


        public frmBillPrintDesign()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets page, action and service, which every handler and loadData
        /// depend on; the parameterless one only builds the controls.
        /// </summary>
        public frmBillPrintDesign(PageComponentEnum _page, IBestReportAction _action):this()
        {
            page = _page;
            action = _action;
            this.service = new BillPrintService(_page, _action);
        }

        private void frmBillPrintDesign_Load(object sender, EventArgs e)
        {
            loadData();
        }

        /// <summary>
        /// Rebuilds the list from service.getList(). BeginUpdate/EndUpdate suppress repainting
        /// while items are cleared and re-added, and each item keeps its Resource in Tag for the
        /// handlers.
        /// </summary>
        private void loadData()
        {
            List<Resource> resourceList = this.service.getList();

            this.lview.BeginUpdate();
            this.lview.Items.Clear();

            foreach (Resource resource in resourceList)
            {
                ListViewItem item = new ListViewItem(resource.title);
                item.Tag = resource;
                item.SubItems.Add(resource.description);
                item.ImageIndex = 0;
                // A default template gets a tick in the third column and a bold font; other
                // templates get an empty cell so the column count stays the same.
                if (resource.isDefault)
                {
                    item.SubItems.Add("√");
                    item.Font = new Font("宋体", 9, FontStyle.Bold);
                }
                else
                {
                    item.SubItems.Add("");
                }

                this.lview.Items.Add(item);
            }

            this.lview.EndUpdate();
        }

        private void btCreateReport_Click(object sender, EventArgs e)
        {
            frmCreateReport frm = new frmCreateReport();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Resource resource = new Resource();
                resource.id = Guid.NewGuid().ToString();
                resource.pageId = page.ToString();
                resource.title = frm.txtName.Text;
                // The type string chooses the designer later: "templete_print" opens the template
                // designer, and any other value opens the report designer.
                resource.type = "bill_print";
                if (frm.rbTemplete.Checked)
                {
                    resource.type = "templete_print";
                }

                this.service.insert(resource);
                this.loadData();
            }
        }

        private void lview_ItemActivate(object sender, EventArgs e)
        {
            if (this.lview.SelectedItems.Count > 0)
            {
                Resource resource = this.lview.SelectedItems[0].Tag as Resource;
                frmReportNameEdit frm = new frmReportNameEdit();

                frm.txtName.Text = resource.title;
                frm.txtDesc.Text = resource.description;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The update sends a fresh Resource carrying only id, title and description,
                    // not the selected object with its other fields.
                    Resource newResource = new Resource();
                    newResource.id = resource.id;
                    newResource.title = frm.txtName.Text;
                    newResource.description = frm.txtDesc.Text;
                    this.service.update(newResource);
                    loadData();
                }
            }
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            // The && short-circuits, so the confirmation appears only when a row is selected.
            if (lview.SelectedItems.Count > 0 && CommonUtils.confirmMessage("您真的要删除吗？"))
            {
                Resource resource = this.lview.SelectedItems[0].Tag as Resource;
                service.delete(resource.id);
                loadData();
            }
        }

        private void btDesignRep_Click(object sender, EventArgs e)
        {
            if (lview.SelectedItems.Count > 0)
            {
                Resource resource = this.lview.SelectedItems[0].Tag as Resource;
                // getById returns the stored report XML; an empty or null result is treated as a
                // new report with an empty Grid root.
                string reportDefine = service.getById(resource.id);

                string xmlStr = "";
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", ""));
                // Captured before the root element is added, so xmlStr holds only the declaration
                // text. It is prefixed to the designer's output on upload because OuterXml of a
                // node carries no declaration.
                xmlStr = doc.OuterXml;


                if (string.IsNullOrEmpty(reportDefine))
                {
                    XmlNode rootNode = doc.CreateElement("Grid");
                    doc.AppendChild(rootNode);
                }
                else
                {
                    // LoadXml replaces the whole document, including the declaration appended
                    // above; xmlStr already holds that text.
                    doc.LoadXml(reportDefine);
                }

                // The designers work on the root Grid element, so the stored XML is expected to
                // have Grid as its root.
                XmlNode reportNode = doc.SelectSingleNode("Grid");

                action.ReportNode = reportNode;

                if (resource.type.Equals("templete_print"))
                {
                    frmTempleteBillDesigner frmTemplete = new frmTempleteBillDesigner(action);
                    frmTemplete.WindowState = FormWindowState.Maximized;
                    frmTemplete.Text = "宏远单据套打设计器 - " + resource.title;
                    frmTemplete.caption = resource.title;
                    frmTemplete.ShowDialog();

                    // Nothing is uploaded unless the designer set HasChanged, so closing it
                    // without edits leaves the stored definition as it was.
                    if (action.HasChanged)
                    {
                        string reportNodeStr = xmlStr + action.ReportNode.OuterXml;
                        this.service.upload(resource.id, reportNodeStr);
                        this.loadData();
                    }
                }
                else
                {
                    frmBestReportDesigner frm = new frmBestReportDesigner(action);
                    frm.WindowState = FormWindowState.Maximized;
                    frm.Text = "宏远报表设计器 - " + resource.title;
                    frm.ShowDialog();

                    if (action.HasChanged)
                    {
                        string reportNodeStr = xmlStr + action.ReportNode.OuterXml;
                        this.service.upload(resource.id, reportNodeStr);
                        this.loadData();
                    }
                }



            }
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Produces the filter "*.rpd|*.rpd", showing only .rpd files.
            dialog.Filter = string.Format("*.{0}|*.{0}", "rpd");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                XmlNode rootNode;
                XmlDocument doc = new XmlDocument();
                // doc.Load takes whatever EncSecu.rsm returns for the chosen path; the file is
                // read through that call, not opened directly.
                doc.Load(EncSecu.rsm(dialog.FileName));
                // A document with no child nodes ends the import without inserting anything.
                if (doc.ChildNodes.Count == 0) return;
                if (doc.SelectSingleNode("Form") != null)
                {
                    // Mirrors the export layout Form > FormReport > Grid: the first child of Form
                    // carries Caption and the optional IsTempleteBill flag, and its first child is
                    // the report node stored as data.
                    rootNode = doc.SelectSingleNode("Form").ChildNodes[0].ChildNodes[0];
                    Resource resource = new Resource();
                    resource.id = Guid.NewGuid().ToString();
                    resource.pageId = page.ToString();
                    resource.title = doc.SelectSingleNode("Form").ChildNodes[0].Attributes["Caption"].Value;
                    resource.type = "bill_print";
                    // Only the attribute's presence is checked, so any value, even "False", marks
                    // the import as a template print.
                    if (doc.SelectSingleNode("Form").ChildNodes[0].Attributes["IsTempleteBill"] != null)
                    {
                        resource.type = "templete_print";
                    }

                    resource.data = rootNode.OuterXml;                    
                    this.service.insert(resource);
                    this.loadData();
                }
            }
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            if (lview.SelectedItems.Count > 0)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = string.Format("*.{0}|*.{0}", "rpd");

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Resource resource = this.lview.SelectedItems[0].Tag as Resource;

                    // Rebuilds the report's Grid node the same way the design handler does before
                    // wrapping it for export.
                    string reportDefine = service.getById(resource.id);

                    XmlDocument doc = new XmlDocument();
                    doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", ""));
                    if (string.IsNullOrEmpty(reportDefine))
                    {
                        XmlNode rootNode = doc.CreateElement("Grid");
                        doc.AppendChild(rootNode);
                    }
                    else
                    {
                        doc.LoadXml(reportDefine);
                    }

                    XmlNode reportNode = doc.SelectSingleNode("Grid");

                    try
                    {
                        // A second document is built for the file so the exported layout wraps the
                        // Grid in Form and FormReport with the title in Caption. Import reads this
                        // same layout back.
                        doc = new XmlDocument();
                        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));

                        XmlElement xmlFormBill = doc.CreateElement("Form");
                        XmlElement xmlBill = doc.CreateElement("FormReport");
                        xmlBill.SetAttribute("Caption", resource.title);
                        if (resource.type.Equals("templete_print"))
                        {
                            xmlBill.SetAttribute("IsTempleteBill", "True");
                        }

                        xmlFormBill.AppendChild(xmlBill);
                        // ImportNode with deep=true copies the Grid and all its children into the
                        // new document; a node from another document cannot be appended directly.
                        xmlBill.AppendChild(doc.ImportNode(reportNode, true));
                        doc.AppendChild(xmlFormBill);
                        MemoryStream xmlStream = new MemoryStream();
                        // The document is saved to memory, and its bytes go to EncSecu.wsm with
                        // the chosen file name rather than straight to disk. Any exception in this
                        // block is reported to the user instead of propagating.
                        doc.Save(xmlStream);    
                        EncSecu.wsm(xmlStream.ToArray(), dialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        CommonUtils.alertMessage("导出失败！\n" + ex.Message);
                    }
                }
            }
        }

        private void btCopyReport_Click(object sender, EventArgs e)
        {
            if (lview.SelectedItems.Count > 0)
            {
                Resource resource = this.lview.SelectedItems[0].Tag as Resource;
                // The selected Resource object is reused: its data is filled from the service, and
                // it gets a new Guid id and a " 副本" suffix before being inserted as a new record.
                // loadData then replaces the list items, so the changed object is no longer shown.
                string data = this.service.getById(resource.id);
                resource.data = data;
                resource.id = Guid.NewGuid().ToString();
                resource.title = resource.title + " 副本";
                this.service.insert(resource);
                loadData();
            }
        }

        private void btSetDefault_Click(object sender, EventArgs e)
        {
            if (lview.SelectedItems.Count > 0)
            {
                Resource resource = this.lview.SelectedItems[0].Tag as Resource;
                // The default is kept in the local profile, keyed by the page name, so each page
                // keeps one default id and a new choice replaces the old one. save() persists it
                // before the list is reloaded.
                LocalProfileData.own().DefaultTemplete[page.ToString()] = resource.id;
                LocalProfileData.own().save();
                loadData();
            }
        }

        private void btPublicTemp_Click(object sender, EventArgs e)
        {
            // The public template form receives the same page and action; the list is reloaded
            // only when it closes with OK.
            frmBillPrintSystemDesign frm = new frmBillPrintSystemDesign(page, action);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                loadData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the non-control parts such as imageList1; the controls are disposed
            // through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBillPrintDesign));
            this.lview = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btCopyReport = new System.Windows.Forms.Button();
            this.btRemove = new System.Windows.Forms.Button();
            this.btImport = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.btSetDefault = new System.Windows.Forms.Button();
            this.btCreateReport = new System.Windows.Forms.Button();
            this.btDesignRep = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblVer = new System.Windows.Forms.Label();
            this.btPublicTemp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lview
            // 
            this.lview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lview.FullRowSelect = true;
            this.lview.HideSelection = false;
            this.lview.Location = new System.Drawing.Point(15, 12);
            this.lview.Name = "lview";
            this.lview.Size = new System.Drawing.Size(486, 252);
            this.lview.TabIndex = 5;
            this.lview.UseCompatibleStateImageBehavior = false;
            this.lview.View = System.Windows.Forms.View.Details;
            this.lview.ItemActivate += new System.EventHandler(this.lview_ItemActivate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 195;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "说明";
            this.columnHeader2.Width = 205;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "默认";
            // 
            // btCopyReport
            // 
            this.btCopyReport.Location = new System.Drawing.Point(507, 209);
            this.btCopyReport.Name = "btCopyReport";
            this.btCopyReport.Size = new System.Drawing.Size(93, 23);
            this.btCopyReport.TabIndex = 12;
            this.btCopyReport.Text = "创建副本";
            this.btCopyReport.UseVisualStyleBackColor = true;
            this.btCopyReport.Click += new System.EventHandler(this.btCopyReport_Click);
            // 
            // btRemove
            // 
            this.btRemove.Location = new System.Drawing.Point(508, 238);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(93, 23);
            this.btRemove.TabIndex = 11;
            this.btRemove.Text = "删除报表";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btImport
            // 
            this.btImport.Location = new System.Drawing.Point(508, 87);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(93, 23);
            this.btImport.TabIndex = 6;
            this.btImport.Text = "导入模板";
            this.btImport.UseVisualStyleBackColor = true;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // btExport
            // 
            this.btExport.Location = new System.Drawing.Point(508, 61);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(93, 23);
            this.btExport.TabIndex = 7;
            this.btExport.Text = "导出模板";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // btSetDefault
            // 
            this.btSetDefault.Location = new System.Drawing.Point(508, 35);
            this.btSetDefault.Name = "btSetDefault";
            this.btSetDefault.Size = new System.Drawing.Size(93, 23);
            this.btSetDefault.TabIndex = 8;
            this.btSetDefault.Text = "设为默认";
            this.btSetDefault.UseVisualStyleBackColor = true;
            this.btSetDefault.Click += new System.EventHandler(this.btSetDefault_Click);
            // 
            // btCreateReport
            // 
            this.btCreateReport.Location = new System.Drawing.Point(507, 180);
            this.btCreateReport.Name = "btCreateReport";
            this.btCreateReport.Size = new System.Drawing.Size(93, 23);
            this.btCreateReport.TabIndex = 9;
            this.btCreateReport.Text = "创建报表";
            this.btCreateReport.UseVisualStyleBackColor = true;
            this.btCreateReport.Click += new System.EventHandler(this.btCreateReport_Click);
            // 
            // btDesignRep
            // 
            this.btDesignRep.Location = new System.Drawing.Point(508, 9);
            this.btDesignRep.Name = "btDesignRep";
            this.btDesignRep.Size = new System.Drawing.Size(93, 23);
            this.btDesignRep.TabIndex = 10;
            this.btDesignRep.Text = "设计报表";
            this.btDesignRep.UseVisualStyleBackColor = true;
            this.btDesignRep.Click += new System.EventHandler(this.btDesignRep_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "report.png");
            // 
            // lblVer
            // 
            this.lblVer.AutoSize = true;
            this.lblVer.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblVer.Location = new System.Drawing.Point(17, 252);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(0, 12);
            this.lblVer.TabIndex = 13;
            // 
            // btPublicTemp
            // 
            this.btPublicTemp.Location = new System.Drawing.Point(508, 114);
            this.btPublicTemp.Name = "btPublicTemp";
            this.btPublicTemp.Size = new System.Drawing.Size(92, 23);
            this.btPublicTemp.TabIndex = 15;
            this.btPublicTemp.Text = "公共模板库";
            this.btPublicTemp.UseVisualStyleBackColor = true;
            this.btPublicTemp.Click += new System.EventHandler(this.btPublicTemp_Click);
            // 
            // frmBillPrintDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 273);
            this.Controls.Add(this.btPublicTemp);
            this.Controls.Add(this.lview);
            this.Controls.Add(this.btCopyReport);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.btImport);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.btSetDefault);
            this.Controls.Add(this.btCreateReport);
            this.Controls.Add(this.btDesignRep);
            this.Controls.Add(this.lblVer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBillPrintDesign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印模板";
            this.Load += new System.EventHandler(this.frmBillPrintDesign_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
