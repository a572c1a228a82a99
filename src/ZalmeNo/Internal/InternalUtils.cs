/*
 * Byte helpers: gzip compression of whole arrays and back, and a transaction id that is replaced
 * by a new random GUID's 16 bytes when null or empty.
 */
using System;
using System.IO;
using System.IO.Compression;
using Google.Protobuf;

namespace ZalmeNo.Internal
{
    public static class InternalUtils
    {
        public static byte[] Compress(byte[] data)
        {
            using (var ms = new MemoryStream())
            {
                using (var gzip = new GZipStream(ms, CompressionMode.Compress))
                {
                    // The gzip stream is closed before ToArray so its last block and trailer reach
                    // the buffer.
                    gzip.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }

        public static byte[] Decompress(byte[] data)
        {
            using (var gzip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var ms = new MemoryStream())
            {
                gzip.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public static ByteString CheckAndGetTrx(ByteString trx)
        {
            return trx == null || trx.IsEmpty ? ByteString.CopyFrom(Guid.NewGuid().ToByteArray()) : trx;
        }
    }
}
