/*
 * Lot-matching order for profit: first-in-first-out or last-in-first-out.
 */
namespace TradeDiary.Database.Extensibility.Enums
{
    public enum ProfitCalculationMethod
    {
        Fifo = 0,
        Lifo = 1
    }
}
