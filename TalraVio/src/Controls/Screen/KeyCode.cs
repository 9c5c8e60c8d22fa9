/*
 * Maps arrow, Alt, Ctrl, P and V keys to explicit numbers, so member order does not matter.
 */
namespace TalraVio.Controls.Screen
{
    /// <summary>
    /// KeyCode enumeration definition.
    /// </summary>
    internal enum KeyCode
    {
        Left = 37,
        Up = 38,
        Right = 39,
        Down = 40,
        Alt = 18,
        LCtrl = 162,
        RCtrl = 163,
        P = 80,
        V = 86,
    }
}
