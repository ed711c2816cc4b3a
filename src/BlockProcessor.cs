/*
 * Decodes a range-coded stream of literals and back-references into Window until outSize bytes
 * have been produced. rep0 to rep3 hold the four most recent match distances, where 0 means the
 * previous byte. state records the recent packet kinds and, with the low position bits, selects
 * which probability models decode each bit. The streams are released at the end.
 */
using System.IO;

internal partial class Compressor {
  internal partial class BlockProcessor {
    internal void ProcessStreams(Stream inStream, Stream outStream, long inSize, long outSize) {
      Init(inStream, outStream);
      StreamState state = default(StreamState);
      state.Init();
      uint rep0 = 0, rep1 = 0, rep2 = 0, rep3 = 0;
      ulong nowPos = 0;
      ulong outSize64 = (ulong)outSize;
      // The first byte is always a literal with no previous byte, so the match bit is decoded only
      // to keep the coder in step, and its result is ignored.
      if (nowPos < outSize64) {
        IsMatchModels[state.Index << 4].Decode(InputReader);
        state.UpdateChar();
        byte firstByte = LiteralCoder.DecodeNormal(InputReader, 0, 0);
        Window.PutByte(firstByte);
        nowPos++;
      }
      while (nowPos < outSize64) {
        uint posState = (uint)nowPos & PosStateMask;
        if (IsMatchModels[(state.Index << 4) + posState].Decode(InputReader) == 0) {
          byte prevByte = Window.GetByte(0);
          byte b;
          // After a match or rep, the literal is decoded with the byte at distance rep0 as extra
          // context.
          if (!state.IsCharState())
            b = LiteralCoder.DecodeWithMatchByte(InputReader, (uint)nowPos, prevByte, Window.GetByte(rep0));
          else
            b = LiteralCoder.DecodeNormal(InputReader, (uint)nowPos, prevByte);
          Window.PutByte(b);
          state.UpdateChar();
          nowPos++;
        } else {
          uint len;
          if (IsRepModels[state.Index].Decode(InputReader) == 1) {
            if (IsRepG0Models[state.Index].Decode(InputReader) == 0) {
              // A zero here means a one-byte copy from rep0, with no length decoded.
              if (IsRep0LongModels[(state.Index << 4) + posState].Decode(InputReader) == 0) {
                state.UpdateShortRep();
                Window.PutByte(Window.GetByte(rep0));
                nowPos++;
                continue;
              }
            } else {
              // The chosen distance moves to rep0 and the ones ahead of it shift down one place,
              // so no distance is lost.
              uint distance;
              if (IsRepG1Models[state.Index].Decode(InputReader) == 0) {
                distance = rep1;
              } else {
                if (IsRepG2Models[state.Index].Decode(InputReader) == 0) {
                  distance = rep2;
                } else {
                  distance = rep3;
                  rep3 = rep2;
                }
                rep2 = rep1;
              }
              rep1 = rep0;
              rep0 = distance;
            }
            len = RepLengthCoder.Decode(InputReader, posState) + 2;
            state.UpdateRep();
          } else {
            // Shift the history; rep0 receives the new distance below.
            rep3 = rep2;
            rep2 = rep1;
            rep1 = rep0;
            len = 2 + LengthCoder.Decode(InputReader, posState);
            state.UpdateMatch();
            uint posSlot = PosSlotTrees[GetLenToPosState(len)].Decode(InputReader);
            if (posSlot >= 4) {
              // For example, posSlot 6 gives 2 bits and base 8 (distances 8 to 11), and posSlot 7
              // gives base 12.
              int numDirectBits = (int)(posSlot >> 1) - 1;
              rep0 = (2 | (posSlot & 1)) << numDirectBits;
              if (posSlot < 14) {
                rep0 += Mixer.ReverseDecode(PosModels, rep0 - posSlot - 1, InputReader, numDirectBits);
              } else {
                // The high bits are read raw and the low 4 bits come from the align tree.
                rep0 += InputReader.DecodeDirectBits(numDirectBits - 4) << 4;
                rep0 += AlignTree.ReverseDecode(InputReader);
              }
            } else {
              rep0 = posSlot;
            }
          }
          // A distance must point at bytes already written; 0xFFFFFFFF marks the end of the stream
          // and stops decoding.
          if (rep0 >= nowPos || rep0 >= MaxDictSize) {
            if (rep0 == 0xFFFFFFFF)
              break;
            throw new InvalidDataException();
          }
          Window.CopyBlock(rep0, len);
          nowPos += len;
        }
      }
      Window.Flush();
      Window.ReleaseStream();
      InputReader.ReleaseStream();
    }
  }
}
