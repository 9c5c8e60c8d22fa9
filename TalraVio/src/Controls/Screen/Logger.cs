/*
 * A static holder for a log4net logger. Initialize must run before Debug, which calls Log
 * directly.
 */
using System.Diagnostics;


namespace TalraVio.Controls.Screen;

public static class Logger
{
    public static log4net.ILog Log { get; set; }
    public static void Initialize(log4net.ILog log)
    {
        Log = log;
    }

    public static void Debug(string text)
    {
        Log.Debug(text); 
    }
}
