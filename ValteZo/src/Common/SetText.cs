/*
 * Delegate type for a callback that receives a string.
 */
namespace ValteZo.Common
{
    public delegate void SetText(string text);
}
