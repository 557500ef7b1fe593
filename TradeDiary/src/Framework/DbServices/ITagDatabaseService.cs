namespace TradeDiary.Framework.DbServices
{
    using System.Linq;
    using Autofac;
    using TradeDiary.Database.Extensibility.Services;
    using TradeDiary.Framework.ModelExtension;
    using TradeDiary.ObjectModel;

    /// <summary>
    /// Database access for tags and for the links between tags and trades.
    /// </summary>
    public interface ITagDatabaseService
    {
        TagExt Create(string name);
        /// <summary>
        /// Returns the tag with this name, creating it when none exists yet.
        /// </summary>
        TagExt Ensure(string name);

        TagExt[] GetAll();
        TagExt[] GetByPositionID(long positionID);
        TagExt[] GetByTradeID(long tradeID);


        /// <summary>
        ///     Update a Tag entity to the Database
        /// </summary>
        /// <param name="tag"></param>
        void Update(TagExt tag);

        /// <summary>
        ///     Deletes a  Tag entity from the database
        /// </summary>
        /// <param name="tag"></param>
        void Delete(TagExt tag);

        /// <summary>
        ///     Returns the number of occurences of a specific tag
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        int Occurences(TagExt tag);


        void AddTrade(TradeExt trade, TagExt tag);
        /// <summary>
        /// Tags a trade by tag name instead of by tag entity.
        /// </summary>
        void AddTrade(TradeExt trade, string name);
        
        void RemoveTrade(TradeExt trade, TagExt tag);
        /// <summary>
        /// Removes several tags from one trade in a single call.
        /// </summary>
        void RemoveTrades(TradeExt trade, TagExt[] tags);

        /// <summary>
        /// Returns every tag-to-trade link, not only the links of one tag or trade.
        /// </summary>
        ITag_X_Trade[] GetAllTag_X_Trades();
    }
}
