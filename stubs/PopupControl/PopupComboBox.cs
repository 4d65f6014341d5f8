// Stands in for the PopupComboBox class of the PopupControl library ("Simple pop-up control" by
// Lukasz Swiatkowski, CodeProject, LGPL), which no package registry serves. Only the members
// that ValteZo's TreeComBoBox uses are here: a ComboBox whose drop-down is a Popup hosting
// DropDownControl instead of the list of items.
using System;
using System.Windows.Forms;

namespace PopupControl
{
    public class PopupComboBox : ComboBox
    {
        protected Popup dropDown;
        private Control dropDownControl;

        public PopupComboBox()
        {
        }

        /// <summary>
        /// The control shown in the drop-down; setting it creates the popup.
        /// </summary>
        public Control DropDownControl
        {
            get { return dropDownControl; }
            set
            {
                if (dropDownControl == value)
                {
                    return;
                }
                dropDownControl = value;
                if (dropDown != null)
                {
                    dropDown.Dispose();
                }
                dropDown = new Popup(value);
            }
        }

        public void ShowDropDown()
        {
            if (dropDown == null)
            {
                return;
            }
            // A click that closed the popup must not open it again at once.
            if (DateTime.Now.Subtract(dropDown.LastClosedTimeStamp).TotalMilliseconds > 500)
            {
                dropDown.Show(this);
            }
        }

        public void HideDropDown()
        {
            if (dropDown != null)
            {
                dropDown.Close();
            }
        }

        /// <summary>
        /// The combo box's own list is replaced by the popup.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.DroppedDown = false;
                ShowDropDown();
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dropDown != null)
            {
                dropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
