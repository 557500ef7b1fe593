/*
 * Groups status messages into import, framework or trading ones.
 */
namespace TradeDiary.Common.Feedback
{
    public enum MessageCategory
    {
        Import = 0,
        Framework = 1,
        Trading = 2
    }
}
