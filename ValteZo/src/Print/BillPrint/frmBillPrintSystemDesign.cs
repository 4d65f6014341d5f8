/*
 * Lists the shared templates through a service flagged isSys = 1. It copies a chosen one into the
 * page's own templates through a second, unflagged service built on the same page and action. Each
 * list row keeps its Resource in Tag so the copy handler can read it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Print.VelraRen;
using ValteZo.Service.Print;

namespace ValteZo.Print.BillPrint
{
    /// <summary>
    /// 公共模板库：the page's shared templates (sys=1). 引用模板 copies the selected one into the
    /// user's own templates and closes with OK, so the caller reloads its list.
    /// </summary>
    public partial class frmBillPrintSystemDesign : Form
    {
        /// <summary>
        /// The page's enum name becomes the copy's pageId.
        /// </summary>
        private PageComponentEnum page;
        private BillPrintService sysService;
        private BillPrintService service;

        public frmBillPrintSystemDesign()
        {
            InitializeComponent();
        }

        public frmBillPrintSystemDesign(PageComponentEnum page, IBestReportAction action)
            : this()
        {
            this.page = page;
            this.sysService = new BillPrintService(page, action);
            // Only this instance reads the shared templates; the plain service receives the copy.
            this.sysService.isSys = 1;
            this.service = new BillPrintService(page, action);
        }

        private void frmBillPrintSystemDesign_Load(object sender, EventArgs e)
        {
            List<Resource> resourceList = sysService.getList();
            lview.BeginUpdate();
            lview.Items.Clear();
            foreach (Resource resource in resourceList)
            {
                ListViewItem item = new ListViewItem(resource.title);
                item.Tag = resource;
                item.SubItems.Add(resource.description);
                // The type "templete_print" shows as 单据套打, and any other type shows as 普通报表.
                item.SubItems.Add(resource.type == "templete_print" ? "单据套打" : "普通报表");
                lview.Items.Add(item);
            }
            lview.EndUpdate();
        }

        private void btCopy_Click(object sender, EventArgs e)
        {
            // With nothing selected, the dialog stays open and nothing is copied.
            if (lview.SelectedItems.Count == 0)
            {
                return;
            }
            Resource sysResource = lview.SelectedItems[0].Tag as Resource;
            Resource resource = new Resource();
            // A fresh GUID gives the copy its own id, separate from the shared template's id.
            resource.id = Guid.NewGuid().ToString();
            resource.pageId = page.ToString();
            resource.title = sysResource.title;
            resource.description = sysResource.description;
            resource.type = sysResource.type;
            // The template body is fetched by id from the shared service, not taken from the
            // listed Resource.
            resource.data = sysService.getById(sysResource.id);
            service.insert(resource);
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
