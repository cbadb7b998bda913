namespace CALTARIX.Std.Funcoes;

using System;
using System.IO;
using System.IO.Compression;

public class GZip
{
    /// <summary>
    /// Metodo responsavel por descompactar dados binarios compactados por gzip
    /// </summary>
    /// <param name="gzip">Array de Bytes de dados binarios compactados por gzip</param>
    /// <returns>Dados descompactados</returns>
    public static byte[] Decompress(byte[] gzip)
    {
        // Null input throws, and data that is not gzip throws while reading.
        using (GZipStream stream = new GZipStream(new System.IO.MemoryStream(gzip), CompressionMode.Decompress))
        {
            const int size = 4096;
            byte[] buffer = new byte[size];
            using (MemoryStream memory = new MemoryStream())
            {
                int count = 0;
                do
                {
                    // Read returns zero only at the end of the stream. A smaller positive count
                    // still means more may follow.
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
