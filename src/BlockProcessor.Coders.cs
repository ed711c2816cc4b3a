using System.IO;

internal partial class Compressor {
  internal partial class BlockProcessor {
    internal uint DictSize = 0xFFFFFFFF;
    internal uint MaxDictSize;
    // Position-state mask, set by SetPosBits.
    internal uint PosStateMask;
    // The window's "solid" flag: false starts each stream with an empty window.
    internal bool Solid = false;

    internal RangeDecoder InputReader = new RangeDecoder();
    internal OutputWindow Window = new OutputWindow();
    internal LiteralDecoder LiteralCoder = new LiteralDecoder();
    internal LengthDecoder LengthCoder = new LengthDecoder();
    internal LengthDecoder RepLengthCoder = new LengthDecoder();

    internal BitModel[] IsMatchModels = new BitModel[12 << 4];
    internal BitModel[] IsRep0LongModels = new BitModel[12 << 4];
    internal BitModel[] IsRepModels = new BitModel[12];
    internal BitModel[] IsRepG0Models = new BitModel[12];
    internal BitModel[] IsRepG1Models = new BitModel[12];
    internal BitModel[] IsRepG2Models = new BitModel[12];

    // Position-slot trees, one for each length state.
    internal Mixer[] PosSlotTrees = new Mixer[4];
    // Bit models for the low bits of distances with slots 4 to 13.
    internal BitModel[] PosModels = new BitModel[114];
    // Align tree for the low 4 bits of large distances.
    internal Mixer AlignTree = new Mixer(4);

    internal BlockProcessor() {
      for (int i = 0; i < 4; i++)
        PosSlotTrees[i] = new Mixer(6);
    }

    internal static uint GetLenToPosState(uint len) {
      len -= 2;
      return len < 4 ? len : 3;
    }

    internal struct StreamState {
      internal uint Index;

      internal void Init() {
        Index = 0;
      }

      internal void UpdateChar() {
        if (Index < 4)
          Index = 0;
        else if (Index < 10)
          Index -= 3;
        else
          Index -= 6;
      }

      internal void UpdateMatch() {
        Index = Index < 7 ? 7u : 10u;
      }

      internal void UpdateRep() {
        Index = Index < 7 ? 8u : 11u;
      }

      internal void UpdateShortRep() {
        Index = Index < 7 ? 9u : 11u;
      }

      internal bool IsCharState() {
        return Index < 7;
      }
    }

    internal struct BitModel {
      const int NumBitModelTotalBits = 11;
      const uint BitModelTotal = 1u << NumBitModelTotalBits;
      const int NumMoveBits = 5;

      uint Prob;

      internal void Init() {
        Prob = BitModelTotal >> 1;
      }

      internal uint Decode(RangeDecoder rd) {
        uint bound = (rd.Range >> NumBitModelTotalBits) * Prob;
        if (rd.Code < bound) {
          rd.Range = bound;
          Prob += (BitModelTotal - Prob) >> NumMoveBits;
          rd.Normalize();
          return 0;
        }
        rd.Range -= bound;
        rd.Code -= bound;
        Prob -= Prob >> NumMoveBits;
        rd.Normalize();
        return 1;
      }
    }

    // Bit-tree decoder.
    internal struct Mixer {
      readonly BitModel[] Models;
      readonly int NumBitLevels;

      internal Mixer(int numBitLevels) {
        NumBitLevels = numBitLevels;
        Models = new BitModel[1 << numBitLevels];
      }

      internal void Init() {
        for (int i = 1; i < (1 << NumBitLevels); i++)
          Models[i].Init();
      }

      internal uint Decode(RangeDecoder rd) {
        uint m = 1;
        for (int i = NumBitLevels; i > 0; i--)
          m = (m << 1) + Models[m].Decode(rd);
        return m - (1u << NumBitLevels);
      }

      // Reverse decode: the first bit read is the lowest.
      internal uint ReverseDecode(RangeDecoder rd) {
        return ReverseDecode(Models, 0, rd, NumBitLevels);
      }

      internal static uint ReverseDecode(BitModel[] models, uint startIndex, RangeDecoder rd, int numBitLevels) {
        uint m = 1, symbol = 0;
        for (int i = 0; i < numBitLevels; i++) {
          uint bit = models[startIndex + m].Decode(rd);
          m = (m << 1) + bit;
          symbol |= bit << i;
        }
        return symbol;
      }
    }

    internal class RangeDecoder {
      const uint TopValue = 1u << 24;

      internal uint Range;
      internal uint Code;
      Stream input;

      internal void Init(Stream stream) {
        input = stream;
        Code = 0;
        Range = 0xFFFFFFFF;
        // The encoder always writes a zero first byte.
        if (ReadByte() != 0)
          throw new InvalidDataException();
        for (int i = 0; i < 4; i++)
          Code = (Code << 8) | ReadByte();
      }

      uint ReadByte() {
        int b = input.ReadByte();
        if (b < 0)
          throw new EndOfStreamException();
        return (uint)b;
      }

      internal void Normalize() {
        if (Range < TopValue) {
          Code = (Code << 8) | ReadByte();
          Range <<= 8;
        }
      }

