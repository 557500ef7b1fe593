/*
 * Record of a complex position on one account and instrument, with an underlying symbol and closed
 * state.
 */
namespace TradeDiary.Database.Extensibility.Model
{
	public interface IComplexPosition : IEntityBase
	{
		long AccountID { get; set; }

		bool Closed { get; set; }

		long InstrumentID { get; set; }

		string UnderlyingSymbol { get; set; }
	}
}
