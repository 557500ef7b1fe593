/*
 * Special-case kind; None is 0, so an unset value means no special handling.
 */
namespace TradeDiary.Database.Extensibility.Enums
{
    public enum Special
    {
        None = 0,
        FuturesRollover = 1,
        OptionSpread = 2,
        NoComplexAssign = 3,
        SplitPosition = 4,
        PairTrade = 5
    }
}
