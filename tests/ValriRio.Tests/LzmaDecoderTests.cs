using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace ValriRio.Tests {
  public class LzmaDecoderTests {
    [Fact]
    public void DecodesStreamFromXz() {
      // Repeated phrases with varying gaps give literals, matches and reps.
      string[] words = { "alpha ", "beta ", "gamma ", "delta ", "the quick brown fox ", "jumps over " };
      var text = new StringBuilder();
      for (int i = 0; i < 80; i++)
        text.Append(words[(i * 7 + i / 5) % words.Length]).Append(i % 9 == 0 ? i.ToString() : "");
      byte[] original = Encoding.ASCII.GetBytes(text.ToString());

      var psi = new ProcessStartInfo("xz", "--format=lzma --stdout") {
        UseShellExecute = false,
        RedirectStandardInput = true,
        RedirectStandardOutput = true
      };
      byte[] packed;
      using (Process xz = Process.Start(psi)) {
        var outBuf = new MemoryStream();
        var reading = xz.StandardOutput.BaseStream.CopyToAsync(outBuf);
        xz.StandardInput.BaseStream.Write(original, 0, original.Length);
        xz.StandardInput.Close();
        reading.Wait();
        xz.WaitForExit();
        Assert.Equal(0, xz.ExitCode);
        packed = outBuf.ToArray();
      }

      // Header: properties byte, 4-byte dictionary size, 8-byte unpacked size (-1: end marker).
      int p = packed[0];
      int lc = p % 9, lp = p / 9 % 5, pb = p / 45;
      uint dict = BitConverter.ToUInt32(packed, 1);
      Assert.Equal(-1L, BitConverter.ToInt64(packed, 5));

      var decoder = new Compressor.BlockProcessor();
      decoder.SetLiteralProperties(lp, lc);
      decoder.InitRange(pb);
      decoder.SetDictSize(dict);
      var input = new MemoryStream(packed, 13, packed.Length - 13);
      var output = new MemoryStream();
      decoder.ProcessStreams(input, output, -1, -1);

      Assert.Equal(original, output.ToArray());
    }
  }
}
