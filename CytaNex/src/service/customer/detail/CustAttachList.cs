/*
 * Lists the attachments tied to one related record in a ListView and lets the user add, delete and
 * open them. The public loadData stores the relateId and type, applies the attachment add and
 * delete permissions, then calls the private loadData, which queries the attachment list service
 * and rebuilds the items, each tagged with its Attachment entity. Add and delete reload the list
 * afterwards. Delete uses the service instance created by the last load, so a load must come
 * first. Viewing downloads a file once into a per-record folder under the startup folder and then
 * opens it with the system's default program.
 */
using ValteZo;
using ValteZo.Common;
using ValteZo.Service.Common;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity.System;
using CytaNex.enums;
using CytaNex.service.attachment;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using Http = ValteZo.Http;

namespace CytaNex.service.customer.detail
{
    public partial class CustAttachList : UserControl,ICustomerDetailAction
    {

        /// <summary>
        /// Set by the owning form. The add and delete handlers dereference it to raise and then
        /// clear its isWorking flag around their dialogs and calls.
        /// </summary>
        public frmCustomerDetail ownForm;

        /// <summary>
        /// Key of the record whose attachments are listed. It is the list query filter and is
        /// passed, with type, to the add dialog.
        /// </summary>
        private string relateId;
        private string type;
        private Boolean blnAppr = false;
        private List<JObject> list;
        /// <summary>
        /// Replaced on every private loadData. tsbDelAtt_Click reads its list adapter, so it is
        /// null until the first load has run.
        /// </summary>
        private AttachmentListService svr;
        
        public CustAttachList()
        {
            InitializeComponent();

            // Both image lists share imgAttach, so the extension keys that loadData assigns (jpg,
            // doc, xls, tif, bmp, pdf) resolve in every view mode.
            lviewAtm.SmallImageList = this.imgAttach;
            lviewAtm.LargeImageList = this.imgAttach;
            lviewAtm.View = View.Details;
            lviewAtm.HideSelection = false;
            lviewAtm.FullRowSelect = true;

            // Column order must match the sub-items that loadData adds: the name goes in the item
            // text, followed by type, creation date, creator and description.
            lviewAtm.Columns.Add("附件名称", 180);
            lviewAtm.Columns.Add("附件类型", 80);
            lviewAtm.Columns.Add("创建日期", 130);
            lviewAtm.Columns.Add("创建人", 90);
            lviewAtm.Columns.Add("备注", 100);

        }

        public void loadData(entity.Customer customer)
        {
            // Customers use their customerId as relateId, with the fixed type "customer" and no
            // approval flag.
            loadData(customer.customerId, "customer", false);
        }

        public void Clear()
        {
            lviewAtm.Items.Clear();
        }

        public void loadData(string relateId,string type,bool blnAppr)
        {
            this.relateId = relateId;
            this.blnAppr = blnAppr;
            this.type = type;


            // Looks up the permission entry for the attachment function. When none exists, the two
            // buttons keep whatever Enabled state they already had.
            var p = MainService.permission.Find(v => FunctionEnum.attachment.ToString().Equals(v.functionId));
            if (p != null)
            {
                this.tsbAddAtt.Enabled = p.CanAccess(FunctionPermission.acl.New);
                this.tsbDelAtt.Enabled = p.CanAccess(FunctionPermission.acl.Delete);
            }


            loadData();

        }

        private void tsbA_Click(object sender, EventArgs e)
        {
            // The four view buttons act as a radio group: each one sets a single View mode and
            // checks only itself. tsbD starts checked to match the Details view set in the
            // constructor.
            lviewAtm.View = View.LargeIcon;
            tsbA.Checked = true;
            tsbB.Checked = false; ;
            tsbC.Checked = false;
            tsbD.Checked = false;
        }

        private void tsbB_Click(object sender, EventArgs e)
        {
            lviewAtm.View = View.SmallIcon;
            tsbA.Checked = false;
            tsbB.Checked = true;
            tsbC.Checked = false;
            tsbD.Checked = false;
        }

        private void tsbC_Click(object sender, EventArgs e)
        {
            lviewAtm.View = View.List;
            tsbA.Checked = false;
            tsbB.Checked = false;
            tsbC.Checked = true;
            tsbD.Checked = false;
        }

        private void tsbD_Click(object sender, EventArgs e)
        {
            lviewAtm.View = View.Details;
            tsbA.Checked = false;
            tsbB.Checked = false;
            tsbC.Checked = false;
            tsbD.Checked = true;
        }

        private void lviewAtm_ItemActivate(object sender, EventArgs e)
        {
            // Routes activation through the view button, so an activated item takes the same
            // download-or-open path as the toolbar button.
            this.tsbViewAtt.PerformClick();

        }

