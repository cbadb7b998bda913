using System.IO;
using System.IO.Compression;

namespace CALTARIX.Funcoes
{
  public class GZip
  {
    /// <summary>
    /// Reads in 4096-byte chunks until Read returns 0. The whole output is held in memory, and
    /// input that is not GZip makes GZipStream throw.
    /// </summary>
    public static byte[] Decompress(byte[] gzip)
    {
      // Create a GZIP stream with decompression mode.
      // ... Then create a buffer and write into while reading from the GZIP stream.
      using (GZipStream stream = new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress))
      {
        const int size = 4096;
        byte[] buffer = new byte[size];
        using (MemoryStream memory = new MemoryStream())
        {
          int count = 0;
          do
          {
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
