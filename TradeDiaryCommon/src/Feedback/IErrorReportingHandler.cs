/*
 * Declares a sink that sends an error report built from three text parts.
 */
namespace TradeDiary.Common.Feedback
{
    public interface IErrorReportingHandler
    {
        void SendReport(string problem, string environment, string other);
    }
}
