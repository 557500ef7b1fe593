/*
 * Named trading plan whose line definitions are exposed read-only through Lines; ToString is
 * redeclared here.
 */
using System.Collections.Generic;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface ITradingPlan : IEntityBase
    {
        string Description { get; set; }

        IEnumerable<ITradingPlanLineDefinition> Lines { get; }

        string Name { get; set; }

        string ToString();
    }
}
