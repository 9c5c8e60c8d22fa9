/*
 * Walks a folder in two ways. The constructor opens a Win32 search over the folder's entries, and
 * GetNextFile hands them out one per call, keeping the next entry buffered until the search runs
 * out. The Get methods instead use DirectoryInfo to total file sizes and counts, or to fill arrays
 * of a caller-chosen size with subfolder paths or with file folders, names and sizes. Their
 * recursive helpers share a running index and counters passed by ref. Paths that lie under the
 * folder given to the constructor are stored relative to it.
 */
using System;

using System.IO;

using CsMidevel.MidevelWin32;

namespace CsMidevel
{
    namespace MidevelFile
    {
        public class MidevelDir
        {
            /// <summary>
            /// Root folder from the constructor. The listing methods compare full paths against it
            /// to shorten them.
            /// </summary>
            private String mpDir_c = null;
            /// <summary>
            /// -1 marks that no search is open, the same value FindFirstFile returns on failure.
            /// </summary>
            unsafe private IntPtr mFindHandle_h = new IntPtr(-1);
            /// <summary>
            /// Holds the entry that the next GetNextFile call returns.
            /// </summary>
            unsafe private MidevelWin32.MidevelWin32.WIN32_FIND_DATA mFindData_X = new MidevelWin32.MidevelWin32.WIN32_FIND_DATA(); 

            public MidevelDir(string _pDir_c) 
            {  
                mpDir_c = _pDir_c;
                // The first match is already read here, so GetNextFile starts by returning it
                // without calling FindNextFile.
                mFindHandle_h = MidevelWin32.MidevelWin32.FindFirstFile(mpDir_c + "/*.*", out mFindData_X);
            }
            ~MidevelDir() {Delete();}
            unsafe public void Delete() 
            {
                if (mFindHandle_h != new IntPtr(-1))
                {
                    MidevelWin32.MidevelWin32.FindClose(mFindHandle_h);
                    mFindHandle_h = new IntPtr(-1);
                }
            }

            /// <summary>
            /// Adds up the lengths of the files in _DirInfo_O and, when recursive, of all
            /// subfolders depth first. Every file and every visited subfolder adds one to the
            /// counters, which are not reset here, so they accumulate across calls.
            /// </summary>
            public long DirSize(DirectoryInfo _DirInfo_O, bool _Recursive_B,ref int _pNbFile_i,ref int _pNbDir_i)
            {
                long tDirSize_S64  = 0;

                FileInfo[] pFile = _DirInfo_O.GetFiles();
                foreach (FileInfo tFile_O in pFile)
                {
                    tDirSize_S64 += tFile_O.Length;
                    _pNbFile_i++;
                }

                if (_Recursive_B)
                {
                    DirectoryInfo[] pDir = _DirInfo_O.GetDirectories();
                    foreach (DirectoryInfo tDir_O in pDir)
                    {
                        _pNbDir_i++;
                        tDirSize_S64 += DirSize(tDir_O,_Recursive_B,ref _pNbFile_i,ref _pNbDir_i);
                    }
                }

                return tDirSize_S64;
            }

