/*
 * Three severities numbered by order: Low 0, Warning 1, Fatal 2.
 */
namespace Dialogs
{
    internal enum ErrorSeverity
    {
        Low,
        Warning,
        Fatal
    }
}
