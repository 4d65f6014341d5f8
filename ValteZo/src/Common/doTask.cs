/*
 * Delegate type for a callback with no arguments and no result.
 */
namespace ValteZo.Common
{
    public delegate void doTask();
}
