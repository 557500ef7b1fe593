/*
 * Declares the channel code uses to give the user feedback: status text with a type and an
 * optional category, progress reporting, message boxes that return the extended dialog result,
 * exception display, help lookup, the UI culture, and running work on the UI thread either without
 * waiting or synchronously with a returned value.
 */
using System;
using System.Globalization;

namespace TradeDiary.Common.Feedback
{
    public interface IFeedbackService
    {
        void AddStatusText(string message, MessageType messageType);
        void AddStatusText(string message, MessageType messageType, MessageCategory category);

        void ReportProgress(string prefix, int all, int current);

        void StartProgress();

        void EndProgress();

        void ShowMessage(string message);

        DialogResultEx ShowMessage(string message, string caption, MessageBoxButtonsEx buttons, MessageBoxIconEx icon);

        void ShowExceptionMessage(Exception ex);

        CultureInfo GetUICulture();
        void MarshallToUIThread(Action action);

        T MarhsallToUIThreadSync<T>(Func<T> func);

        void ShowHelp(string helpKey);
    }
}
