/*
 * Finds the report behind the edited object by walking from its type to the owning grid or
 * printer. It then fills a borderless list with that report's variables, blocks in the drop-down
 * until a click closes it, and copies the chosen caption onto the object before returning the key.
 * Every missing piece (context, provider, edited object, report, editor service or selection)
 * returns the incoming value unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ValteZo.Print.VelraRen
{
    /// <summary>
    /// Property editor for VarName: drops down the report variables of the edited cell's report
    /// (ReportVariableName) and returns the chosen key. The cell's text takes the variable's
    /// caption so the designer shows which variable it prints.
    /// </summary>
    public class SelectReportVarEditor : UITypeEditor
    {
        /// <summary>
        /// Kept in a field so the list's Click handler can close the drop-down; it is fetched again
        /// on each EditValue call.
        /// </summary>
        private IWindowsFormsEditorService edSvc;

        /// <summary>
        /// Drop-down style makes the property grid show an arrow button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // With nothing to resolve a report from, the property keeps its current value.
            if (context == null || provider == null || context.Instance == null)
            {
                return value;
            }
            // This is null for any type getReportAction does not recognise, which ends the edit
            // below.
            IBestReportAction action = getReportAction(context.Instance);
            edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (action == null || edSvc == null)
            {
                return value;
            }

            ListBox lst = new ListBox();
            lst.BorderStyle = BorderStyle.None;
            // Each item carries the key in its object array and shows the variable's caption;
            // key.Equals(value) matches only a string with the same characters, so a null or
            // non-string value preselects nothing.
            foreach (string key in action.ReportVariableName.Keys)
            {
                int i = lst.Items.Add(new ObjectTag(new object[] { key }, action.ReportVariableName[key]));
                if (key.Equals(value))
                {
                    lst.SelectedIndex = i;
                }
            }
            // The list shows at most 12 rows plus a 4-pixel margin, and never less than 20 pixels:
            // with ItemHeight 12, three variables give 40, thirty give 148, and none give 20.
            lst.Height = Math.Max(lst.ItemHeight * Math.Min(lst.Items.Count, 12) + 4, 20);
            // DropDownControl returns only once the drop-down closes, so a single click both picks
            // an item and ends the edit.
            lst.Click += delegate { edSvc.CloseDropDown(); };
            edSvc.DropDownControl(lst);

            // Closing the drop-down without a selection leaves both the value and the caption as
            // they were.
            ObjectTag tag = lst.SelectedItem as ObjectTag;
            if (tag == null)
            {
                return value;
            }
            // The caption is written before the key is returned.
            setCaption(context.Instance, tag.Text);
            return tag.Object[0];
        }

        /// <summary>
        /// Checks the two cell-like types of this namespace and the two of TempletePrint in turn,
        /// each reaching the report action through its owner.
        /// </summary>
        private static IBestReportAction getReportAction(object instance)
        {
            if (instance is Cell)
            {
                return ((Cell)instance).ownGrid.BestReportAction;
            }
            if (instance is CellParameterValue)
            {
                return ((CellParameterValue)instance).ownCell.ownGrid.BestReportAction;
            }
            if (instance is TempletePrint.ShapeBase)
            {
                return ((TempletePrint.ShapeBase)instance).OwnerPrinter.BestReportAction;
            }
            if (instance is TempletePrint.CellParameterValue)
            {
                return ((TempletePrint.CellParameterValue)instance).ownCell.OwnerPrinter.BestReportAction;
            }
            return null;
        }

        /// <summary>
        /// Only these four types take the caption; any other edited object keeps its text.
        /// </summary>
        private static void setCaption(object instance, string caption)
        {
            if (instance is Cell)
            {
                ((Cell)instance).Text = caption;
            }
            else if (instance is CellReportVar)
            {
                ((CellReportVar)instance).Text = caption;
            }
            else if (instance is TempletePrint.cell)
            {
                ((TempletePrint.cell)instance).Text = caption;
            }
            else if (instance is TempletePrint.CellReportVar)
            {
                ((TempletePrint.CellReportVar)instance).Text = caption;
            }
        }
    }
}
