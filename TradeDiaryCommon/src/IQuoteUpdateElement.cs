namespace TradeDiary.Common
{
    /// <summary>
    /// Contains a last updated information on a instrument, this 
    /// updates can be for example form IQuoteProvider plugin
    /// </summary>
    public interface IQuoteUpdateElement : ILastPrice
    {
        /// <summary>
        /// Quote fields are nullable because an update may carry only some of them.
        /// </summary>
        long InstrumentID { get; set; }
        decimal? Bid { get; set; }
        decimal? Ask { get; set; }
        decimal? Volume { get; set; }
    }
}
