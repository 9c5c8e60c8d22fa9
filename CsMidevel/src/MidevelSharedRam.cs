/*
 * Maps a named block of Windows shared memory into the process so that several processes can
 * exchange raw data through it. One side calls Create with a size and a name, and the others call
 * Open with the same name. Both return the start of a mapped view, which the Read and Write
 * methods then use at offsets. Create and Open act only while no view is mapped. Close, which
 * Delete and the finalizer also reach, unmaps the view and closes the handle, after which Create
 * or Open can be called again.
 */
using System;
using System.Diagnostics;

using CsMidevel.MidevelWin32;

namespace CsMidevel
{
    namespace MidevelIpc
    {
        public class MidevelSharedRam
        {
            unsafe private IntPtr mSharedZoneMap_h;
            /// <summary>
            /// Start of the mapped view, with null meaning nothing is mapped. The accessors index
            /// through it directly, so they need a successful Create or Open first.
            /// </summary>
            unsafe private byte*  mpSharedZoneData_U8;

            // constructor
            unsafe public MidevelSharedRam() 
            {
                try 
                { 
                    mSharedZoneMap_h    = IntPtr.Zero;
                    mpSharedZoneData_U8 = null;
                } 
                catch( Exception e ) {Debugger.Log(0, "1", "MidevelSharedRam: " + e.Message + Environment.NewLine);}
            }

            // destructor.
            ~MidevelSharedRam() {Delete();}
		
            public void Delete() {Close();}

            public enum PAGEACCESS
            {
                    PAGE_READONLY = 0x02, 
	                PAGE_READWRITE = 0x04
            }

            public enum FILEACCESS
            {
                    FILE_MAP_WRITE = 0x0002, 
	                FILE_MAP_READ  = 0x0004,
            }

            unsafe public void* Create(uint _SharedZoneSize_U32,string _pSharedZoneName_c)
            {
                void* pRES = null;
                try
                {
                    if (mpSharedZoneData_U8 == (byte *)0)
                    {
                        // The handle value -1 asks Windows for a mapping backed by the paging file
                        // instead of a disk file. The high size word is 0, so the size is the
                        // 32-bit value given. If a mapping with this name already exists, Windows
                        // returns a handle to it instead.
                        mSharedZoneMap_h = MidevelWin32.MidevelWin32.CreateFileMapping(new IntPtr(-1),      //  Ram
                                                                               IntPtr.Zero,         // Pointer Access 
                                                                               (uint)PAGEACCESS.PAGE_READWRITE,
                                                                               0, _SharedZoneSize_U32,
                                                                               _pSharedZoneName_c);
                        if (mSharedZoneMap_h != IntPtr.Zero)
                        {
			                // Offset 0,0 and length 0 map the whole mapping.
			                mpSharedZoneData_U8 = (byte *)MidevelWin32.MidevelWin32.MapViewOfFile(mSharedZoneMap_h,
                                                                                          (uint)(FILEACCESS.FILE_MAP_WRITE | FILEACCESS.FILE_MAP_READ), 
                                                                                          0,0,0);
                            if (mpSharedZoneData_U8 != (byte *)0)
                            {
                                pRES = mpSharedZoneData_U8;
                            }
                        }
                    }
                }            
                catch( Exception e ) {Debugger.Log(0, "1", "Create: " + e.Message + Environment.NewLine);}
                // Null when a view was already mapped, or when either Win32 call failed or threw.
                return pRES;
            }

            unsafe public void* Open(string _pSharedZoneName_c)
            {
                void* pRES = null;
                try
                {
                    if (mpSharedZoneData_U8 == (byte *)0)
                    {
                        // This only succeeds once another process has created a mapping under this
                        // name; otherwise the handle stays zero and the result is null.
                        mSharedZoneMap_h = MidevelWin32.MidevelWin32.OpenFileMapping((uint)(FILEACCESS.FILE_MAP_WRITE | FILEACCESS.FILE_MAP_READ), false,_pSharedZoneName_c);
                        if (mSharedZoneMap_h != IntPtr.Zero)
                        {
			                mpSharedZoneData_U8 = (byte *)MidevelWin32.MidevelWin32.MapViewOfFile(mSharedZoneMap_h,
                                                                                          (uint)(FILEACCESS.FILE_MAP_WRITE | FILEACCESS.FILE_MAP_READ), 
                                                                                          0,0,0);
                            if (mpSharedZoneData_U8 != (byte *)0)
                            {
                                pRES = mpSharedZoneData_U8;
                            }
                        }
                    }
                }            
                catch( Exception e ) {Debugger.Log(0, "1", "Open: " + e.Message + Environment.NewLine);}
                return pRES;
            }
           
