/*
 * Two-state switch with Off at 0, the enum default, and On at 1.
 */
namespace Dialogs
{
    internal enum ToggleState
    {
        Off,
        On
    }
}
