using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace PelvoZa.libSvCommonUtilities
{
    public static class CompressionManager
    {
        // ReSharper disable InconsistentNaming

        /// <summary>
        /// Compress string using ICSharpCode.SharpZipLib
        /// </summary>
        /// <param name="strInput"></param>
        /// <remarks>rev 10-07-10</remarks>
        public static byte[] Compress(string strInput)
        {
            // The catch only rethrows, so callers see the original exception.
            try
            {
                var encoding = new UTF8Encoding();

                // The byte count and both string copies are never read.
                var intBytes = encoding.GetByteCount(strInput);
                var intBytesStr = intBytes.ToString();

                // Convert to byte data and add as part of the request
                var raw = Encoding.UTF8.GetBytes(strInput);

                var memStreamCompressed = new MemoryStream();
                // Compress the data
                var deflater = new Deflater(Deflater.BEST_COMPRESSION, false);
                Stream stmCompressed = new DeflaterOutputStream(memStreamCompressed, deflater);

                stmCompressed.Write(raw, 0, raw.Length);
                // Close flushes the final deflate block and the trailer; reading the array before
                // this yields truncated data. It also closes the memory stream, which ToArray
                // still allows.
                stmCompressed.Close();

                var compressedBytes = memStreamCompressed.ToArray();
                var compressedBytesStr = compressedBytes.Length.ToString();

                return compressedBytes;
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Compress string data to byte array using ICSharpCode.SharpZipLib
        /// </summary>
        /// <param name="bytData"></param>
        /// <remarks>rev 10-07-10</remarks>
        public static byte[] Compress(byte[] bytData)
        {
            // A null array throws on Length; an empty array still yields a valid header and
            // trailer.
            try
            {
                var encoding = new UTF8Encoding();

                // Convert to byte data and add as part of the request
                var memStreamCompressed = new MemoryStream();

                // Compress the data
                var deflater = new Deflater(Deflater.BEST_COMPRESSION, false);
                Stream stmCompressed = new DeflaterOutputStream(memStreamCompressed, deflater);

                stmCompressed.Write(bytData, 0, bytData.Length);
                stmCompressed.Close();

                var compressedBytes = memStreamCompressed.ToArray();

                return compressedBytes;
            }
            catch (Exception ex)
            { 
                var rd = ex.ToString(); 
                throw;
            }
        }

        /// <summary>
        /// Inflates zlib data from either Compress overload and decodes it as UTF-8; a null input
        /// throws before the try block.
        /// </summary>
        public static string Decompress(byte[] bytInput)
        {
            // Create our memory stream and pass it the compressed data
            var memStreamCompressed = new MemoryStream(bytInput, 0, bytInput.Length);

            byte[] bytDecompressed = null;

            var result = string.Empty;
            // This buffer is never used; ReadFullStream uses its own.
            var data = new byte[4096];

            Stream stmCompressed = new InflaterInputStream(memStreamCompressed);

            try
            {
                // Read the stream to the end and save it in the result array
                bytDecompressed = ReadFullStream(stmCompressed);
                stmCompressed.Close();

                // Bytes that are not valid UTF-8 are decoded with replacement characters rather
                // than throwing.
                result = Encoding.UTF8.GetString(bytDecompressed, 0, bytDecompressed.Length);

                return result;
            }
            catch (Exception ex)
            {
                var rd = ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// Same as Decompress but returns the raw bytes, for the byte-array Compress overload.
        /// </summary>
        public static byte[] DecompressToByteArray(byte[] bytInput)
        {
            // Create our memory stream and pass it the compressed data
            var memStreamCompressed = new MemoryStream(bytInput, 0, bytInput.Length);

            byte[] bytDecompressed = null;

            var data = new byte[4096];

            Stream stmCompressed = new InflaterInputStream(memStreamCompressed);

            try
            {
                // Read the stream to the end and save it in the result array
                bytDecompressed = ReadFullStream(stmCompressed);
                stmCompressed.Close();

                return bytDecompressed;
            }
            catch (Exception ex)
            {
                var rd = ex.ToString();
                throw;
            }
        }

        // ReSharper restore InconsistentNaming

        /// <summary>
        /// Helper method for Silverlight 4, Stream has no ReadToEnd method
        /// </summary>
        /// <param name="stream"></param>
        public static byte[] ReadFullStream(Stream stream)
        {
            // Reads in 32 KB chunks until Read returns zero; the caller keeps ownership of the
            // stream and must close it.
            var buffer = new byte[32768];

            using (var ms = new MemoryStream())
            {
                while (true)
                {
                    var read = stream.Read(buffer, 0, buffer.Length);

                    if (read <= 0)
                    {
                        return ms.ToArray();
                    }

                    ms.Write(buffer, 0, read);
                }
            }
        }
    }
}
