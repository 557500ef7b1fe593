using System;

namespace TradeDiary.Common
{
    /// <summary>
    /// Return a snapshot of a table value
    /// </summary>
    public interface IDateValue
    {
        /// <summary>
        /// Date of the snapshot value.
        /// </summary>
        DateTime Date { get; set; }
        decimal Value { get; set; }
    }
}
