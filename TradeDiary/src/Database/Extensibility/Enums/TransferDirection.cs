/*
 * Transfer side, used as IHandledTransfer.Dir; In is 0 and the default.
 */
namespace TradeDiary.Database.Extensibility.Enums
{
    public enum TransferDirection
    {
        In = 0,
        Out = 1        
    }
}
