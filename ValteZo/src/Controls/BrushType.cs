/*
 * Chooses between painting a panel background in one colour or as a gradient.
 */
namespace ValteZo.Controls
{
    /// <summary>
    /// GradientPanel的背景画刷：单色或渐变
    /// </summary>
    public enum BrushType
    {
        Solid,
        Gradient
    }
}
