/*
 * Wraps one System.Diagnostics.Process so a caller can launch an executable with arguments and a
 * window style, get its main window handle and end it. Every call reuses the same Process object,
 * which Delete or the finalizer releases, so Start has to come before Stop or MainWindowHandle.
 * Failures are logged to an attached debugger and returned as false rather than thrown.
 */
using System;
using System.Diagnostics;

namespace CsMidevel
{
    namespace MidevelIpc
    {
        public class MidevelProcess
        {
            private Process mProcess_O;

            // constructor
            public MidevelProcess() 
            {
                try {mProcess_O = new Process();} catch( Exception e ) {Debugger.Log(0, "1", "MidevelProcess: " + e.Message + Environment.NewLine);}
            }

            // destructor.
            ~MidevelProcess() {Delete();}

            /// <summary>
            /// Asks the main window to close before releasing the object. When nothing was started
            /// these calls throw, and the exception is swallowed, so Delete never fails.
            /// </summary>
            public void Delete() 
            {	
                try
                {
                    mProcess_O.CloseMainWindow();
                    mProcess_O.Close();
                    mProcess_O = null;
                }
                catch{}
            }

            /// <summary>
            /// Returns false when the launch throws, for example when the executable cannot be
            /// found.
            /// </summary>
            public bool Start(string _pProcessExe_c, string _pArg_c, ProcessWindowStyle _WindowStyle_E)
            {
                bool tRES = false;
                try
                {
                    mProcess_O.StartInfo.FileName = _pProcessExe_c;
                    mProcess_O.StartInfo.Arguments = _pArg_c;
                    mProcess_O.StartInfo.WindowStyle = _WindowStyle_E;
                    mProcess_O.Start();
                    tRES = true;
                }
                catch( Exception e ) {Debugger.Log(0, "1", "Start: " + e.Message + Environment.NewLine);}
                return tRES;
            }

            public IntPtr MainWindowHandle()
            {
                return (mProcess_O != null) ? mProcess_O.MainWindowHandle : IntPtr.Zero;
            }

            /// <summary>
            /// Kill ends the process at once without letting it close its window. It returns false
            /// when the process was never started or has already exited.
            /// </summary>
            public bool Stop() 
            {	
                bool tRES = false;
                try
                {
                    mProcess_O.Kill();
                    tRES = true;
                }
                catch( Exception e ) {Debugger.Log(0, "1", "Stop: " + e.Message + Environment.NewLine);}
                return tRES;
            }
        }
    }
}
