/*
 * Exposes a single percentage, returned by IAccountDatabaseService.GetQuantityModifier for an
 * account and open trade.
 */
using TradeDiary.Database.Extensibility.Enums;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface IQuantityModifier
    {
        decimal Percentage { get; }
    }
}