            /// <summary>
            /// Stores files in the parallel arrays at _pIndex_i, which is shared across the
            /// recursion, until _NbMaxFile_i entries are stored. Returns how many this call and its
            /// subfolders added. Files directly in a folder come before the files in its
            /// subfolders.
            /// </summary>
            public int DirFileContent(DirectoryInfo _DirInfo_O, bool _Recursive_B, ref int _pIndex_i,int _NbMaxFile_i, string[] _pDir_c, string[] _pFn_c,Int64[] pFileSize_S64)
            {
                int tRES_i = 0;
                int tTargetRootLen_i;
                Int32 tOffset_i;
                // Length of the root without a trailing separator, e.g. 2 for the drive root C:\.
                int tRootLen_i = mpDir_c.TrimEnd('\\', '/').Length;

                FileInfo[] pFile = _DirInfo_O.GetFiles();
                foreach (FileInfo tFile_O in pFile)
                {
                    if (_pIndex_i < _NbMaxFile_i)
                    {
                        // tTargetRootLen_i is the position of the last backslash, and tOffset_i is
                        // its distance past the end of the root. That distance is positive only
                        // for files inside a subfolder.
                        tOffset_i = tTargetRootLen_i = tFile_O.FullName.LastIndexOf('\\');
                        tOffset_i -= tRootLen_i;
                        // With root C:\Data, the file C:\Data\Sub\a.txt has its backslash at 11
                        // and an offset of 4, so the folder is Sub and the name is a.txt.
                        // C:\Data\a.txt gives offset 0 and takes the else branch, which stores the
                        // full folder C:\Data. Starting one character past the root length skips
                        // the separator after it; a trailing one given with the root (C:\Data\)
                        // is left out of that length.
                        if ((tOffset_i > 0) && (tTargetRootLen_i > 0) && (String.Compare(mpDir_c, 0, tFile_O.FullName, 0, mpDir_c.Length, true) == 0))
                        {
                            _pDir_c[_pIndex_i] = tFile_O.FullName.Substring(tRootLen_i + 1, tOffset_i - 1);
                            _pFn_c[_pIndex_i]  = tFile_O.FullName.Substring(tTargetRootLen_i + 1, tFile_O.FullName.Length - (tTargetRootLen_i + 1));
                        }
                        else
                        {
                            _pDir_c[_pIndex_i] = tFile_O.DirectoryName;
                            _pFn_c[_pIndex_i] = tFile_O.Name;
                        }

                        pFileSize_S64[_pIndex_i] = tFile_O.Length;
                        tRES_i++;
                        _pIndex_i++;
                    }
                    else
                    {
                        // Once the arrays are full this call stops. The parent loops still visit
                        // the remaining subfolders, but each of them adds nothing.
                        return tRES_i;
                    }
                }

                if (_Recursive_B)
                {
                    DirectoryInfo[] pDir = _DirInfo_O.GetDirectories();
                    foreach (DirectoryInfo tDir_O in pDir)
                    {
                        tRES_i += DirFileContent(tDir_O, _Recursive_B, ref _pIndex_i, _NbMaxFile_i, _pDir_c, _pFn_c , pFileSize_S64);
                    }
                }

                return tRES_i;
            }

            /// <summary>
            /// Lists all direct subfolders of _DirInfo_O before descending, so siblings sit
            /// together in the array. They are followed by everything below the first child, then
            /// everything below the second. The index and the limit work as in DirFileContent.
            /// </summary>
            public int DirTreeContent(DirectoryInfo _DirInfo_O, bool _Recursive_B, ref int _pIndex_i, int _NbMaxDir_i, string[] _pDirTree_c)
            {
                int tRES_i = 0;
                int tOffset_i;
                // Length of the root without a trailing separator, as in DirFileContent.
                int tRootLen_i = mpDir_c.TrimEnd('\\', '/').Length;

                DirectoryInfo[] pDir = _DirInfo_O.GetDirectories();
                foreach (DirectoryInfo tDir_O in pDir)
                {
                    if (_pIndex_i < _NbMaxDir_i)
                    {
                        // Example: root C:\Data and C:\Data\Sub\Deep give offset 9 and store
                        // Sub\Deep, and so does the root C:\Data\. A path that does not start with
                        // the root, compared without case, is stored in full.
                        tOffset_i = tDir_O.FullName.Length - tRootLen_i;
                        if ((tOffset_i > 0) && (String.Compare(mpDir_c, 0, tDir_O.FullName, 0, mpDir_c.Length, true) == 0))
                        {
                            _pDirTree_c[_pIndex_i] = tDir_O.FullName.Substring(tRootLen_i + 1, tOffset_i - 1);
                        }
                        else
                        {
                            _pDirTree_c[_pIndex_i] = tDir_O.FullName;
                        }

                        tRES_i++;
                        _pIndex_i++;
                    }
                    else
                    {
                        return tRES_i;
                    }
                }

                if (_Recursive_B)
                {
                    pDir = _DirInfo_O.GetDirectories();
                    foreach (DirectoryInfo tDir_O in pDir)
                    {
                        tRES_i += DirTreeContent(tDir_O,_Recursive_B, ref _pIndex_i,_NbMaxDir_i ,_pDirTree_c);
                    }
                }

                return tRES_i;
            }

