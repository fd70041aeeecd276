/*
 * Four importance grades with explicit values, Not at 0 rising to Critical at 3.
 */
namespace GarroFen.Resoucres
{
    internal enum ImportanceLevel
    {
      Not=0
      ,Medium=1
      ,High=2
      ,Critical=3
    }
}
