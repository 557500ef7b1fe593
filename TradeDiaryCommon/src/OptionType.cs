/*
 * Option side, Put or Call, with NA as the zero default.
 */
namespace TradeDiary.Common
{

    public enum OptionType
    {
        NA = 0,
        Put = 1,
        Call = 2
    }
}
