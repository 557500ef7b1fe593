/*
 * Links one trade to a split position with a share amount.
 */
namespace TradeDiary.ObjectModel
{
    using TradeDiary.Database.Extensibility.Model;

    public interface ISplitPTrade : IEntityBase
    {
        long SplitPositionID { get; set; }
        long TradeID { get; set; }
        decimal Shares { get; set; }
    }
}
