/*
 * Two sort directions, Ascending at 0 and Descending at 1.
 */
namespace Dialogs
{
    internal enum SortOrder
    {
        Ascending,
        Descending
    }
}
