/*
 * Exposes an owner's related entities as an enumerable that is fetched again on every enumeration.
 * The base class holds the owner and turns the array from GetCollection into a list enumerator.
 * The two subclasses fill GetCollection by asking the tag database service for tags by the owner's
 * ID.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TradeDiary.Framework.DbServices;
using TradeDiary.Framework.ModelExtension;

namespace TradeDiary.Framework.ModelExtensionCollections
{
    /// <summary>
    /// The base collection type.
    /// </summary>
    public abstract class EntityCollectionExt<TOwner, TEnd> : IEnumerable<TEnd>
    {
        protected readonly TOwner _Owner;

        protected abstract TEnd[] GetCollection();

        public EntityCollectionExt(TOwner owner)
        {
            this._Owner = owner;
        }

        public IEnumerator<TEnd> GetEnumerator()
        {
            // Delegates to the non-generic method. The cast succeeds because the enumerator of
            // List<TEnd> implements IEnumerator<TEnd>.
            return (IEnumerator<TEnd>)((IEnumerable)this).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // GetCollection is called on every enumeration, and a null array from it throws at
            // ToList.
            return this.GetCollection().ToList().GetEnumerator();
        }
    }

    public class PositionTagCollectionExt : EntityCollectionExt<PositionExt, TagExt>
    {
        private readonly ITagDatabaseService _TagDatabaseService;

        public PositionTagCollectionExt(PositionExt owner, ITagDatabaseService tagDatabaseService) : base(owner)
        {
            this._TagDatabaseService = tagDatabaseService;
        }

        protected override TagExt[] GetCollection()
        {
            return this._TagDatabaseService.GetByPositionID(this._Owner.ID);
        }
    }

    public class TradeTagCollectionExt : EntityCollectionExt<TradeExt, TagExt>
    {
        private readonly ITagDatabaseService _TagDatabaseService;

        public TradeTagCollectionExt(TradeExt owner, ITagDatabaseService tagDatabaseService) : base(owner)
        {
            this._TagDatabaseService = tagDatabaseService;
        }

        protected override TagExt[] GetCollection()
        {
            return this._TagDatabaseService.GetByTradeID(this._Owner.ID);
        }
    }
}
