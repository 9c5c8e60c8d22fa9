/*
 * An exception carrying a LinXErrorCode; its parameterless form supplies code 0 and the default
 * texts.
 */
using System;

namespace TalraVio.Controls.Screen.LinX;

class LinXException : Exception
{
    public LinXErrorCode ErrorInfo { get; set; }
    public LinXException() : base()
    {
        ErrorInfo = new LinXErrorCode();
    }

    public LinXException(LinXErrorCode error) : base()
    {
        ErrorInfo = error;
    }
}
