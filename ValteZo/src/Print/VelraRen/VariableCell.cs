/*
 * Read-only cell whose printed text joins an ordered list of parameter parts: text, common
 * variables, fields and report variables. Saving writes each part as an Item child node, and
 * loading rebuilds each as its matching subclass. In the designer a modal dialog edits the parts.
 * Print text uses each part's getValue and design text each part's ToString, and both wrap the
 * joined result in the cell's StringFormat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using ValteZo.Common;

namespace ValteZo.Print.VelraRen
{
    public class VariableCell : Cell
    {

        public VariableCell(Row row)
            : base(row)
        {
            _CellType = ValteZo.Print.VelraRen.CellType.Variable;
        }


        public override bool ReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Parts are printed and saved in list order.
        /// </summary>
        List<CellParameterValue> _Vars = new List<CellParameterValue>();

        [System.ComponentModel.Editor(typeof(SelectCellValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Localizable(true)]
        public List<CellParameterValue> Vars
        {
            get
            {
                return _Vars;
            }
            set
            {
                _Vars = value;
            }
        }


        public override void SetByXmlNode(XmlNode node)
        {
            // Clearing first makes a reload replace the parts instead of appending to them.
            Vars.Clear();
            XmlNodeActionHelp.WriteClassForNode(this, node);
            foreach (XmlNode item in node.SelectNodes("Item"))
            {

                // Each Item starts as a text part. ParameterType, when present, picks the subclass
                // before the item's attributes are applied, so type-specific properties land on
                // the right class. An unknown type name makes Enum.Parse throw.
                CellParameterValue value = new CellTextVar(this);
                if (item.Attributes["ParameterType"] != null)
                {
                    CellParameterType type = (CellParameterType)System.Enum.Parse(typeof(CellParameterType), item.Attributes["ParameterType"].Value);
                    value = value.getParameterValue(type);
                }
                XmlNodeActionHelp.WriteClassForNode(value, item);
                Vars.Add(value);
            }

            // The Border child is read here; the loop above takes only the Item children.
            XmlNode bNode = node.SelectSingleNode("Border");
            if (bNode != null)
            {
                this.Border.SetByXmlNode(bNode);
            }
        }

        public override XmlNode ToXmlNode(XmlDocument doc)
        {
            XmlNode node = base.ToXmlNode(doc);
            foreach (CellParameterValue value in Vars)
            {
                node.AppendChild(XmlNodeActionHelp.WriteNodeForClass("Item", value, doc));
            }
            return node;
        }


        protected override string getPrintText()
        {
            // A non-empty HandledDrawText replaces the computed parts entirely.
            if (!string.IsNullOrEmpty(HandledDrawText))
            {
                return HandledDrawText;
            }
            StringBuilder sb = new System.Text.StringBuilder();
            foreach (CellParameterValue value in Vars)
            {
                sb.Append(value.getValue(this));
            }
            // Some parts apply their own StringFormat, and the cell format then wraps the joined
            // result: a text part "Total " plus a report variable 5 with "{0}%", under cell format
            // "({0})", gives "(Total 5%)".
            return string.Format(_StringFormat, sb.ToString());
        }

        [System.ComponentModel.ReadOnly(true)]
        public override string Text
        {
            get
            {
                StringBuilder sb = new System.Text.StringBuilder();
                foreach (CellParameterValue value in Vars)
                {
                    sb.Append(value.ToString());
                }
                return string.Format(_StringFormat, sb.ToString());
            }
            set
            {
                // The assigned value is dropped; the text is always derived from Vars.
                base.Text = "";
            }
        }
    }


    public class SelectCellValueEditor : System.Drawing.Design.UITypeEditor
    {

        public SelectCellValueEditor()
            : base()
        {
        }

        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand)]
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand)]
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
            // Opens the dialog for the cell being edited, passing null when the instance is not a
            // VariableCell.
            frmCellValueEditor frm = new frmCellValueEditor(context.Instance as VariableCell);
            edSvc.ShowDialog(frm);
            frm.Dispose();
            // Returns the incoming value unchanged.
            return value;
        }
    }
}
