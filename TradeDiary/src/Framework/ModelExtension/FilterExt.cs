/*
 * Holds a filter's name, type and raw byte value under an ID that is fixed at construction.
 */
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Framework.ModelExtension
{
    public class FilterExt : IFilter, IEntityBase
    {
        public          FilterExt(long id)
        {
            ID = id;
        }

        public string Name
        { get; set; }

        public int Type
        { get; set; }

        public byte[] Value
        { get; set; }

        public long ID
        { get; private set; }

        /// <summary>
        /// Both persistence calls throw NotSupportedException, so this object cannot delete or
        /// update itself.
        /// </summary>
        public void Delete()
        {
            throw new System.NotSupportedException();
        }

        public void Update()
        {
            throw new System.NotSupportedException();
        }
    }
}
