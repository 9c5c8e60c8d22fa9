/*
 * Converts marshalable structures to and from raw bytes by marshalling them into a temporary
 * global-heap block and copying between that block and a managed array. The block, with what
 * marshalling allocated for its fields, is freed before each method returns.
 */
using System;
using System.Runtime.InteropServices;

namespace CsMidevel.MidevelSerializator
{
    public class MidevelSerializator
    {

        public static byte[] Encode(object AnyThing_O)
        {
            int RawSize_i = Marshal.SizeOf(AnyThing_O);
            IntPtr pRawData_U8 = Marshal.AllocHGlobal(RawSize_i);
            Marshal.StructureToPtr(AnyThing_O, pRawData_U8, false);
            byte[] RawDatas_U8 = new byte[RawSize_i];
            Marshal.Copy(pRawData_U8, RawDatas_U8, 0, RawSize_i);
            Marshal.DestroyStructure(pRawData_U8, AnyThing_O.GetType());
            Marshal.FreeHGlobal(pRawData_U8);
            return RawDatas_U8;
        }

        /// <summary>
        /// Same layout as the other Encode, but it writes into the caller's array, which must hold
        /// at least Marshal.SizeOf(AnyThing_O) bytes.
        /// </summary>
        public static void Encode(object AnyThing_O, byte[] _pRawData_U8)
        {
            int RawSize_i = Marshal.SizeOf(AnyThing_O);
            IntPtr pRawData_U8 = Marshal.AllocHGlobal(RawSize_i);
            Marshal.StructureToPtr(AnyThing_O, pRawData_U8, false);
            Marshal.Copy(pRawData_U8, _pRawData_U8, 0, RawSize_i);
            Marshal.DestroyStructure(pRawData_U8, AnyThing_O.GetType());
            Marshal.FreeHGlobal(pRawData_U8);
        }

        /// <summary>
        /// Returns null when Offset_SL + Length_SL runs past the array; otherwise it copies at most
        /// the structure's marshalled size from that offset and marshals the result into an
        /// instance of AnyType_O; fields past a shorter length are zero.
        /// </summary>
        public static object Decode(byte[] pRawData_U8, int Offset_SL, int Length_SL, Type AnyType_O)
        {
            int RawSize_i;

            object AnyThing_O = null;

            RawSize_i = Marshal.SizeOf(AnyType_O);

            if ((Offset_SL + Length_SL) <= pRawData_U8.Length)
            {
                if (Length_SL > RawSize_i)
                {
                    Length_SL = RawSize_i;
                }

                IntPtr pRawData_U8_Decoded = Marshal.AllocHGlobal(RawSize_i);
                // Zeroes first, so fields past a shorter length decode as zero.
                Marshal.Copy(new byte[RawSize_i], 0, pRawData_U8_Decoded, RawSize_i);
                Marshal.Copy(pRawData_U8, Offset_SL, pRawData_U8_Decoded, Length_SL);
                AnyThing_O = Marshal.PtrToStructure(pRawData_U8_Decoded, AnyType_O);
                Marshal.FreeHGlobal(pRawData_U8_Decoded);
            }
            return AnyThing_O;
        }


    }
}
