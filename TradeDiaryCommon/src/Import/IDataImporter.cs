namespace TradeDiary.Common.Import
{
    /// <summary>
    /// Action for a position transferred into the account.
    /// </summary>
    public enum IAction
    {
        /// <summary>
        /// Ask if the user have not choose at a previous transfer
        /// </summary>
        Add,

        /// <summary>
        /// Ignore and do no action,
        /// </summary>
        DoNothing,
    }
    /// <summary>
    /// Direction of a transfer relative to the account.
    /// </summary>
    public enum InOut
    {
        In,
        Out
    }
    /// <summary>
    /// Action for a position transferred out of the account.
    /// </summary>
    public enum OAction
    {
        /// <summary>
        /// Just remove this position form the database
        /// </summary>
        RemoveFromDb,

        /// <summary>
        /// Close the current position
        /// </summary>
        CloseAtLastPrice,

        /// <summary>
        /// Do nothing, Ask if the user have not choose at a previous transfer
        /// </summary>
        DoNothing,
    }

    /// <summary>
    /// A position transfer found during import, with the actions the user selected for it.
    /// </summary>
    public interface ITransfer
    {

        /// <summary>
        /// The transaction date, time must be zero!
        /// </summary>
        System.DateTime Date { get; }

        /// <summary>
        /// If this position transfered in or out of the account
        /// </summary>
        InOut Direction { get; }


        /// <summary>
        /// see <see cref="IAction"/>
        /// </summary>
        IAction InAction { get; set; }

        /// <summary>
        /// see <see cref="OAction"/>
        /// </summary>
        OAction OutAction { get; set; }

        /// <summary>
        /// The price
        /// </summary>
        decimal Price { get; set; }

        /// <summary>
        /// The quantity
        /// </summary>
        decimal Quantity { get; }

        /// <summary>
        /// Ticker of the transferred instrument.
        /// </summary>
        string Ticker { get; }
        InstrumentType Type { get; }
        /// <summary>
        /// Identifies the transfer; a second ID is kept in TransferID2.
        /// </summary>
        string TransferID { get; }
        string TransferID2 { get; }
    }
}
