/*
 * Forex position sorting choice, passed to account creation as assigningMethod.
 */
namespace TradeDiary.Database.Extensibility.Enums
{
    public enum ForexPositionSortingMethod
    {
        FX = 0,
        Regular = 1,
    }
}
