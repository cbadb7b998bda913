using System.IO;
using System.IO.Compression;

namespace CALTARIX.Funcoes
{
    public class GZip
    {
        /// <summary>
        /// Holds the entire decompressed output in memory and returns it as one array; data that is
        /// not valid GZip throws when read.
        /// </summary>
        public static byte[] Decompress(byte[] gzip)
        {
            // Create a GZIP stream with decompression mode.
            // ... Then create a buffer and write into while reading from the GZIP stream.
            using (GZipStream stream = new GZipStream(new MemoryStream(gzip),
                CompressionMode.Decompress))
            {
                const int size = 4096;
                byte[] buffer = new byte[size];
                using (MemoryStream memory = new MemoryStream())
                {
                    int count = 0;
                    do
                    {
                        // Read can return fewer than 4096 bytes before the end, so only 0 marks
                        // the end of the stream.
                        count = stream.Read(buffer, 0, size);
                        if (count > 0)
                        {
                            memory.Write(buffer, 0, count);
                        }
                    }
                    while (count > 0);
                    return memory.ToArray();
                }
            }
        }
    }
}
