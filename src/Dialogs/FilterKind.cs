/*
 * Five filter kinds, implicitly numbered Filter01 at 0 through Filter05 at 4.
 */
namespace Dialogs
{
    internal enum FilterKind
    {
        Filter01,
        Filter02,
        Filter03,
        Filter04,
        Filter05
    }
}