      // Reads bits with a fixed probability of one half.
      internal uint DecodeDirectBits(int numTotalBits) {
        uint range = Range, code = Code, result = 0;
        for (int i = numTotalBits; i > 0; i--) {
          range >>= 1;
          uint t = (code - range) >> 31;
          code -= range & (t - 1);
          result = (result << 1) | (1 - t);
          if (range < TopValue) {
            code = (code << 8) | ReadByte();
            range <<= 8;
          }
        }
        Range = range;
        Code = code;
        return result;
      }

      internal void ReleaseStream() {
        input = null;
      }
    }

    internal class OutputWindow {
      byte[] buffer;
      uint pos;
      uint windowSize;
      uint streamPos;
      Stream output;

      internal void Create(uint size) {
        if (windowSize != size)
          buffer = new byte[size];
        windowSize = size;
        pos = 0;
        streamPos = 0;
      }

      internal void Init(Stream stream, bool solid) {
        ReleaseStream();
        output = stream;
        if (!solid) {
          streamPos = 0;
          pos = 0;
        }
      }

      internal void ReleaseStream() {
        Flush();
        output = null;
      }

      internal void Flush() {
        uint size = pos - streamPos;
        if (size == 0 || output == null)
          return;
        output.Write(buffer, (int)streamPos, (int)size);
        if (pos >= windowSize)
          pos = 0;
        streamPos = pos;
      }

      internal void CopyBlock(uint distance, uint len) {
        uint src = pos - distance - 1;
        if (src >= windowSize)
          src += windowSize;
        for (; len > 0; len--) {
          if (src >= windowSize)
            src = 0;
          buffer[pos++] = buffer[src++];
          if (pos >= windowSize)
            Flush();
        }
      }

      internal void PutByte(byte b) {
        buffer[pos++] = b;
        if (pos >= windowSize)
          Flush();
      }

      internal byte GetByte(uint distance) {
        uint src = pos - distance - 1;
        if (src >= windowSize)
          src += windowSize;
        return buffer[src];
      }
    }

    internal class LiteralDecoder {
      // Each context owns 0x300 models: 0x100 for plain literals and 0x200 for the matched form.
      BitModel[] models;
      int numPrevBits;
      int numPosBits;
      uint posMask;

      internal void Create(int numPosBits, int numPrevBits) {
        if (models != null && this.numPrevBits == numPrevBits && this.numPosBits == numPosBits)
          return;
        this.numPosBits = numPosBits;
        this.numPrevBits = numPrevBits;
        posMask = (1u << numPosBits) - 1;
        models = new BitModel[0x300 << (numPrevBits + numPosBits)];
      }

      internal void Init() {
        for (int i = 0; i < models.Length; i++)
          models[i].Init();
      }

      uint Base(uint pos, byte prevByte) {
        uint state = ((pos & posMask) << numPrevBits) + (uint)(prevByte >> (8 - numPrevBits));
        return state * 0x300;
      }

      internal byte DecodeNormal(RangeDecoder rd, uint pos, byte prevByte) {
        uint b = Base(pos, prevByte);
        uint symbol = 1;
        do {
          symbol = (symbol << 1) | models[b + symbol].Decode(rd);
        } while (symbol < 0x100);
        return (byte)symbol;
      }

      internal byte DecodeWithMatchByte(RangeDecoder rd, uint pos, byte prevByte, byte matchByte) {
        uint b = Base(pos, prevByte);
        uint symbol = 1;
        do {
          uint matchBit = (uint)(matchByte >> 7) & 1;
          matchByte <<= 1;
          uint bit = models[b + ((1 + matchBit) << 8) + symbol].Decode(rd);
          symbol = (symbol << 1) | bit;
          if (matchBit != bit) {
            // Once the byte leaves the match byte, the rest is a plain literal.
            while (symbol < 0x100)
              symbol = (symbol << 1) | models[b + symbol].Decode(rd);
            break;
          }
        } while (symbol < 0x100);
        return (byte)symbol;
      }
    }

    internal class LengthDecoder {
      BitModel choice;
      BitModel choice2;
      readonly Mixer[] lowCoder = new Mixer[16];
      readonly Mixer[] midCoder = new Mixer[16];
      Mixer highCoder = new Mixer(8);
      uint numPosStates;

      internal void Create(uint posStates) {
        for (uint i = numPosStates; i < posStates; i++) {
          lowCoder[i] = new Mixer(3);
          midCoder[i] = new Mixer(3);
        }
        if (posStates > numPosStates)
          numPosStates = posStates;
      }

      internal void Init() {
        choice.Init();
        for (uint i = 0; i < numPosStates; i++) {
          lowCoder[i].Init();
          midCoder[i].Init();
        }
        choice2.Init();
        highCoder.Init();
      }

      // Returns the length minus 2: 0-7 low, 8-15 mid, 16-271 high.
      internal uint Decode(RangeDecoder rd, uint posState) {
        if (choice.Decode(rd) == 0)
          return lowCoder[posState].Decode(rd);
        if (choice2.Decode(rd) == 0)
          return 8 + midCoder[posState].Decode(rd);
        return 16 + highCoder.Decode(rd);
      }
    }
  }
}
