/*
 * Looks through command-line arguments for one of the form /u=<package> and, when one is found,
 * launches msiexec.exe from the system folder with that package, reporting whether a launch
 * happened.
 */
using System;
using System.Diagnostics;
using CsMidevel.MidevelSerializator;
using CsMidevel.MidevelIpc;

namespace CsMidevel
{
    namespace MidevelFile
    {
        public class MidevelUninstall
        {
            // constructor
            public MidevelUninstall() 
            {
            }

            // destructor.
            ~MidevelUninstall() {Delete();}

            public void Delete() 
            {	
            }

            /// <summary>
            /// The switch is matched without case, so /U= also counts. Example: /u="App.msi" has
            /// its quotes removed and becomes the arguments  /i "App.msi". Each matching argument
            /// starts its own process.
            /// </summary>
            static public bool CheckUninstall(string[] _pArg_c)
            {
                bool tRES_B = false;

                try
                {
                    string tArg_c;
                    string[] pArg;

                foreach (var arg in _pArg_c)
	            {
                        // Split cuts at the first '=' only, so the package keeps any '=' of its own.
                        pArg = arg.Split(new[] { '=' }, 2);
                        if (pArg[0].ToLower() == "/u")
                        {
                            // An argument that is exactly /u has no second part. The index error
                            // ends the loop, and the result found so far is returned.
                            tArg_c = pArg[1];

                            string tSystem32Path_c = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);

                            MidevelProcess tProcess_O = new MidevelProcess();
                            if (tProcess_O.Start(tSystem32Path_c + @"\msiexec.exe", @" /i """ + tArg_c.Replace("\"", "") + @"""", ProcessWindowStyle.Normal))
                            {
                                // The wrapper's finalizer would close the launched program.
                                GC.SuppressFinalize(tProcess_O);
                                tRES_B = true;
                            }
                        }
                    }
                }
                catch{}
                return tRES_B;
            }
        }
    }
}
