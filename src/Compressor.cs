using System;
using System.IO;
using System.Linq;

partial class Compressor
{
    internal partial class BlockProcessor
    {
        internal void SetDictSize(uint s)
        {
            // The window is rebuilt only when the size changes.
            if (DictSize != s)
            {
                DictSize = s;
                MaxDictSize = Math.Max(DictSize, 1u);
                // A window never drops below 4096 bytes; a size of 0 gives MaxDictSize 1 and a
                // 4096-byte window.
                uint v = Math.Max(MaxDictSize, 4096u);
                Window.Create(v);
            }
        }
        internal void SetLiteralProperties(int s, int v)
        {
            MatchCoder.Create(s, v);
        }
        internal void InitRange(int s)
        {
            // For s = 2, v is 4 and Offset is 3.
            uint v = 1u << s;
            LiteralCoder.Create(v);
            OutputWriter.Create(v);
            Offset = v - 1;
        }
        internal void Decode(Stream s, Stream v)
        {
            uint @as, by, @do;
            InputReader.Init(s);
            Window.Init(v, EndMarker);
            for (@as = 0; @as < 12; @as++)
            {
                for (by = 0; by <= Offset; by++)
                {
                    // Each outer step owns 16 slots, so s above 4 would overlap rows; @as 2, by 3
                    // gives 35.
                    @do = (@as << 4) + by;
                    ShortTrees[(int)@do].Init();
                    DistTrees[(int)@do].Init();
                }
                LowTrees[(int)@as].Init();
                MidTrees[(int)@as].Init();
                HighTrees[(int)@as].Init();
                AlignTrees[(int)@as].Init();
            }
            MatchCoder.Init();
            for (@as = 0; @as < 4; @as++)
            {
                Buffers[(int)@as].Init();
            }
            for (@as = 0; @as < 114; @as++)
            {
                Channels[(int)@as].Init();
            }
            LiteralCoder.Init();
            OutputWriter.Init();
            CurrentBuffer.Init();
        }
    }
}
