/*
 * Lists sixteen console color names with implicit values 0 to 15 in declared order, so reordering
 * shifts later values.
 */
using System;

namespace TalraVio.Console
{
    /// <summary>
    /// MulticamColor available for MConsole
    /// </summary>
    public enum MulticamColor
    {
        FontColorMain,
        BlueDarkScreen,
        DarkGreen,
        GreenBlue,
        DarkRed,
        DarkViolet,
        Warning,
        MainBackground,

        /// <summary>
        /// The blank line does not break numbering; DarkGrey is 8.
        /// </summary>
        DarkGrey,
        MainSecondMenu,
        GreenFlash,
        LightBlue,
        RedError,
        MainMenu,
        Yellow,
        FontColorWhite,
    }
}
