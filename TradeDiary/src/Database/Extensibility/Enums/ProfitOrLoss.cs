/*
 * Three-way outcome; Profit is 0, so it is the default value.
 */
namespace TradeDiary.Database.Extensibility.Enums
{
    public enum ProfitOrLoss
    {
        Profit = 0,
        Loss = 1,
        Flat = 2
    }
}
