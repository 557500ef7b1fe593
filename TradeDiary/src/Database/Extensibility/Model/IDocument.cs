/*
 * Binary attachment linked to a trade or a split position through nullable IDs; creation time,
 * modification time and type are read-only.
 */
using System;
using TradeDiary.Database.Extensibility.Enums;

namespace TradeDiary.Database.Extensibility.Model
{
	public interface IDocument : IEntityBase
	{
		byte[] Content { get; set; }

		DateTime CreatedOn { get; }

		DateTime? ModifiedOn { get; }

		long? SplitPositionID { get; set; }

		long? TradeID { get; set; }

		DocumentType Type { get; }
	}
}
