/*
 * Declares three enums with identical members and values; steady colors carry 0xFF in the high
 * byte and blinking ones 0x00, while 0xAA pairs with red and 0x55 with green.
 */
using System.Windows.Forms;

namespace TalraVio.Remote
{
    #region Led_Alo

    public enum LedChanged : uint
    {
        OFF =           0x00,
        RED =           0xFFAA,
        GREEN =         0xFF55,
        BLINKRED =      0x00AA,
        BLINKGREEN =    0x0055,

        /// <summary>
        /// IDEM and CHANGED share the high byte 0xEE, which no color value uses.
        /// </summary>
        IDEM =          0xEE00,
        CHANGED =       0xEEFF
    }

    public enum LedMode : uint
    {
        OFF =           0x00,
        RED =           0xFFAA,
        GREEN =         0xFF55,
        BLINKRED =      0x00AA,
        BLINKGREEN =    0x0055,

        IDEM =          0xEE00,
        CHANGED =       0xEEFF
    }

    public enum LedState : uint
    {
        OFF =           0x00,
        RED =           0xFFAA,
        GREEN =         0xFF55,
        BLINKRED =      0x00AA,
        BLINKGREEN =    0x0055,

        IDEM =          0xEE00,
        CHANGED =       0xEEFF
    }

    #endregion
}
