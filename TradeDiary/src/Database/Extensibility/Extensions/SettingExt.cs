using System.IO;
using System.Text;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Utils;

namespace TradeDiary.Database.Extensibility.Extensions
{
    public class SettingExt : ISetting
    {
        public SettingExt(long id)
        {
            this.ID = id;
        }

        public string Name { get; set; }

        public byte[] Value { get; set; }

        public long ID { get; private set; }

        /// <summary>
        /// ASCII turns every non-ASCII character into a question mark, so such text does not
        /// survive a round trip. The getter gives null when Value is null.
        /// </summary>
        public string ValueAsAsciiString
        {
            get
            {
                return this.Value != null ? Encoding.ASCII.GetString(this.Value) : null;
            }
            set
            {
                this.Value = Encoding.ASCII.GetBytes(value);
            }
        }

        public Stream ValueAsStream
        {
            get
            {
                // Each read returns a new stream over the stored bytes, which the caller must
                // dispose; null when Value is null, as the string getter does.
                return this.Value != null ? new MemoryStream(Value) : null;
            }
            // Copies from the stream's current position to its end, so the caller must position it
            // first; the stream passed in is not disposed.
            set
            {
                var ms = new MemoryStream();
                Utils.Tools.CopyStream(value, ms);
                this.Value = ms.ToArray();
            }
        }
    }
}
