/*
 * Reverses the byte order of 16-bit and 32-bit values, converting between little-endian and
 * big-endian layouts.
 */
namespace CsMidevel
{
    namespace MidevelIpc
    {
        public class MidevelByteSwap
        {
            /// <summary>
            /// Moves each byte to its mirrored position, so 0x11223344 becomes 0x44332211.
            /// </summary>
            static public uint Swap32bitsValue(uint Val_U32)
            {
                uint tVal_U32 = (((Val_U32 & 0x000000FF) << 24) |
                                   ((Val_U32 & 0x0000FF00) << 8) |
                                   ((Val_U32 & 0x00FF0000) >> 8) |
                                   ((Val_U32 & 0xFF000000) >> 24));
                Val_U32 = tVal_U32;
                return tVal_U32; 
            }

            /// <summary>
            /// Works on the raw bits: -2 (0xFFFFFFFE) becomes 0xFEFFFFFF, which is -16777217.
            /// </summary>
            static public int Swap32bitsValue(int Val_i)
            {
                uint tVal_U32 = (uint)Val_i;
                tVal_U32 = Swap32bitsValue(tVal_U32);
                return (int)tVal_U32;
            }

            /// <summary>
            /// Swaps the two bytes, so 0xABCD becomes 0xCDAB.
            /// </summary>
            static public ushort Swap16bitsValue(ushort Val_U16)
            {
                ushort tVal_U16 = (ushort)(((Val_U16 & 0x00FF) << 8) |
                                           ((Val_U16 & 0xFF00) >> 8));
                Val_U16 = tVal_U16;
                return tVal_U16; 
            }
        }
    }
}
