/*
 * A tag-to-trade link that exposes only the two IDs, both read-only.
 */
namespace TradeDiary.ObjectModel
{
    using TradeDiary.Database.Extensibility.Model;
    
    public interface ITag_X_Trade
    {
        long TagID { get; }
        
        long TradeID { get; }
    }
}
