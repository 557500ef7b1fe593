/*
 * Whether one plan line definition is fulfilled for a given open trade.
 */
namespace TradeDiary.Database.Extensibility.Model
{
    public interface ITradingPlanLine
    {
        bool FulFilled { get; }

        long OpenTradeID { get; }

        long TradingPlanLineDefinitionID { get; }
    }
}
