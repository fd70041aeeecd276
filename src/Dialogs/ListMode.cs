/*
 * Six modes numbered implicitly by declaration order, Mode01 at 0.
 */
namespace Dialogs
{
    internal enum ListMode
    {
        Mode01,
        Mode02,
        Mode03,
        Mode04,
        Mode05,
        Mode06
    }
}
