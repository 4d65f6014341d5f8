/*
 * Runs the same self-update on demand, without a version check. It shows frmUpdate, and on OK
 * handles each listed file in turn. It moves the installed copy into "temp" under the startup
 * folder, copies the downloaded file into place and deletes the download. When every file
 * succeeds, it relaunches the executable and exits.
 */
using ValteZo.Service.Base;
using CytaNex.system;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CytaNex.service
{
    public class UpdateVerService : IServiceBase
    {
        public bool enabled()
        {
            return true;
        }
        public void execute(bool isDialog)
        {
            execute();
        }

        public void execute()
        {
            var frm = new frmUpdate();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //首先把自己进行备份
                var bakFolder = Path.Combine(Application.StartupPath, "temp");
                if (!Directory.Exists(bakFolder)) Directory.CreateDirectory(bakFolder);
                foreach (var fileInfo in frm.UpdateFiles)
                {
                    try
                    {
                        var bakFilePath = Path.Combine(Application.StartupPath, fileInfo.File);
                        // Entries that resolve outside the startup or backup folder are skipped
                        // rather than reported.
                        if (!IsInsideFolder(Application.StartupPath, bakFilePath) || !IsInsideFolder(bakFolder, Path.Combine(bakFolder, fileInfo.File))) continue;
                        if (File.Exists(Path.Combine(bakFolder, fileInfo.File))) File.Delete(Path.Combine(bakFolder, fileInfo.File));
                        if (File.Exists(bakFilePath))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(bakFolder, fileInfo.File)));
                            // The installed file is moved rather than copied so its path is free.
                            // If the following copy fails, the live file stays missing until the
                            // catch puts it back.
                            File.Move(bakFilePath, Path.Combine(bakFolder, fileInfo.File));
                        }
                        File.Copy(fileInfo.tmpFileName, bakFilePath, true);
                        File.Delete(fileInfo.tmpFileName);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            var livePath = Path.Combine(Application.StartupPath, fileInfo.File);
                            var savedPath = Path.Combine(bakFolder, fileInfo.File);
                            // Restores only when the live file is gone and a backup exists,
                            // meaning the move succeeded and the copy did not. A failure before
                            // the move leaves the live file untouched.
                            if (!File.Exists(livePath) && File.Exists(savedPath)) File.Move(savedPath, livePath);
                        }
                        catch
                        {
                        }
                        // Any error during the restore is swallowed, so this failure message still
                        // appears.
                        MessageBox.Show("更新文件失败！" + fileInfo.File + "：" + ex.Message);
                        // Returning skips the restart; files updated earlier in the loop stay in
                        // place.
                        return;
                    }
                }
                Process.Start(Application.ExecutablePath);
                Environment.Exit(0);
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Appending one separator after trimming stops a sibling such as "C:\\app2" from
            // matching "C:\\app" by prefix; the comparison ignores case.
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
