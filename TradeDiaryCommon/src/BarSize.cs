/*
 * Enumerates bar time spans for price history, from daily bars down to snapshot and real-time
 * data.
 */
namespace TradeDiary.Common
{
    public enum BarSize
    {
        Daily = 0,
        Hourly = 1,
        ThirdtyMinutes = 2,
        FifteenMinutes = 3,
        FiveMinutes = 4,
        OneMinute = 5,
        Snapshot = 6,
        RealTime = 7,
    }
}
