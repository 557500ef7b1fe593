/*
 * Enumerable set of plan line definitions that creates each new line through Add and returns the
 * new definition.
 */
using System.Collections;
using System.Collections.Generic;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface ITradingPlanLineDefinitionCollection : IEnumerable<ITradingPlanLineDefinition>
    {
        ITradingPlanLineDefinition Add(string description, int completeness, int orderID);
    }
}
