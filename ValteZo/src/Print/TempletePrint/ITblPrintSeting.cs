using System.Drawing;

namespace ValteZo.Print.TempletePrint
{
    /// <summary>
    /// Print settings the shapes draw with: the margin offset and the current drawing mode.
    /// </summary>
    public interface ITblPrintSeting
    {
        Point printMargin { get; }

        ItemDrawMode DrawMode { get; set; }
    }
}
