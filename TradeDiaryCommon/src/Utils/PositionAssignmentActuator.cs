/*
 * Scope guard over a shared manual-reset event: it clears the event on construction and sets it on
 * Dispose, so threads waiting on it block while the using block runs. There is no counter, so when
 * guards are nested the inner Dispose already signals the event.
 */
using System;
using System.Threading;

namespace TradeDiary.Common.Utils
{
    public class PositionAssignmentActuator : IDisposable
    {
        private readonly ManualResetEvent _PositionBlock;
        public PositionAssignmentActuator(ManualResetEvent positionBlock)
        {
            _PositionBlock = positionBlock;
            _PositionBlock.Reset();
        }
        public void Dispose()
        {
            _PositionBlock.Set();
        }
    }
}
