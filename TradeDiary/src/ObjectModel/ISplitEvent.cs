/*
 * A split of one instrument on a date from one amount to another, with a Fired flag.
 */
namespace TradeDiary.ObjectModel
{
    using System;
    using TradeDiary.Database.Extensibility.Model;

    public interface ISplitEvent : IEntityBase
    {
        long InstrumentID { get; set; }
        DateTime Date { get; set; }
        decimal From { get; set; }
        decimal To { get; set; }
        bool Fired { get; set; }
   }
}
