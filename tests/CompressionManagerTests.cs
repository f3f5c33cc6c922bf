/*
 * xUnit tests that pin down the zlib output of CompressionManager and how it fails. Results are
 * checked both against its own Decompress and DecompressToByteArray and against the framework's
 * ZLibStream, so output that round-trips only through CompressionManager and is not standard zlib
 * still fails.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using ICSharpCode.SharpZipLib;
using Xunit;

namespace PelvoZa.libSvCommonUtilities.Tests
{
    public class CompressionManagerTests
    {
        /// <summary>
        /// This is an independent reference decoder: inflating through ZLibStream proves the output
        /// is standard zlib.
        /// </summary>
        private static byte[] InflateWithZLibStream(byte[] compressed)
        {
            using (var zlib = new ZLibStream(new MemoryStream(compressed), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                zlib.CopyTo(output);
                return output.ToArray();
            }
        }

        [Fact]
        public void CompressString_GivesBestCompressionZlibThatDecompressGivesBack()
        {
            // Mixes non-ASCII letters, a surrogate-pair emoji and both CRLF and LF endings, so
            // lossy encoding or newline normalisation would break equality.
            var text = "Distrikt Süd – Ωmega\r\nzweite Zeile 🗺\nthird line";

            var compressed = CompressionManager.Compress(text);

            // 0x78 0xDA is the zlib header for a 32 KB window at the highest compression level.
            Assert.Equal(new byte[] { 0x78, 0xDA }, new[] { compressed[0], compressed[1] });
            Assert.Equal(Encoding.UTF8.GetBytes(text), InflateWithZLibStream(compressed));
            Assert.Equal(text, CompressionManager.Decompress(compressed));
        }

        [Fact]
        public void Decompress_GivesReplacementCharactersForInvalidUtf8()
        {
            var compressed = CompressionManager.Compress(new byte[] { 0x41, 0xFF, 0x42 });

            // 0xFF is never valid in UTF-8, so U+FFFD is expected between A and B rather than an
            // exception.
            Assert.Equal("A\uFFFDB", CompressionManager.Decompress(compressed));
        }

        [Fact]
        public void Decompress_ThrowsOnDataThatIsNotZlib()
        {
            var notZlib = Encoding.ASCII.GetBytes("plain text, not zlib");

            Assert.ThrowsAny<SharpZipBaseException>(() => CompressionManager.Decompress(notZlib));
            Assert.ThrowsAny<SharpZipBaseException>(() => CompressionManager.DecompressToByteArray(notZlib));
        }

        [Fact]
        public void CompressBytes_RoundTripsDataLargerThanOneReadChunk()
        {
            // 100000 random bytes barely compress, so the stream data is far larger than one read
            // chunk.
            var data = new byte[100000];
            new Random(7).NextBytes(data);

            var compressed = CompressionManager.Compress(data);

            Assert.Equal(data, InflateWithZLibStream(compressed));
            Assert.Equal(data, CompressionManager.DecompressToByteArray(compressed));
        }

        [Fact]
        public void CompressBytes_EmptyArrayGivesValidZlibThatComesBackEmpty()
        {
            var compressed = CompressionManager.Compress(new byte[0]);

            Assert.Empty(InflateWithZLibStream(compressed));
            Assert.Empty(CompressionManager.DecompressToByteArray(compressed));
        }

        [Fact]
        public void CompressBytes_ThrowsOnNull()
        {
            Assert.Throws<NullReferenceException>(() => CompressionManager.Compress((byte[])null));
        }

        [Fact]
        public void ReadFullStream_ReadsEveryChunkAndLeavesTheStreamOpen()
        {
            var data = new byte[70000];
            new Random(3).NextBytes(data);
            var stream = new MemoryStream(data);

            Assert.Equal(data, CompressionManager.ReadFullStream(stream));
            // CanRead stays true only if ReadFullStream did not dispose the caller's stream.
            Assert.True(stream.CanRead);
        }
    }
}
