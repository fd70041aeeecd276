/*
 * Four display modes, implicitly numbered Display01 at 0 to Display04 at 3.
 */
namespace Dialogs
{
    internal enum DisplayMode
    {
        Display01,
        Display02,
        Display03,
        Display04
    }
}
