/*
 * Fourteen stages numbered by declaration order, Step01 at 0 through Step14 at 13.
 */
namespace Dialogs
{
    internal enum ProcessStage
    {
        Step01,
        Step02,
        Step03,
        Step04,
        Step05,
        Step06,
        Step07,
        Step08,
        Step09,
        Step10,
        Step11,
        Step12,
        Step13,
        Step14
    }
}
