/*
 * One line of a trading plan, with a description, a Completeness value and an OrderID; the owning
 * plan ID is read-only.
 */
namespace TradeDiary.Database.Extensibility.Model
{
    public interface ITradingPlanLineDefinition : IEntityBase
    {
        int Completeness { get; set; }

        string Description { get; set; }

        int OrderID { get; set; }

        long TradingPlanID { get; }
    }
}
