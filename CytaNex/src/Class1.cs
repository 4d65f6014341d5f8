/*
 * Declares an empty public class with no members in this namespace.
 */
namespace CytaNex
{
    public class Class1
    {
    }
}
