/*
 * Link row joining a complex position to an open trade; both IDs are read-only.
 */
namespace TradeDiary.Database.Extensibility.Model
{
    public interface IComplexPosition_X_OpenTradeID
    {
        long ComplexPositionID { get; }

        long OpenTradeID { get; }
    }
}
