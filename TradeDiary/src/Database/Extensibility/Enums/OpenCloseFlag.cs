/*
 * Open/close marker without [Flags]; NA (0x03) equals the bitwise OR of Open and Close.
 */
namespace TradeDiary.Database.Extensibility.Enums
{
    public enum OpenCloseFlag
    {
        Open = 0x01,
        Close = 0x02,
        NA = 0x03
    }
}
