/*
 * Declares storage for trading plans and their ordered line definitions. It also stores the link
 * between an opening trade and a plan, and between that trade and individual line definitions.
 */
namespace TradeDiary.Framework.DbServices
{
    using TradeDiary.Database.Extensibility.Model;

    public interface ITradingPlanDatabaseService
    {
        void RemoveConnection(long openTradeID, long lineDefinitionID);
        void SetConnection(long openTradeID, long lineDefinitionID);
        void DeleteByOpenTradeID(long openTradeID);
        /// <summary>
        /// Plans and lines are tied to a position through its opening trade ID, not through a
        /// position ID.
        /// </summary>
        void SetTradingPlanToPosition(long tradingPlanID, long openTradeID);
        ITradingPlanLineDefinition AssignTradingPlanLine(long planID, string description, int completeness, int orderID);
        ITradingPlan Create(string name, string description);
        void DeleteTradingPlan(ITradingPlan plan);
        void DeleteTradingPlanLineDefinition(ITradingPlanLineDefinition entity);
        ITradingPlan Ensure(string name, string description);
        ITradingPlan[] GetAll();
        ITradingPlan Load(long id);
        void Update(ITradingPlan plan);
        void Update(ITradingPlanLineDefinition tradingPlanLine);
        /// <summary>
        /// Pairs with the orderID parameter of AssignTradingPlanLine.
        /// </summary>
        int GetHighestOrderID(long tradingPlanID);
        ITradingPlanLine[] GetTradingPlanLinesByOpenTradeID(long openTradeID);
        ITradingPlan GeTradingPlanByOpenTradeId(long id);
    }
}
