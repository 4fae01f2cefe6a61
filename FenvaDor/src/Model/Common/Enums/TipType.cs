/*
 * Tip kinds; None is set to -1, so Amount is 0 and Percentage 1, and an unset TipType field
 * therefore holds Amount, not None.
 */
namespace FenvaDor.Model.Common.Enums
{
    public enum TipType
    {
        None = -1,
        Amount,
        Percentage
    }
}
