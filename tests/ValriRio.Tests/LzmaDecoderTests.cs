using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace ValriRio.Tests
{
    public class LzmaDecoderTests
    {
        [Fact]
        public void DecodesStreamFromXz()
        {
            byte[] original = Text();
            Assert.Equal(original, Decode(Compress(original), null));
        }

        [Fact]
        public void DistanceBeyondTheDictionaryIsCorruptInput()
        {
            Assert.Throws<InvalidDataException>(() => Decode(Compress(Text()), 1u));
        }

        /// <summary>
        /// Repeated phrases with varying gaps give literals, matches and reps.
        /// </summary>
        private static byte[] Text()
        {
            string[] words = { "alpha ", "beta ", "gamma ", "delta ", "the quick brown fox ", "jumps over " };
            var text = new StringBuilder();
            for (int i = 0; i < 80; i++)
            {
                text.Append(words[(i * 7 + i / 5) % words.Length]).Append(i % 9 == 0 ? i.ToString() : "");
            }
            return Encoding.ASCII.GetBytes(text.ToString());
        }

        private static byte[] Compress(byte[] original)
        {
            var start = new ProcessStartInfo("xz", "--format=lzma --stdout")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process xz = Process.Start(start))
            {
                var packed = new MemoryStream();
                var reading = xz.StandardOutput.BaseStream.CopyToAsync(packed);
                xz.StandardInput.BaseStream.Write(original, 0, original.Length);
                xz.StandardInput.Close();
                reading.Wait();
                xz.WaitForExit();
                Assert.Equal(0, xz.ExitCode);
                return packed.ToArray();
            }
        }

        /// <summary>
        /// Reads the 13-byte header (properties, dictionary size, unpacked size -1: the end marker
        /// stops it) and decodes the rest, with the header's dictionary size unless one is given.
        /// </summary>
        private static byte[] Decode(byte[] packed, uint? dictSize)
        {
            int properties = packed[0];
            Assert.Equal(-1L, BitConverter.ToInt64(packed, 5));
            var decoder = new Compressor.BlockProcessor();
            decoder.SetLiteralProperties(properties / 9 % 5, properties % 9);
            decoder.SetPosBits(properties / 45);
            decoder.SetDictSize(dictSize ?? BitConverter.ToUInt32(packed, 1));
            var output = new MemoryStream();
            decoder.ProcessStreams(new MemoryStream(packed, 13, packed.Length - 13), output, -1, -1);
            return output.ToArray();
        }
    }
}
