/*
 * Five view kinds numbered by declaration order, View01 at 0.
 */
namespace Dialogs
{
    internal enum ViewKind
    {
        View01,
        View02,
        View03,
        View04,
        View05
    }
}
