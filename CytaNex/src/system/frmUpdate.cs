/*
 * Compares server file versions with the local ones and downloads the newer files into a temp
 * folder. Load fetches the version list, keeps in newFiles each file whose converted version
 * exceeds the local one, and lists it; the update button is enabled only when something is newer.
 * The button downloads newFiles one at a time, records each one in UpdateFiles and closes with OK
 * once all of them succeed, after which the caller reads UpdateFiles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Http;
using ValteZo.Utils;

namespace CytaNex.system
{
    /// <summary>
    /// 版本更新：比较服务器上各文件的版本，把较新的文件下载到临时目录，由调用方替换安装
    /// </summary>
    public partial class frmUpdate : Form
    {
        /// <summary>
        /// Pairs a file name with the temp path it was downloaded to.
        /// </summary>
        public class UpdateFile
        {
            /// <summary>
            /// 相对程序目录的文件名
            /// </summary>
            public string File { get; set; }
            /// <summary>
            /// 下载后的临时文件
            /// </summary>
            public string tmpFileName { get; set; }
        }

        /// <summary>
        /// 已下载待安装的文件，对话框返回 OK 时有效
        /// </summary>
        public List<UpdateFile> UpdateFiles = new List<UpdateFile>();

        private List<VersionInfo> newFiles = new List<VersionInfo>();

        public frmUpdate()
        {
            InitializeComponent();
        }

        private void frmUpdate_Load(object sender, EventArgs e)
        {
            btnUpdate.Enabled = false;
            ResponseVO<ValteZo.Entity.Version> vo = HttpUtils.Url(Api.ResourceVerList).getResp<ValteZo.Entity.Version>();
            if (!vo.isSuccess())
            {
                lblInfo.Text = vo.message;
                // A failed request leaves the update button disabled and the file list empty.
                return;
            }
            ValteZo.Entity.Version ver = vo.data;
            lblVer.Text = "当前版本：" + SysVar.Ver + "    最新版本：" + (ver == null ? SysVar.Ver : ver.ver);
            if (ver != null)
            {
                Text = ver.title;
                txtVerInfo.Text = ver.verInfo;
                foreach (VersionInfo item in ver.items ?? new List<VersionInfo>())
                {
                    // A file missing from FilesVer is compared against an empty string and is
                    // shown with a blank current version.
                    string current = SysVar.FilesVer.ContainsKey(item.name) ? SysVar.FilesVer[item.name] : "";
                    if (CommonUtils.cDecimal(item.ver) > CommonUtils.cDecimal(current))
                    {
                        newFiles.Add(item);
                        lvFiles.Items.Add(new ListViewItem(new string[] { item.name, current, item.ver }));
                    }
                }
            }
            if (newFiles.Count == 0)
            {
                lblInfo.Text = "当前已是最新版本！";
            }
            else
            {
                lblInfo.Text = "发现新版本，共 " + newFiles.Count + " 个文件需要更新。";
                btnUpdate.Enabled = true;
            }
        }

        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            // Disabled while the downloads are awaited so a second click cannot start another run.
            btnUpdate.Enabled = false;
            string folder = Path.Combine(Path.GetTempPath(), "CytaNexUpdate");
            Directory.CreateDirectory(folder);
            progressBar1.Maximum = newFiles.Count;
            progressBar1.Value = 0;
            // Cleared so a retry after a failed run starts fresh; the loop downloads every file
            // again from the first.
            UpdateFiles.Clear();
            try
            {
                foreach (VersionInfo item in newFiles)
                {
                    lblInfo.Text = "正在下载 " + item.name + " ……";
                    await HttpUtils.Url(item.url).DownloadFileAsync(folder, item.name);
                    // The temp path is built from the same folder and name that were passed to the
                    // download.
                    UpdateFiles.Add(new UpdateFile { File = item.name, tmpFileName = Path.Combine(folder, item.name) });
                    progressBar1.Value++;
                }
            }
            catch (Exception ex)
            {
                lblInfo.Text = "下载失败！";
                // Files downloaded before the failure stay in UpdateFiles until the next attempt
                // clears them; the button is re-enabled for that retry.
                CommonUtils.errorMessage("下载更新文件失败！" + ex.GetBaseException().Message);
                btnUpdate.Enabled = true;
                return;
            }
            lblInfo.Text = "下载完成，程序将重新启动。";
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
