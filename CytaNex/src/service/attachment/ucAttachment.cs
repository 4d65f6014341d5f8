/*
 * Shows the attachments of one document in a toolbar drop-down. Each attachment appears as an item
 * that downloads and opens it, and also under the delete submenu, followed by the add and delete
 * entries. The public loadData must be called first, because it stores the document key, page type
 * and audit state that the private reload and every click handler read. Adding goes through the
 * edit service's form, and deleting removes the record and then the server file. Each success
 * rebuilds the menus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Service.Common;
using ValteZo.Utils;
using CytaNex.entity.System;
using CytaNex.enums;
using Newtonsoft.Json.Linq;
using Http = ValteZo.Http;

namespace CytaNex.service.attachment
{
    /// <summary>
    /// 单据的附件：下拉列出附件（点击打开），添加、删除附件；单据审核后只能查看。
    /// </summary>
    public partial class ucAttachment : UserControl
    {
        private string relateId;
        private string type;
        private bool confirmed;
        /// <summary>
        /// canAdd and canDelete start true and change only when a permission entry for the
        /// attachment function is found.
        /// </summary>
        private bool canAdd = true;
        private bool canDelete = true;

        public ucAttachment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载单据的附件
        /// </summary>
        /// <param name="relateId">单据主键</param>
        /// <param name="type">单据页面类型</param>
        /// <param name="confirmed">已审核的单据只能查看附件</param>
        public void loadData(string relateId, string type, bool confirmed)
        {
            this.relateId = relateId;
            this.type = type;
            this.confirmed = confirmed;

            var p = MainService.permission.Find(v => FunctionEnum.attachment.ToString().Equals(v.functionId));
            // Without a matching entry, both flags keep their previous values, which are true on
            // first use.
            if (p != null)
            {
                canAdd = p.CanAccess(FunctionPermission.acl.New);
                canDelete = p.CanAccess(FunctionPermission.acl.Delete);
            }
            loadData();
            this.Visible = true;
        }

        private void loadData()
        {
            CommonSelectDataList svrData = new AttachmentListService().getSelectDataList() as CommonSelectDataList;
            svrData.DefaultWhere["relateId"] = relateId;
            svrData.DefaultWhere["type"] = type;
            List<JObject> list = svrData.loadData();

            // Clearing the drop-down also detaches mnuAdd and mnuDelete, which are re-added at the
            // end so that they stay last.
            tsbAttachment.DropDownItems.Clear();
            mnuDelete.DropDownItems.Clear();
            foreach (JObject jo in list)
            {
                entity.Attachment att = jo.ToObject<entity.Attachment>();
                // The entity is stored in Tag so the open and delete handlers know which
                // attachment was clicked.
                tsbAttachment.DropDownItems.Add(new ToolStripMenuItem(att.attachmentName, null, mnuOpen_Click) { Tag = att, ToolTipText = att.description });
                mnuDelete.DropDownItems.Add(new ToolStripMenuItem(att.attachmentName, null, mnuDelete_Click) { Tag = att });
            }
            // With three attachments the button reads 附件(3), and the list shows three open items,
            // a separator, add and delete. With none it reads 附件(0) and shows only add and delete.
            tsbAttachment.Text = "附件(" + list.Count + ")";
            if (list.Count > 0)
            {
                tsbAttachment.DropDownItems.Add(new ToolStripSeparator());
            }
            mnuAdd.Enabled = !confirmed && canAdd;
            // An audited document, or missing rights, disables the entry; delete also needs at
            // least one attachment.
            mnuDelete.Enabled = !confirmed && canDelete && list.Count > 0;
            tsbAttachment.DropDownItems.Add(mnuAdd);
            tsbAttachment.DropDownItems.Add(mnuDelete);
        }

        private void mnuAdd_Click(object sender, EventArgs e)
        {
            AttachmentEditService service = new AttachmentEditService(relateId, type);
            if (service.createForm())
            {
                // When createForm returns true, the list is reloaded so the new attachment
                // appears.
                loadData();
            }
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            entity.Attachment att = (sender as ToolStripItem).Tag as entity.Attachment;
            // 先删除附件记录（含确认），再删除服务器上的文件
            if (new AttachmentListService().getListAdpter().deleteByKey(att.attachmentId))
            {
                try
                {
                    // An exception while deleting the server file is discarded, and the menu is
                    // still reloaded because the record is already gone.
                    HttpUtils.Url(Http.Api.deleteAttachment).SetQueryParam("fileName", att.attachmentId + att.extName).post<String>();
                }
                catch (Exception) { }
                loadData();
            }
        }

        /// <summary>
        /// 下载到 启动目录\attachment\单据主键\附件主键\附件名称 后打开，已下载的直接打开
        /// </summary>
        private async void mnuOpen_Click(object sender, EventArgs e)
        {
            entity.Attachment att = (sender as ToolStripItem).Tag as entity.Attachment;
            string basePath = Path.GetFullPath(Path.Combine(Application.StartupPath, "attachment"));
            string path = Path.GetFullPath(Path.Combine(basePath, att.relateId));
            string filePath = Path.GetFullPath(Path.Combine(path, $"{att.attachmentId}", att.attachmentName));
            // Both checks must pass: the document folder must lie inside the attachment folder,
            // and the file inside the document folder. An empty relateId gives a path equal to
            // basePath and is refused. A name like ..\other\x.pdf lands outside path and is
            // refused.
            if (!IsUnderFolder(basePath, path) || !IsUnderFolder(path, filePath))
            {
                CommonUtils.alertMessage("附件路径无效");
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            try
            {
                // A copy already on disk is opened directly. Otherwise the stored server path is
                // turned into a download URL, and the file is saved under the attachment's name.
                if (!File.Exists(filePath))
                {
                    var resp = HttpUtils.Url(Http.Api.getFileURL).SetQueryParam("filePath", att.data).getResp<String>();
                    if (!resp.isSuccess())
                    {
                        CommonUtils.alertMessage(resp.message);
                        return;
                    }
                    await HttpUtils.Url(resp.data).DownloadFileAsync(Path.GetDirectoryName(filePath), Path.GetFileName(filePath));
                }
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {
                CommonUtils.alertMessage(ex.Message);
            }
        }

        private static bool IsUnderFolder(string folder, string fullPath)
        {
            // Any trailing separators are trimmed and exactly one is appended, so folder
            // C:\app\attachment matches C:\app\attachment\x but not C:\app\attachments\x. Case is
            // ignored, and the length test refuses the folder itself written with a trailing
            // separator.
            string root = folder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) && fullPath.Length > root.Length;
        }
    }
}
