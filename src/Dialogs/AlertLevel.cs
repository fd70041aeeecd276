/*
 * Three alert levels, implicitly numbered Level01 at 0 to Level03 at 2.
 */
namespace Dialogs
{
    internal enum AlertLevel
    {
        Level01,
        Level02,
        Level03
    }
}
