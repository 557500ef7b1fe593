/*
 * Contract for one cash movement on an account, with a currency, exchange rate and type,
 * optionally bound to an open trade or split position through nullable IDs.
 */
using System;

namespace TradeDiary.Database.Extensibility.Model
{
	using TradeDiary.Common;

	public interface ICashTransaction : IEntityBase
	{
		long AccountID { get; set; }

		long? BindOpenTradeID { get; set; }

		long? BindSplitPositionID { get; set; }

		DateTime Date { get; set; }

		string Description { get; set; }

		decimal ExchangeRate { get; set; }

		string ISOCurrencySymbol { get; set; }

		bool Temporary { get; set; }

		string TransactionID { get; set; }

		CashTransactionType Type { get; set; }

		decimal Value { get; set; }

		DateTime? ReportDate { get; set; }
	}
}
