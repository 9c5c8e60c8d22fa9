/*
 * Names uint codes for remote buttons and for three input types; members are declared out of
 * numeric order, so a cast from an undeclared integer yields an unnamed value rather than failing.
 */
namespace TalraVio.UserControl.Remote
{
    public enum RemoteButton : uint
    {
        MENU = 0x1A,
        SHIFT = 0x1B,

        F1 = 0x10,
        F2 = 0x11,
        F3 = 0x12,
        F4 = 0x13,
        F5 = 0x14,
        F6 = 0x15,
        F7 = 0x16,
        F8 = 0x17,
        F9 = 0x18,
        F0 = 0x19,
        CLEAR = 0x1C,
        ENTER = 0x1D,
        A = 0x0B,
        B = 0x0A,
        C = 0x02,
        D = 0x01,
        PLAY = 0x03,
        LASTCUE = 0x05,
        MARK = 0x04,
        RECORD = 0x07,
        PRVCTL = 0x06,
        PLST = 0x08,
        BROWSE = 0x0C,
        IN = 0x0D,
        OUT = 0x0E,
        TAKE = 0x0F,
        E1 = 0x1E,
        E2 = 0x1F,
        E3 = 0x09,
        /// <summary>
        /// AP, BP, CP and DP each equal A, B, C and D plus 0x40.
        /// </summary>
        AP = 0x4B,
        BP = 0x4A,
        CP = 0x42,
        DP = 0x41,
        NETWORK = 0x43,
        GOTOTC = 0x45,
        FASTJOG = 0x44,
        RETURN = 0x47,
        PAGE = 0x46,
        LOOP = 0x48,
        INSERT = 0x4C,
        GOTOIN = 0x4D,
        GOTOOUT = 0x4E,
        LEVER = 0x4F,

        /// <summary>
        /// 0xFF lies above every other code here.
        /// </summary>
        NONE = 0xFF
    }
    public enum RemoteType : uint
    {
        BUTTON = 0x40,
        DIAL = 0x41,
        LEVER = 0x42
    }
}
