/*
 * Edits one attachment record in a dialog. A new record gets a local file picked and uploaded
 * before the record is saved. A record that already holds a server path can only be renamed,
 * described, opened or deleted. setRow must run before any button is used, because every handler
 * reads the row it stores. localPath carries the browse choice over to the upload in OK. Opening
 * downloads the file once into a folder under the startup directory and reuses that copy
 * afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Utils;
using CytaNex.entity;
using Http = ValteZo.Http;

namespace CytaNex.service.attachment
{
    /// <summary>
    /// 附件：选择文件上传（file/uploadAttachment，服务器上的文件名为 附件ID+扩展名），
    /// 已有附件可打开（file/getURL 下载后打开）或删除
    /// </summary>
    public partial class frmAttachEdit : ValteZo.BaseForm.frmEditBase
    {
        private Attachment row;
        /// <summary>
        /// 选择的本地文件，已上传的附件为null
        /// </summary>
        private string localPath;

        public frmAttachEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the name and description are copied back here; the extension and the server path
        /// were already set on the row by browse and upload.
        /// </summary>
        public override object getRow()
        {
            row.attachmentName = txtName.Text;
            row.description = txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            this.row = row as Attachment;
            // Cleared so that a file picked while editing a previous row is not uploaded for this
            // one.
            localPath = null;
            // A non-empty data field, which holds the server path from a successful upload, marks
            // the attachment as stored. Such a record cannot take a new file, and only a stored
            // record can be opened or deleted.
            bool saved = !string.IsNullOrEmpty(this.row.data);
            txtFile.Text = saved ? this.row.attachmentName : "";
            txtName.Text = this.row.attachmentName;
            txtDesc.Text = this.row.description;
            btBrowse.Enabled = !saved;
            btOpen.Enabled = saved;
            btDelete.Enabled = saved;
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "附件格式(*.jpg;*.bmp;*.tif;*.doc;*.xls;*.pdf)|*.jpg;*.bmp;*.tif;*.tiff;*.doc;*.xls;*.pdf|所有文件(*.*)|*.*";
            if (op.ShowDialog() == DialogResult.OK)
            {
                localPath = op.FileName;
                txtFile.Text = localPath;
                txtName.Text = Path.GetFileName(localPath);
                // The extension keeps its dot, so for C:\docs\plan.pdf extName is ".pdf" and the
                // upload name becomes attachmentId + ".pdf".
                row.extName = Path.GetExtension(localPath);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Only an unsaved record uploads; a stored one goes straight to saving the edited name
            // and description.
            if (string.IsNullOrEmpty(row.data))
            {
                if (localPath == null)
                {
                    alertMessage("请选择附件文件！");
                    return;
                }
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    var resp = HttpUtils.Url(Http.Api.uploadAttachment)
                        .SetQueryParam("fileName", row.attachmentId + row.extName)
                        .PostMultipartAsync<string>(localPath);
                    this.Cursor = Cursors.Default;
                    if (!resp.isSuccess())
                    {
                        alertMessage(resp.message);
                        return;
                    }
                    // 服务器上保存的路径，打开时据此取下载地址
                    row.data = resp.data;
                    row.createDate = DateTime.Now;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    errorMessage((ex.InnerException ?? ex).Message);
                    return;
                }
            }
            // When this runs, row.data is set, so the saved record carries the server path that
            // the open handler needs later. If save returns false, the dialog stays open.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 下载到 启动目录\attachment\关联主键\附件主键\附件名称 后打开，已下载的直接打开
        /// </summary>
        private async void btOpen_Click(object sender, EventArgs e)
        {
            string basePath = Path.GetFullPath(Path.Combine(Application.StartupPath, "attachment"));
            string path = Path.GetFullPath(Path.Combine(basePath, row.relateId ?? ""));
            string filePath = Path.GetFullPath(Path.Combine(path, $"{row.attachmentId}", row.attachmentName));
            // A null relateId collapses to the base folder itself. Every part is normalized by
            // GetFullPath, so an attachmentName such as ..\..\x.txt, or a rooted one such as
            // C:\x.txt, gives a path outside basePath and is refused here.
            if (!filePath.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                alertMessage("附件路径无效");
                return;
            }
            try
            {
                // An existing local copy is opened without contacting the server, so the file is
                // not fetched again while that copy exists.
                if (!File.Exists(filePath))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                    // The stored server path is first exchanged for a download URL; the file is
                    // then written under the attachment's name.
                    var resp = HttpUtils.Url(Http.Api.getFileURL).SetQueryParam("filePath", row.data).getResp<String>();
                    if (!resp.isSuccess())
                    {
                        alertMessage(resp.message);
                        return;
                    }
                    await HttpUtils.Url(resp.data).DownloadFileAsync(Path.GetDirectoryName(filePath), Path.GetFileName(filePath));
                }
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {
                alertMessage((ex.InnerException ?? ex).Message);
            }
        }

        /// <summary>
        /// 先删除附件记录（含确认），再删除服务器上的文件
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (new AttachmentListService().getListAdpter().deleteByKey(row.attachmentId))
            {
                try
                {
                    // The server file name is rebuilt the same way as at upload. An exception here
                    // is discarded, so the dialog still closes with OK once the record is gone.
                    HttpUtils.Url(Http.Api.deleteAttachment).SetQueryParam("fileName", row.attachmentId + row.extName).post<String>();
                }
                catch (Exception) { }
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
