/*
 * Fourteen report columns numbered implicitly, Column01 at 0 through Column14 at 13; inserting a
 * member shifts later values.
 */
namespace Dialogs
{
    internal enum ReportColumn
    {
        Column01,
        Column02,
        Column03,
        Column04,
        Column05,
        Column06,
        Column07,
        Column08,
        Column09,
        Column10,
        Column11,
        Column12,
        Column13,
        Column14
    }
}
