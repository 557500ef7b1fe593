/*
 * Named setting holding a byte value; it does not extend IEntityBase but declares its own ID.
 */
namespace TradeDiary.Database.Extensibility.Model
{
    public interface ISetting
    {
        long ID { get; }

        string Name { get; set; }

        byte[] Value { get; set; }
    }
}
