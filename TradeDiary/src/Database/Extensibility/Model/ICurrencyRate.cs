/*
 * Per-account rate for one currency on one date, read through ICurrencyRateDatabaseService.
 */
using System;

namespace TradeDiary.Database.Extensibility.Model
{
	public interface ICurrencyRate : IEntityBase
	{
		long AccountID { get; set; }

		DateTime Date { get; set; }

		string ISOCurrencySymbol { get; set; }

		decimal Value { get; set; }
	}
}