        private void loadData()
        {
            // A fresh service is created on every load and kept in svr, which the delete handler
            // uses later.
            svr = new AttachmentListService();

            CommonSelectDataList svrData = (svr.getSelectDataList()) as CommonSelectDataList;
            svrData.DefaultWhere.Add("relateId", relateId);
            this.list = svrData.loadData();
            // Clearing before the loop keeps repeated loads from duplicating rows.
            lviewAtm.Items.Clear();

            foreach (JObject jo in this.list)
            {
                entity.Attachment att = jo.ToObject<entity.Attachment>();
                ListViewItem it = new ListViewItem();
                it.Tag = att;
                it.Text = att.attachmentName;
                string type = "扫描件/图片";
                // The extension is lower-cased before matching, so ".PDF" gets the pdf icon and
                // label. Images (.jpg, .tif, .bmp) keep the default label. Any other extension,
                // e.g. ".docx", also keeps that label and falls back to the tif icon.
                switch (att.extName.ToLower())
                {
                    case ".doc":
                        type = "Word文档";
                        it.ImageKey = "doc";
                        break;
                    case ".pdf":
                        type = "PDF文档";
                        it.ImageKey = "pdf";
                        break;
                    case ".xls":
                        type = "Excel文档";
                        it.ImageKey = "xls";
                        break;
                    case ".jpg":
                        it.ImageKey = "jpg";
                        break;
                    case ".tif":
                        it.ImageKey = "tif";
                        break;
                    case ".bmp":
                        it.ImageKey = "bmp";
                        break;
                    default:
                        it.ImageKey = "tif";
                        break;
                }
                it.SubItems.Add(type);
                it.SubItems.Add($"{att.createDate.ToString()}");
                it.SubItems.Add(att.createUser);
                it.SubItems.Add(att.description);
                lviewAtm.Items.Add(it);
            }


        }

        private void frmAttachmentEdit_Load(object sender, EventArgs e)
        {
            loadData();
        }
        private void tsbAddAtt_Click(object sender, EventArgs e)
        {
            ownForm.isWorking = true;
            AttachmentEditService frm = new AttachmentEditService(this.relateId,this.type);
            // The list is reloaded only when createForm reports true; otherwise the items stay as
            // they were.
            if (frm.createForm())
            {
                loadData();
            }
            ownForm.isWorking = false;
        }

        private void tsbDelAtt_Click(object sender, EventArgs e)
        {
            ownForm.isWorking = true;
            if (lviewAtm.SelectedItems.Count > 0)
            {
                // Only the first selected item is deleted, even when several are selected.
                entity.Attachment att = lviewAtm.SelectedItems[0].Tag as entity.Attachment;

                //删除附件信息
                svr.getListAdpter().deleteByKey(att.attachmentId);
                //删除本地文件
                deleteFile(att);

                // Runs after the record is removed by key and the server file is removed, and it
                // runs whatever deleteFile returns.
                loadData();
            }
            ownForm.isWorking = false;
        }

        Boolean deleteFile(entity.Attachment row)
        {
            try {
                // The server file name is the attachment id followed by its extension, e.g. id
                // "A1" with ".pdf" gives "A1.pdf". Only a success response returns true; a failed
                // response or any exception yields false.
                var resp =  HttpUtils.Url(Http.Api.deleteAttachment).SetQueryParam("fileName", row.attachmentId+row.extName).post<String>();
                if (resp.isSuccess())
                {
                    return true;
                }
            }catch(Exception e) { };
            return false;
        }


        private async void tsbViewAtt_ClickAsync(object sender, EventArgs e)
        {
            if (lviewAtm.SelectedItems.Count > 0)
            {
                entity.Attachment att = lviewAtm.SelectedItems[0].Tag as entity.Attachment;

                // The local cache is <startup folder>\attachment\<relateId>\<attachmentId>\<attachmentName>.
                string path = Path.GetFullPath(Path.Combine(Application.StartupPath, "attachment"));
                System.IO.DirectoryInfo dir = new DirectoryInfo(path);
                //目录如果不存在则创建
                if (!dir.Exists)
                {
                    dir.Create();
                }
                //加入对应的RelateId目录
                string basePath = path;
                path = Path.GetFullPath(Path.Combine(basePath, att.relateId));
                // The relateId folder must resolve inside the attachment folder or to it exactly.
                // For example, "." resolves to the base and passes, while ".." resolves to its
                // parent and is rejected.
                if (!string.Equals(path, basePath, StringComparison.OrdinalIgnoreCase) && !IsUnderFolder(basePath, path))
                {
                    CommonUtils.alertMessage("附件路径无效");
                    return;
                }
                string filePath = Path.GetFullPath(Path.Combine(path, $"{att.attachmentId}", att.attachmentName));
                // Rejects an attachment name whose resolved path leaves the relateId folder, for
                // example a name containing "..\" segments.
                if (!IsUnderFolder(path, filePath))
                {
                    CommonUtils.alertMessage("附件路径无效");
                    return;
                }
                dir = new DirectoryInfo(Path.GetDirectoryName(filePath));
                //目录如果不存在则创建
                if (!dir.Exists)
                {
                    dir.Create();
                }

                //下载文件
                if (!File.Exists(filePath))
                {
                    try
                    {
                        // Asks the server for a download URL for the stored path in att.data. An
                        // unsuccessful response ends the handler with nothing opened.
                        var resp = HttpUtils.Url(Http.Api.getFileURL).SetQueryParam("filePath", att.data).getResp<String>();
                        if (resp.isSuccess())
                        {
                            // The file is opened only after the download completes. Once a copy
                            // exists locally, later views open it as is and do not download it
                            // again.
                            await HttpUtils.Url(resp.data).DownloadFileAsync(Path.GetDirectoryName(filePath), Path.GetFileName(filePath));
                            //打开
                            System.Diagnostics.Process.Start(filePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Download and open errors are shown to the user instead of propagating
                        // out of the async void handler.
                        CommonUtils.alertMessage(ex.Message);
                    }
                }
                else
                {
                    //打开
                    System.Diagnostics.Process.Start(filePath);
                }
            }
        }

        private static bool IsUnderFolder(string folder, string fullPath)
        {
            // Appending exactly one separator after trimming makes the match stop at a folder
            // boundary. With folder "C:\app\attachment", "C:\app\attachment\R1" matches but
            // "C:\app\attachment2\x" does not. The length check excludes the folder itself, and
            // the comparison ignores case.
            string root = folder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) && fullPath.Length > root.Length;
        }
    }
}
