/*
 * Counts running calculations and lets other threads wait until none remain. It uses a
 * manual-reset event that is cleared when the count leaves zero and set again when the count
 * returns to zero.
 */
using System.Threading;

namespace TradeDiary.Common.Utils
{
    public class CalculationHelper
    {
        private volatile int _Counter = 0;
        private readonly object _lock = new object();
        private readonly ManualResetEvent _CalculationBlock;

        public CalculationHelper()
        {
            this._Counter = 0;
            // Starts signalled, so WaitOne returns at once while nothing is running.
            this._CalculationBlock = new ManualResetEvent(true);
        }

        public void Increase()
        {
            // The lock keeps the zero check, the count change and the event change together, so
            // concurrent callers cannot interleave a Reset and a Set out of order.
            lock (this._lock)
            {
                if (_Counter == 0)
                {
                    _CalculationBlock.Reset();
                }
                _Counter++;
            }
        }
        public void Decrease()
        {
            lock (this._lock)
            {
                _Counter--;
                // Example: two nested Increase calls bring the count to 2. The first Decrease
                // leaves 1 and waiters stay blocked; only the second reaches 0 and releases them.
                if (_Counter == 0)
                {
                    _CalculationBlock.Set();
                }
            }
        }

        /// <summary>
        /// By default waits without limit; returns false if the timeout elapses first.
        /// </summary>
        public bool WaitOne(int timeout = Timeout.Infinite)
        {
            return _CalculationBlock.WaitOne(timeout);
        }
    }
}
