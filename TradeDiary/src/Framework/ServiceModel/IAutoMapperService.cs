/*
 * Declares object mapping between types, either for one object or over a sequence. Initialize
 * hands over ten database services in one call: trade, position, cash transaction, tag, document,
 * order, equity, secure data, position-string and price history.
 */
namespace TradeDiary.Framework.ServiceModel
{
    using System.Collections.Generic;
    using Autofac;
    using DbServices;
    using TradeDiary.Database.Extensibility.Services;

    public interface IAutoMapperService
    {
        TTarget Map<TSource, TTarget>(TSource source);
        IEnumerable<TTarget> MapEnumerable<TSource, TTarget>(IEnumerable<TSource> source);
        void Initialize(ITradeDatabaseService tradeDatabaseService, IPositionDatabaseService positionDatabaseService, ICashTransactionDatabaseService cashTransactionDatabaseService, ITagDatabaseService tagDatabaseService, IDocumentDatabaseService documentDatabaseService, IOrderDatabaseService orderDatabaseService, IEquityDatabaseService equityDatabaseService, ISecureDataDatabaseService secureDataDatabaseService, IPositionXStringDatabaseService positionXStringDatabaseService, IPriceHistoryDatabaseService priceHistoryDatabaseService);
    }
}
