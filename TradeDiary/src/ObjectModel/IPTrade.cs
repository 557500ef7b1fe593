namespace TradeDiary.ObjectModel
{
    using TradeDiary.Database.Extensibility.Model;

    /// <summary>
    /// Link row assigning part of a trade to a position.
    /// </summary>
    public interface IPTrade : IEntityBase
    {
        /// <summary>
        /// Gets or sets the trade ID
        /// </summary>
        long TradeID { get; set; }

        /// <summary>
        /// Gets or sets the position ID
        /// </summary>
        long PositionID { get; set; }
            
        /// <summary>
        /// Gets or sets the shares
        /// </summary>
        decimal Shares { get; set; }
    }
}
