namespace TradeDiary.ObjectModel
{
    using System;
    using TradeDiary.Database.Extensibility.Model;

    /// <summary>
    /// A position of one instrument in one account that is tracked across stock splits.
    /// </summary>
    public interface ISplitPosition : IEntityBase
    {
        /// <summary>
        ///     Gets or sets the ID of the Instrument
        /// </summary>
        long InstrumentID { get; set; }
        
        /// <summary>
        ///     Gets or sets the ID of the Account
        /// </summary>
        long AccountID { get; set; }

        /// <summary>
        ///     Gets or sets the StartDate of the position
        /// </summary>
        DateTime StartDate { get; set; }
            
        /// <summary>
        ///     Gets or sets the EndDate of the position
        /// </summary>
        DateTime? EndDate { get; set; }


        /// <summary>
        /// Read-only, so it is derived and cannot be set directly.
        /// </summary>
        bool IsClosed { get; }
    }
}
