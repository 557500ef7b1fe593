/*
 * Extends the feedback service with requests that wait for the user's decision: resolving
 * differing account IDs, answering a question, and reviewing a list of transfers.
 */
using System.Collections.Generic;
using TradeDiary.Common.Feedback;
using TradeDiary.Common.Import;

namespace TradeDiary
{
    public interface IUIFeedbackService : IFeedbackService
    {
        AccountIDResult RequestAccountIDDiff(string currentAccountID, string statementAccountID);
        DialogResultEx RequestAnswer(string question);

        DialogResultEx RequestTransfersForm(List<ITransfer> transfer);
    }
}
