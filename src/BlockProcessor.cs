using System.IO;

internal partial class Compressor {
  internal partial class BlockProcessor {
    internal void ProcessStreams(Stream inStream, Stream outStream, long inSize, long outSize) {
      Decode(inStream, outStream);
      StreamState state = default(StreamState);
      state.ge();
      uint rep0 = 0, rep1 = 0, rep2 = 0, rep3 = 0;
      ulong nowPos = 0;
      ulong outSize64 = (ulong)outSize;
      // The first byte can only be a literal, since there is no earlier byte to copy.
      if (nowPos < outSize64) {
        ShortTrees[(int)state.gd << 4].dg(InputReader);
        state.gf();
        byte firstByte = MatchCoder.fk(InputReader, 0, 0);
        Window.gb(firstByte);
        nowPos++;
      }
      while (nowPos < outSize64) {
        uint posState = (uint)nowPos & Offset;
        if (ShortTrees[((int)state.gd << 4) + (int)posState].dg(InputReader) == 0) {
          byte prevByte = Window.gc(0);
          byte b;
          if (!state.gj())
            b = MatchCoder.fl(InputReader, (uint)nowPos, prevByte, Window.gc(rep0));
          else
            b = MatchCoder.fk(InputReader, (uint)nowPos, prevByte);
          Window.gb(b);
          state.gf();
          nowPos++;
        } else {
          uint len;
          if (LowTrees[(int)state.gd].dg(InputReader) == 1) {
            if (MidTrees[(int)state.gd].dg(InputReader) == 0) {
              if (DistTrees[((int)state.gd << 4) + (int)posState].dg(InputReader) == 0) {
                state.gi();
                // Copies a single byte from rep0 and skips the length path below.
                Window.gb(Window.gc(rep0));
                nowPos++;
                continue;
              }
            } else {
              uint distance;
              if (HighTrees[(int)state.gd].dg(InputReader) == 0) {
                distance = rep1;
              } else {
                if (AlignTrees[(int)state.gd].dg(InputReader) == 0) {
                  distance = rep2;
                } else {
                  distance = rep3;
                  rep3 = rep2;
                }
                rep2 = rep1;
              }
              // The chosen distance moves to the front and the older ones shift back one place.
              rep1 = rep0;
              rep0 = distance;
            }
            len = OutputWriter.fc(InputReader, posState) + 2;
            state.gh();
          } else {
            rep3 = rep2;
            rep2 = rep1;
            rep1 = rep0;
            len = 2 + LiteralCoder.fc(InputReader, posState);
            state.gg();
            uint posSlot = Buffers[(int)et(len)].dk(InputReader);
            if (posSlot >= 4) {
              int numDirectBits = (int)(posSlot >> 1) - 1;
              // For example, posSlot 6 gives 2 direct bits and base 8, and posSlot 7 gives base
              // 12. Slots below 4 are the distance itself.
              rep0 = (2 | (posSlot & 1)) << numDirectBits;
              if (posSlot < 14) {
                rep0 += Mixer.dm(Channels, rep0 - posSlot - 1, InputReader, numDirectBits);
              } else {
                // Slots 14 and up read the upper bits directly and the low 4 bits from a separate
                // tree.
                rep0 += InputReader.du(numDirectBits - 4) << 4;
                rep0 += CurrentBuffer.dl(InputReader);
              }
            } else {
              rep0 = posSlot;
            }
          }
          // A distance must point inside bytes already written and inside the dictionary. All ones
          // is the end marker and stops decoding early; any other bad distance means corrupt
          // input.
          if (rep0 >= nowPos || rep0 >= MaxDictSize) {
            if (rep0 == 0xFFFFFFFF)
              break;
            throw new InvalidDataException();
          }
          Window.ga(rep0, len);
          nowPos += len;
        }
      }
      // Runs both when outSize is reached and after the end marker.
      Window.fz();
      Window.fy();
      InputReader.ds();
    }
  }
}
