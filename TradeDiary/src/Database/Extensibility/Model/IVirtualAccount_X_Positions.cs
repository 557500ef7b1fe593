/*
 * Share of an open trade assigned to an account; only Percentage is writable.
 */
namespace TradeDiary.Database.Extensibility.Model
{
    public interface IVirtualAccount_X_Positions
    {
        long ID { get; }

        long AccountID { get; }

        long OpenTradeID { get; }

        decimal Percentage { get; set; }
    }
}
