/*
 * Seven formats, implicitly numbered Format01 at 0 through Format07 at 6.
 */
namespace Dialogs
{
    internal enum ExportFormat
    {
        Format01,
        Format02,
        Format03,
        Format04,
        Format05,
        Format06,
        Format07
    }
}
