using System.IO;

namespace TradeDiary.Database.Extensibility.Utils
{
    public static class Tools
    {
        const int BUFFER_SIZE = 32768;

        /// <summary>
        /// Copies one stream to another.
        /// </summary>
        /// <param name="input">Input stream from which data is being read.</param>
        /// <param name="output">Output stream to which data is being written.</param>
        public static void CopyStream(Stream input, Stream output)
        {
            // Expensive to read one byte at a time, so allocate a buffer.
            var buffer = new byte[BUFFER_SIZE];

            // Stops only when Read returns zero or less, which marks the end of the input; a short
            // read is written out and the loop goes on.
            while (true)
            {
                int read = input.Read(buffer, 0, buffer.Length);
                if (read <= 0)
                    return;
                output.Write(buffer, 0, read);
            }
        }
    }
}