            unsafe public  void Close()
            {
                try
                {
                    if (mpSharedZoneData_U8 != (byte *)0)
                    {
                        // The pointer is cleared only when unmapping succeeds, so after a failed
                        // unmap it stays set and a later Create or Open returns null.
                        if (MidevelWin32.MidevelWin32.UnmapViewOfFile((IntPtr)mpSharedZoneData_U8))
                        {
                            mpSharedZoneData_U8 = null;
                        }
                    }

                    if (mSharedZoneMap_h != IntPtr.Zero)
                    {
                        MidevelWin32.MidevelWin32.CloseHandle(mSharedZoneMap_h);
                        mSharedZoneMap_h = IntPtr.Zero;
                    }
                }            
                catch( Exception e ) {Debugger.Log(0, "1", "Close: " + e.Message + Environment.NewLine);}
            }

            unsafe public  byte ReadU8(uint _Offset_U32)
            {
                return mpSharedZoneData_U8[_Offset_U32];
            }
		
            unsafe public void WriteU8(byte _Data_U8,uint _Offset_U32)
            {				
                mpSharedZoneData_U8[_Offset_U32] = _Data_U8;
            }

            /// <summary>
            /// The offset counts 16-bit elements, not bytes, because it is doubled before indexing:
            /// offset 3 reads bytes 6 and 7. The cast to long keeps the shift from wrapping on
            /// large offsets.
            /// </summary>
            unsafe public  ushort ReadU16(uint _Offset_U32)
            {
                return *((ushort *)(mpSharedZoneData_U8 + ((long)_Offset_U32 << 1)));
            }

            unsafe public void WriteU16(ushort _Data_U16,uint _Offset_U32)
            {
                *(ushort*)(mpSharedZoneData_U8 + ((long)_Offset_U32 << 1)) = _Data_U16;
            }

            /// <summary>
            /// The offset counts 32-bit elements and is multiplied by 4, so offset 2 reads bytes 8
            /// to 11. WriteU32 uses the same addressing and stores the value's bits unchanged
            /// through its int cast.
            /// </summary>
            unsafe public  uint ReadU32(uint _Offset_U32)
            {
                return *((uint *)(mpSharedZoneData_U8 + ((long)_Offset_U32 << 2)));
            }

            unsafe public void WriteU32(uint _Data_U32, uint _Offset_U32)
            {
                *(int*)(mpSharedZoneData_U8 + ((long)_Offset_U32 << 2)) = (int)_Data_U32;
            }

            /// <summary>
            /// Copies _Nb_U32 bytes from the view, starting at byte offset _Offset_U32, into the
            /// front of the array, which must hold at least that many.
            /// </summary>
            unsafe public void ReadBuffer(uint _Nb_U32,byte[] _pData_U8,uint _Offset_U32)
            {
                // Pinning keeps the garbage collector from moving the array while the raw copy
                // runs.
                fixed (byte* p = _pData_U8)
                {
                    MidevelWin32.MidevelWin32.CopyMemory(p,&mpSharedZoneData_U8[_Offset_U32],_Nb_U32);
                }                
            }

            unsafe public void WriteBuffer(uint _Nb_U32,byte[] _pData_U8,uint _Offset_U32)
            {
                fixed (byte* p = _pData_U8)
                {                    
                    MidevelWin32.MidevelWin32.CopyMemory(&mpSharedZoneData_U8[_Offset_U32],p, _Nb_U32);
                }                
            }

            /// <summary>
            /// Overload for callers that already hold unmanaged or pinned memory, so nothing is
            /// pinned here.
            /// </summary>
            unsafe public void WriteBuffer(uint _Nb_U32,byte* _pData_U8, uint _Offset_U32)
            {
                  MidevelWin32.MidevelWin32.CopyMemory(&mpSharedZoneData_U8[_Offset_U32], _pData_U8, _Nb_U32);
            }

            /// <summary>
            /// Always reads exactly _SizeMax_U32 bytes. Zero bytes become '\0' characters inside
            /// the string rather than ending it, and bytes above 127 decode as '?'.
            /// </summary>
            public void ReadString(out string _pData_c, uint _SizeMax_U32, uint _Offset_U32)
            {
                byte[] tByte = new byte[(int)_SizeMax_U32];
                ReadBuffer((uint)tByte.Length, tByte,_Offset_U32);
                _pData_c = System.Text.Encoding.ASCII.GetString(tByte);
            }

            /// <summary>
            /// Writes one byte per character at a byte offset, with no terminating zero. Characters
            /// outside ASCII are stored as '?'.
            /// </summary>
            public void WriteString(string _pData_c, uint _Offset_U32)
            {
                System.Text.ASCIIEncoding tASCII_O = new System.Text.ASCIIEncoding();
                WriteBuffer((uint)_pData_c.Length, tASCII_O.GetBytes(_pData_c),_Offset_U32);
            }
        }
    }
}
