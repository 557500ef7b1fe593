namespace TradeDiary.Common
{
    /// <summary>
    /// Representation of the different sreadtype, name should be self explanity
    /// </summary>
    public enum SpreadType
    {
        /// <summary>
        /// Numeric values may be stored; append new types instead of renumbering.
        /// </summary>
        None = 0,
        BearCallSpread = 1,
        BearPutSpread = 2,
        DiagonalBearPutSpread = 3,
        BullCallSpread = 4,
        DiagonalBullCallSpread = 5,
        BullPutSpread = 6,
        LongStraddle = 7,
        LongStrangle = 8,
        LongCallButterFly = 9,
        Collar = 10,
        LongPutButterFly = 11,
        IronCondor = 12,
        CalendarSpread = 13,
        HorizontalBullCallSpread = 14,
        HorizontalBearCallSpread = 15,
        HorizontalBullPutSpread = 16,
        HorizontalBearPutSpread = 17,
        DiagonalBearCallSpread = 18,
        DiagonalBullPutSpread = 19,
        CoveredCall = 20,
        ShortStraddle = 21,
        ShortStrangle = 22,
        LongPutCondor = 23,
        LongCallCondor = 24,
        ReverseIronCondor = 25,
        BoxSpread = 26,
        /// <summary>
        /// Values from 100 up are not option spread shapes but set from trade links.
        /// </summary>
        Custom = 100,
        FuturesRollover = 101,//set if a trade has the futremRollover ID not null
        Hedge = 102,//set if a trade has the IntraDayHedgeID not null
    }

}
