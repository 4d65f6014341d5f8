/*
 * Holds one button's key and its disabled, visible and permission flags; its text form is the
 * key's enum name.
 */
using ValteZo.Enums;

namespace ValteZo.Common
{
    public class ButtonStatus
    {
        public ButtonName key { get; set; }
        public bool disabled { get; set; }
        public bool visible { get; set; }
        public bool permission { get; set; }
        public override string ToString()
        {
            return key.ToString();
        }
    }
}
