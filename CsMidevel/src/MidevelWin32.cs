/*
 * Win32 declarations used by the library and by its callers: the kernel32 calls behind
 * critical sections, raw memory copies, folder searches and named shared memory, with the
 * structures they exchange. Under Mono, CsMidevel.dll.config maps kernel32.dll to a native
 * stand-in (stubs/kernel32); Windows ignores that file and uses its own kernel32.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace CsMidevel
{
    namespace MidevelWin32
    {
        public class MidevelWin32
        {
            /// <summary>
            /// One cell of a console screen buffer: the character code and its colour attributes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct CHAR_INFO
            {
                public short Character;
                public short Attributes;
            }

            /// <summary>
            /// Windows layout of a critical section. It is only handed to the calls below, which
            /// own its content.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct CRITICAL_SECTION
            {
                public IntPtr DebugInfo;
                public int LockCount;
                public int RecursionCount;
                public IntPtr OwningThread;
                public IntPtr LockSemaphore;
                public UIntPtr SpinCount;
            }

            /// <summary>
            /// One entry of a folder search. cFileName holds the entry's name without its folder.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct WIN32_FIND_DATA
            {
                public FileAttributes dwFileAttributes;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
                public uint nFileSizeHigh;
                public uint nFileSizeLow;
                public uint dwReserved0;
                public uint dwReserved1;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
                public string cFileName;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
                public string cAlternateFileName;
            }

            [DllImport("kernel32.dll")]
            public static extern void InitializeCriticalSection(ref CRITICAL_SECTION _pCs_X);

            [DllImport("kernel32.dll")]
            public static extern void EnterCriticalSection(ref CRITICAL_SECTION _pCs_X);

            [DllImport("kernel32.dll")]
            public static extern void LeaveCriticalSection(ref CRITICAL_SECTION _pCs_X);

            [DllImport("kernel32.dll")]
            public static extern void DeleteCriticalSection(ref CRITICAL_SECTION _pCs_X);

            /// <summary>
            /// Copies _Nb_U32 bytes; the areas may overlap.
            /// </summary>
            [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
            public static extern unsafe void CopyMemory(void* _pDest, void* _pSrc, uint _Nb_U32);

            /// <summary>
            /// Returns -1 when nothing matches _pFileName_c (a folder followed by a pattern).
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern IntPtr FindFirstFile(string _pFileName_c, out WIN32_FIND_DATA _pFindData_X);

            [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool FindNextFile(IntPtr _FindFile_h, out WIN32_FIND_DATA _pFindData_X);

            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool FindClose(IntPtr _FindFile_h);

            /// <summary>
            /// Returns zero on failure.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern IntPtr CreateFileMapping(IntPtr _File_h, IntPtr _pAttributes, uint _Protect_U32,
                                                          uint _MaximumSizeHigh_U32, uint _MaximumSizeLow_U32, string _pName_c);

            /// <summary>
            /// Returns zero when no mapping of that name exists.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern IntPtr OpenFileMapping(uint _DesiredAccess_U32, bool _InheritHandle_B, string _pName_c);

            /// <summary>
            /// Returns zero on failure. A size of 0 maps the whole mapping.
            /// </summary>
            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern IntPtr MapViewOfFile(IntPtr _FileMapping_h, uint _DesiredAccess_U32, uint _FileOffsetHigh_U32,
                                                      uint _FileOffsetLow_U32, uint _NumberOfBytesToMap_U32);

            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool UnmapViewOfFile(IntPtr _pBaseAddress);

            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool CloseHandle(IntPtr _Object_h);
        }
    }
}
