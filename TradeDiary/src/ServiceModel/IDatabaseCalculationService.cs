/*
 * Coordinates database calculations through scopes returned as IDisposable, an availability check
 * that blocks by default, and a timed wait for completion.
 */
namespace TradeDiary.ServiceModel
{
    using System;
    using Autofac;

    public interface IDatabaseCalculationService
    {
        IDisposable PositionAssignmentStart();
        bool CheckAvailability(bool block = true);
        IDisposable StartCalculation();
        bool WaitForCalculationsHaveFinished(int timeout);
    }
}
