/*
 * Stores documents attached to trades or split positions. Create takes both nullable owner IDs and
 * a type, while CreateByTradeID and CreateBySplitPositionID take a single owner; reads filter by
 * owner or by DocumentType.
 */
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Framework.DbServices
{
    public interface IDocumentDatabaseService
	{
		IDocument Create(byte[] content, long? tradeID, long? splitPositionID, DocumentType type);

		IDocument CreateByTradeID(byte[] content, long tradeID);

		IDocument CreateBySplitPositionID(byte[] content, long splitPositionID);

		IEnumerable<IDocument> GetAll();

		IEnumerable<IDocument> GetByTradeID(long tradeID);

		IEnumerable<IDocument> GetBySplitPositionID(long splitPositionID);

		IEnumerable<IDocument> GetByType(DocumentType type);

		void Update(IDocument document);

		IDocument Load(long id);
    }
}
