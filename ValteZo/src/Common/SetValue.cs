/*
 * Delegate type for a callback that receives an int.
 */
namespace ValteZo.Common
{
    public delegate void SetValue(int value);
}
