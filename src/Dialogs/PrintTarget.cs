/*
 * Three print targets, implicitly numbered Target01 at 0 to Target03 at 2.
 */
namespace Dialogs
{
    internal enum PrintTarget
    {
        Target01,
        Target02,
        Target03
    }
}
