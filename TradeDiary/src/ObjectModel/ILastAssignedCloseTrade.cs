/*
 * Holds the last assigned closing trade for one instrument and account; the trade can be none.
 */
namespace TradeDiary.ObjectModel
{
    using TradeDiary.Database.Extensibility.Model;

    public interface ILastAssignedCloseTrade : IEntityBase
    {
        long? TradeID { get; set; }
        long InstrumentID { get; }
        long AccountID { get; }
    }
}
