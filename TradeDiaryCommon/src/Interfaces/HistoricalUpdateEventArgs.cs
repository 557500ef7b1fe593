/*
 * Event data carrying one instrument ID, which can be set only through the constructor.
 */
using System;

namespace TradeDiary.Common.Interfaces
{
    public class HistoricalUpdateEventArgs : EventArgs
    {
        public HistoricalUpdateEventArgs(long instrumentID)
        {
            InstrumentID = instrumentID;
        }

        public long InstrumentID { get; private set; }
    }
}
