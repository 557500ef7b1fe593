 
namespace TradeDiary.Framework.ModelExtension
{
    /// <summary>
    /// Tag identified by ID; its text form is the name.
    /// </summary>
    public class TagExt
    {
        public                      TagExt( long id ) { ID = id; }
        /// <summary>
        /// Unique tag identifier
        /// </summary>
        public long                 ID { get; private set; }

        /// <summary>
        /// Name of tag
        /// </summary>
        public string               Name { get; set; }


        public override string      ToString()
        {
            // Returns null when no name is set.
            return Name;
        }
    }
}
