/*
 * Reads the file named by the first argument both as text and as raw bytes, compresses each with
 * CompressionManager, prints the compressed sizes, and shows that both decompress back.
 */
using System;
using System.IO;
using System.Linq;
using PelvoZa.libSvCommonUtilities;

namespace PelvoZa.libSvCommonUtilities.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // args[0] must name a readable file, and with no argument the indexing throws before
            // anything is read.
            var text = File.ReadAllText(args[0]);
            var bytes = File.ReadAllBytes(args[0]);

            var compressedText = CompressionManager.Compress(text);
            var compressedBytes = CompressionManager.Compress(bytes);

            Console.WriteLine("Text: " + text.Length + " characters, compressed to " + compressedText.Length + " bytes");
            Console.WriteLine("Bytes: " + bytes.Length + " bytes, compressed to " + compressedBytes.Length + " bytes");
            Console.WriteLine("Text back:");
            Console.WriteLine(CompressionManager.Decompress(compressedText));
            Console.WriteLine("Bytes back the same: " + CompressionManager.DecompressToByteArray(compressedBytes).SequenceEqual(bytes));
        }
    }
}
