/*
 * Shows one photo slot of a goods item, either empty with an add panel or filled with an image and
 * a delete bar. setNull marks the slot empty and fixes its order number; setPhoto fills it from a
 * local cache under the startup folder's photos\<goodsId> directory, downloading the file first
 * when it is missing. Uploading sends the chosen file to the server, inserts a GoodsPhoto record
 * built from the returned path, and only then shows the image; deleting removes the server file,
 * then the record, then the cached copy. init and setNull must run before an upload, because the
 * new record takes goodsId and orderNum from fields.
 */
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.entity;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CytaNex.service.goods
{
    public partial class ucImage : UserControl
    {
        private string goodsId;
        private int orderNum;
        /// <summary>
        /// The photo currently in the slot, set by setPhoto or a successful upload; btDelete_Click
        /// reads its name and photoId.
        /// </summary>
        private GoodsPhoto goodsPhoto;
        /// <summary>
        /// Cached copy of the displayed photo, set only by setPhoto; btDelete_Click deletes this
        /// file.
        /// </summary>
        private string localPath;
        public ucImage()
        {
            InitializeComponent();
        }

        public void init(string goodsId)
        {
            this.goodsId = goodsId;
        }

        public void setNull(int orderNum)
        {
            this.orderNum = orderNum;
            pelUpload.Visible = true;
            pelDelete.Visible = false;
            this.BackgroundImage = null;
        }

        private void setImage(String path)
        {
            using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                using (Bitmap src = new Bitmap(fs))
                {
                    // A Bitmap built from a stream needs that stream kept open, so the image is
                    // copied into a new Bitmap that stays valid after src and the stream are
                    // disposed; FileShare.ReadWrite lets the file open while other handles hold
                    // it.
                    this.BackgroundImage = new Bitmap(src);
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Being async void, the caller regains control at the download's await, before the
        /// downloaded image is shown.
        /// </summary>
        public async void setPhoto(GoodsPhoto goodsPhoto)
        {
            this.goodsPhoto = goodsPhoto;
            pelUpload.Visible = false;
            pelDelete.Visible = true;
            this.lblName.Text = goodsPhoto.name;
            string path = Path.Combine(Application.StartupPath, "photos");       // 获取对应路径中写入的图片路径
            DirectoryInfo direct = new DirectoryInfo(path);
            if (!direct.Exists)
            {
                direct.Create();
            }
            //添加商品ID目录
            path = Path.Combine(path, goodsPhoto.goodsId);
            // Example: goodsId "g1" and name "a.jpg" give the cache file
            // <startup>\photos\g1\a.jpg.
            direct = new DirectoryInfo(path);
            if (!direct.Exists)
            {
                direct.Create();
            }

            // A cached file is reused as is; only a missing file triggers the two-step fetch,
            // first asking Api.getFileURL for a download URL for filePath, then downloading it
            // into the directory under its name.
            if (!File.Exists(Path.Combine(path, goodsPhoto.name)))
            {
                try
                {
                    ResponseVO<string> resp = HttpUtils.Url(Api.getFileURL)
                        .SetQueryParam("filePath", goodsPhoto.filePath)
                        .getResp<string>();

                    if (resp.isSuccess())
                    {
                        String url = resp.data;
                        try
                        {
                            await HttpUtils.Url(url).DownloadFileAsync(path, goodsPhoto.name);
                            setImage(Path.Combine(path, goodsPhoto.name));
                        }
                        catch (Exception ex)
                        {
                            // 处理错误
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shows the message two InnerException levels down when present, otherwise the
                    // first inner exception's or the exception's own.
                    if (ex.InnerException != null && ex.InnerException.InnerException != null)
                    {
                        CommonUtils.alertMessage(ex.InnerException.InnerException.Message);
                    }
                    else
                    {
                        CommonUtils.alertMessage((ex.InnerException ?? ex).Message);
                    }
                }
            }
            else
            {
                setImage(Path.Combine(path, goodsPhoto.name));
            }
            // Runs after every branch, including failures, so localPath names the expected cache
            // file even when nothing was downloaded.
            localPath = Path.Combine(path, goodsPhoto.name);
        }

        private void pelUpload_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "附件格式(*.jpg;*.bmp;*.tif;*.doc;*.xls;*.pdf,*.png)|*.jpg;*.bmp;*.tif;*.tiff;*.doc;*.xls;*.pdf;*.png";
            if (op.ShowDialog() == DialogResult.OK)
            {
                var uploadLocalPath = op.FileName;
                var filename = new FileInfo(op.FileName).Name;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // The file is uploaded first; resp.data is the server-side path that the
                    // record is then built from.
                    var resp = HttpUtils.Url(Api.uploadGoodsPhoto)
                        .SetQueryParam("fileName", filename)
                        .PostMultipartAsync<string>(uploadLocalPath);
                    if (resp.isSuccess())
                    {
                        Cursor = Cursors.Default;
                        string uploadPath = resp.data;
                        goodsPhoto = saveGoodsPhoto(uploadPath);
                        // The image is shown and the panels switched only when both the upload and
                        // the record insert succeed; localPath is not set here.
                        if (goodsPhoto != null)
                        {
                            setImage(uploadLocalPath);
                            pelUpload.Visible = false;
                            pelDelete.Visible = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    if (ex.InnerException != null && ex.InnerException.InnerException != null)
                    {
                        CommonUtils.alertMessage(ex.InnerException.InnerException.Message);
                        return;
                    }
                    CommonUtils.alertMessage((ex.InnerException ?? ex).Message);
                }
                finally
                {
                    // Restores the cursor on every path, including the early return after an
                    // alert.
                    Cursor = Cursors.Default;
                }
            }
        }

        private GoodsPhoto saveGoodsPhoto(string uploadPath)
        {
            // Name and extension come from the last segment of the server path, e.g. "x/abc.png"
            // gives name "abc.png" and extName ".png".
            FileInfo fileInfo = new FileInfo(uploadPath);
            // This local shadows the field; pelUpload_Click stores the returned object into the
            // field.
            GoodsPhoto goodsPhoto = new GoodsPhoto();
            goodsPhoto.goodsId = goodsId;
            goodsPhoto.photoId = Guid.NewGuid().ToString();
            goodsPhoto.name = fileInfo.Name;
            goodsPhoto.extName = fileInfo.Extension;
            goodsPhoto.createTime = DateTime.Now;
            goodsPhoto.updateTime = DateTime.Now;
            goodsPhoto.filePath = uploadPath;
            // goodsId comes from init and orderNum from setNull.
            goodsPhoto.orderNum = orderNum;
            string url = Api.FormInsert;
            try
            {
                var res = HttpUtils.Url(url)
                        .SetQueryParam("type", "GoodsPhoto")
                        .post<object>(goodsPhoto);
                if (res.isSuccess())
                {
                    return goodsPhoto;
                }
                // null means the insert was rejected or threw (after an error message), and the
                // caller then leaves the slot empty.
                return null;
            }
            catch (Exception e)
            {
                CommonUtils.errorMessage((e.InnerException ?? e).Message);
            }
            return null;
        }

        private bool deleteGoodsPhoto()
        {
            try
            {
                // Removes the GoodsPhoto record keyed by photoId; returns true only on a
                // successful response.
                var resp = HttpUtils.Url(Api.FormDelete)
                    .SetQueryParam("type", "GoodsPhoto")
                    .SetQueryParam("key", goodsPhoto.photoId)
                    .post<object>();
                if (resp.isSuccess())
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                CommonUtils.errorMessage(e.Message);
            }
            return false;
        }
        private void btDelete_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The server file is deleted by name first; only on success are the record, the cached
            // file and the image cleared and the slot returned to its empty state, whatever
            // deleteGoodsPhoto returns.
            var resp = HttpUtils.Url(Api.deleteGoodsPhoto)
                .SetQueryParam("fileName", goodsPhoto.name)
                .post<string>();
            if (resp.isSuccess())
            {
                deleteGoodsPhoto();
                // Skipped while localPath is unset, as it is before any setPhoto call.
                if (!string.IsNullOrEmpty(this.localPath))
                {
                    File.Delete(this.localPath);
                }
                this.BackgroundImage = null;
                pelUpload.Visible = true;
                pelDelete.Visible = false;
            }
            Cursor = Cursors.Default;
        }
    }
}
