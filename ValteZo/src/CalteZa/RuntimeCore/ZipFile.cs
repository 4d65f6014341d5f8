/*
 * Compresses and decompresses whole byte arrays with GZip, entirely in memory.
 */
using System.IO;
using System.IO.Compression;

namespace CalteZa.RuntimeCore
{
    /// <summary>
    /// 字节数组的压缩与解压（GZip）。
    /// </summary>
    public static class ZipFile
    {
        public static byte[] CompressBytes(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                {
                    zip.Write(data, 0, data.Length);
                }
                // The array is read only after the inner using has disposed the GZipStream, which
                // writes the final block and trailer. Reading earlier would give truncated output.
                // ToArray still works on the closed MemoryStream.
                return ms.ToArray();
            }
        }

        public static byte[] DecompressBytes(byte[] data)
        {
            // The input must be complete GZip data. The whole decompressed result is held in
            // memory.
            using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                zip.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
