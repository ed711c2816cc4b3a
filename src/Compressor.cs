using System;
using System.IO;
using System.Linq;

partial class Compressor
{
    internal partial class BlockProcessor
    {
        internal void SetDictSize(uint dictionarySize)
        {
            // The window is rebuilt only when the size changes.
            if (DictSize != dictionarySize)
            {
                DictSize = dictionarySize;
                MaxDictSize = Math.Max(DictSize, 1u);
                // A window never drops below 4096 bytes; a size of 0 gives MaxDictSize 1 and a
                // 4096-byte window.
                Window.Create(Math.Max(MaxDictSize, 4096u));
            }
        }
        internal void SetLiteralProperties(int numPosBits, int numPrevBits)
        {
            LiteralCoder.Create(numPosBits, numPrevBits);
        }
        internal void SetPosBits(int numPosBits)
        {
            // For numPosBits = 2, numPosStates is 4 and PosStateMask is 3.
            uint numPosStates = 1u << numPosBits;
            LengthCoder.Create(numPosStates);
            RepLengthCoder.Create(numPosStates);
            PosStateMask = numPosStates - 1;
        }
        internal void Init(Stream inStream, Stream outStream)
        {
            uint state, posState, index;
            InputReader.Init(inStream);
            Window.Init(outStream, Solid);
            for (state = 0; state < 12; state++)
            {
                for (posState = 0; posState <= PosStateMask; posState++)
                {
                    // Each state owns 16 slots, so numPosBits above 4 would overlap rows; state 2,
                    // posState 3 gives 35.
                    index = (state << 4) + posState;
                    IsMatchModels[index].Init();
                    IsRep0LongModels[index].Init();
                }
                IsRepModels[state].Init();
                IsRepG0Models[state].Init();
                IsRepG1Models[state].Init();
                IsRepG2Models[state].Init();
            }
            LiteralCoder.Init();
            for (index = 0; index < 4; index++)
            {
                PosSlotTrees[index].Init();
            }
            for (index = 0; index < 114; index++)
            {
                PosModels[index].Init();
            }
            LengthCoder.Init();
            RepLengthCoder.Init();
            AlignTree.Init();
        }
    }
}