            /// <summary>
            /// Resets both counters before summing. The root itself is not counted as a folder.
            /// </summary>
            public long GetDirSize(bool _Recursive_B, out int _pNbFile_i, out int _pNbDir_i)
            {
                DirectoryInfo tDirInfo_O = new DirectoryInfo(mpDir_c);

                _pNbFile_i = 0;
                _pNbDir_i = 0;
                return DirSize(tDirInfo_O, _Recursive_B, ref _pNbFile_i,ref _pNbDir_i);
            }

            /// <summary>
            /// The array always has _NbMaxDir_i slots, and entries past the returned count stay
            /// null.
            /// </summary>
            public int GetDirTreeContent(bool _Recursive_B,int _NbMaxDir_i, out string[] _pDirTree_c)
            {
                int tIndex_i;

                DirectoryInfo tDirInfo_O = new DirectoryInfo(mpDir_c);
                _pDirTree_c = new string[_NbMaxDir_i];
                tIndex_i = 0;
                return DirTreeContent(tDirInfo_O, _Recursive_B, ref tIndex_i,_NbMaxDir_i, _pDirTree_c);
            }

            /// <summary>
            /// All three arrays have _NbMaxFile_i slots, and entry i in each describes the same
            /// file. Slots past the returned count stay null or zero.
            /// </summary>
            public int GetDirFileContent(bool _Recursive_B, int _NbMaxFile_i, out string[] _pDir_c, out string[] _pFn_c, out Int64[] pFileSize_S64)
            {
                int tIndex_i;

                DirectoryInfo tDirInfo_O = new DirectoryInfo(mpDir_c);
                _pDir_c = new string[_NbMaxFile_i];
                _pFn_c = new string[_NbMaxFile_i];
                pFileSize_S64 = new Int64[_NbMaxFile_i];
                tIndex_i = 0;
                return DirFileContent(tDirInfo_O, _Recursive_B, ref tIndex_i,_NbMaxFile_i, _pDir_c, _pFn_c,pFileSize_S64);
            }

            /// <summary>
            /// Returns the buffered entry's name, then reads the next entry and closes the search
            /// when there is none. The . and .. entries are skipped by reading on and calling
            /// itself again. An empty string means the search is over, and every later call also
            /// returns an empty string.
            /// </summary>
            unsafe public string GetNextFile(out bool _IsDir_B)
            {
                _IsDir_B = false;
                
                if (mFindHandle_h != new IntPtr(-1))
                {
                    if ((mFindData_X.cFileName != ".") && (mFindData_X.cFileName != ".."))
                    {
                        if ((mFindData_X.dwFileAttributes & FileAttributes.Directory) != 0)
                        {
                            _IsDir_B = true;
                        }

                        string tString = mFindData_X.cFileName;
                        // Reading ahead here is what lets the next call return at once. The empty
                        // branch just keeps the new entry.
                        if (MidevelWin32.MidevelWin32.FindNextFile(mFindHandle_h, out mFindData_X))
                        {
                        }
                        else
                        {
                            MidevelWin32.MidevelWin32.FindClose(mFindHandle_h);
                            mFindHandle_h = new IntPtr(-1);
                        }

                        return tString;
                    }
                    else
                    {
                        if (MidevelWin32.MidevelWin32.FindNextFile(mFindHandle_h, out mFindData_X))
                        {
                            return GetNextFile(out _IsDir_B);
                        }
                        else
                        {
                            MidevelWin32.MidevelWin32.FindClose(mFindHandle_h);
                            mFindHandle_h = new IntPtr(-1);
                            return "";
                        }
                    }
                }
                return "";
            }
        }
    }
}
