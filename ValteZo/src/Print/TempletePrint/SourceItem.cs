/*
 * Defines a data-source item that pairs a caption with a field name, both tagged with NodeAttrib.
 * It also defines a design-time property editor that opens a modal image-file dialog. The chosen
 * image is placed in a resource folder under the application's startup path. Only the bare file
 * name is stored on the TblPrinter being edited and returned as the new value.
 */
using ValteZo.Print.VelraRen;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace ValteZo.Print.TempletePrint
{
    public class SourceItem
    {
        private string _Caption;

        [NodeAttrib("", "")]
        public String Caption
        {
            get { return _Caption; }
            set
            {
                _Caption = value;
            }
        }
        private string _FieldName;

        [NodeAttrib("FieldName", "")]
        public String FieldName
        {
            get { return _FieldName; }
            set
            {
                _FieldName = value;
            }
        }
    }

    public class SelectBackupFileEditor : UITypeEditor
    {
        //设置编辑器格式
        [PermissionSet(SecurityAction.Demand)]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that opens EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        //编辑窗口
        [PermissionSet(SecurityAction.Demand)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edit = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            System.Windows.Forms.OpenFileDialog fileDiag = new System.Windows.Forms.OpenFileDialog();
            fileDiag.Filter = "图片文件|*.jpg;*.bmp;*.png;*.gif";
            // If the dialog is cancelled, the incoming value is returned unchanged.
            if (fileDiag.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(fileDiag.FileName);
                // The resource folder is created on first use.
                string rp = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "resource");
                if (!System.IO.Directory.Exists(rp))
                {
                    System.IO.Directory.CreateDirectory(rp);
                }
                rp = System.IO.Path.Combine(rp, fi.Name);
                // A file of the same name already in the folder is kept and reused, not
                // overwritten; otherwise the picked file is copied in first.
                if (System.IO.File.Exists(rp))
                {
                    ((TblPrinter)context.Instance).BackGroupFile = fi.Name;
                    value = fi.Name;
                }
                else
                {
                    fi.CopyTo(rp);
                    ((TblPrinter)context.Instance).BackGroupFile = fi.Name;
                    value = fi.Name;
                }
            }
            return value;
        }
    }
}
