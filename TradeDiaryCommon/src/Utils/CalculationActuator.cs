/*
 * Scope guard for CalculationHelper: the constructor increments the counter and Dispose decrements
 * it, so each using block counts as one running calculation.
 */
using System;

namespace TradeDiary.Common.Utils
{
    public class CalculationActuator : IDisposable
    {
        private readonly CalculationHelper _Helper;
        public CalculationActuator(CalculationHelper helper)
        {
            this._Helper = helper;
            helper.Increase();
        }
        public void Dispose()
        {
            _Helper.Decrease();
        }
    }
}
