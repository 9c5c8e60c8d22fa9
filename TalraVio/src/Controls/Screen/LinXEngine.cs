/*
 * Runs the screen polling loop over a LinXCommunication. Start blocks its thread; each pass
 * fetches the screen, raises LinXScreenReceive and sleeps _refreshTime milliseconds. When a
 * LinXException arrives with the link down, ConnectionTentatives retries Connect and reports
 * progress through ErrorOccured. The loop ends when Stop clears _running, when Connected is false
 * after a pass, or when the retries run out and set _forceStopRequested. The file also defines the
 * error and screen event argument types.
 */
using LinxCsApi;
using TalraVio.Controls.Screen.LinX;
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;


namespace TalraVio.Controls.Screen;

public class LinXEngine
{
    static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    public delegate void LinXScreenEventHandler(object sender, ScreenEvent e);
    public event LinXScreenEventHandler LinXScreenReceive;
    public delegate void LinXErrorOccured(object sender, LinXErrorCode e);
    public event LinXErrorOccured ErrorOccured;

    bool _running;
    public LinXCommunication LinXCommunication { get; set; }
    int _refreshTime;

    public static readonly int _nbColumns = 80;
    public static readonly int _nbLines = 25;
    /// <summary>
    /// 2000 cells. LinXCommunication sizes and decodes its screen arrays with this value.
    /// </summary>
    public static readonly int _maxbuffer = _nbColumns * _nbLines;


    public LinXEngine()
    {
        LinXCommunication = new LinXCommunication();
        _running = false;
        _refreshTime = 50;
    }

    /// <summary>
    /// Replaces the default LinXCommunication made by this(). No connection is opened here; Start
    /// reaches Connect through the reconnect path when its first poll fails.
    /// </summary>
    public LinXEngine(string ipServeur, int refreshTime) : this()
    {
        LinXCommunication = new LinXCommunication(ipServeur);
        LinXCommunication.KeyHasBeenPressed += LinXCommunication_LinXScreenReceive;
        _refreshTime = refreshTime;
        log.Info("Engine connected to " + ipServeur);
    }

    private void LinXCommunication_LinXScreenReceive(object sender, ScreenEvent e)
    {
    }

    public LinXEngine(IPAddress ipServeur, int refreshTime) : this(ipServeur.ToString(), refreshTime)
    {
    }

    /// <summary>
    /// Never reset, so after the retries are exhausted any later Start runs a single pass.
    /// </summary>
    bool _forceStopRequested = false;

    /// <summary>
    /// Takes effect at the loop test, after the current poll and sleep finish.
    /// </summary>
    public void Stop()
    {
        _running = false;
    }
    public void Start()
    {
        _running = true;
        log.Info("Start LinX Engine");
        do
        {
            try
            {
                LinXScreenReceive?.Invoke(this,
                new ScreenEvent(LinXCommunication.GetScreenBuffer()));

            }
            catch (LinXException e)
            {

                if (!LinXCommunication.Connected)
                {
                    System.Console.WriteLine("Unable to connect... reboot or crash ?");
                    ConnectionTentatives(e.ErrorInfo, 3600, 1000);
                }
            }

            Thread.Sleep(_refreshTime);

        } while (_running && LinXCommunication.Connected && !_forceStopRequested);
        log.Info("LinX Engine was stopped");
    }

    /// <summary>
    /// Calls Connect for at most the given number of attempts, sleeping the given milliseconds
    /// after each failure; with 3600 and 1000 that is about an hour of one-second waits. Before
    /// each attempt it raises ErrorOccured with the same errorInfo object, whose errorTxt it
    /// overwrites.
    /// </summary>
    private void ConnectionTentatives(LinXErrorCode errorInfo, int times, int milliseconds)
    {
        int currentNbTentatives = 0;
        log.Info("Unable to connect serveur connection tentatives requested..."
            + currentNbTentatives + "/" + times + "...");


        do
        {

            currentNbTentatives++;
            errorInfo.errorTxt = "Connecting to server " + LinXCommunication.IPAddress?.ToString() + "...";
            ErrorOccured?.Invoke(this, errorInfo);

            log.Debug("Tentative " + currentNbTentatives + "/" + times + "...");

            uint ret = LinXCommunication.Connect();

            if (ret != (uint)LinxCsApi.LinxCsApi.LINX_RESCODE.LINX_RES_SUCCESS)
            {
                log.Debug("Failed... wait" + milliseconds.ToString() + "ms");
                Thread.Sleep(milliseconds);
            }
        } while ((currentNbTentatives < times) && !LinXCommunication.Connected);
        if (LinXCommunication.Connected)
        {
            // A default LinXErrorCode with code 0 tells listeners the link is back.
            ErrorOccured?.Invoke(this, new LinXErrorCode());
        }
        // Reaching the attempt limit without a link sets the force-stop flag, so Start's loop
        // ends after this pass.
        if (currentNbTentatives >= times && !LinXCommunication.Connected)
        {
            _forceStopRequested = true;
            log.Info("Force User to restart App manually");
        }
    }
}

/// <summary>
/// ConnectionTentatives raises the parameterless form, with code 0, as its recovery notice.
/// </summary>
public class LinXErrorCode : EventArgs
{
    public uint errorCode { get; set; }
    public string? errorCodeTxt { get; set; }
    public string errorTxt { get; set; }

    public LinXErrorCode()
    {
        errorCode = 0;
        errorCodeTxt = "";
        errorTxt = "...";
    }
    public LinXErrorCode(uint errorCode, string errorCodeTxt, string errorTxt) : this()
    {
        this.errorCode = errorCode;
        this.errorCodeTxt = errorCodeTxt;
        this.errorTxt = errorTxt;
    }
}

/// <summary>
/// Holds the cell array as given, without copying it.
/// </summary>
public class ScreenEvent : EventArgs
{
    public ScreenCell[] screenBuffer { get; set; }
    public ScreenEvent(ScreenCell[] newScreen)
    {
        screenBuffer = newScreen;
    }
}
