/*
 * Reads user32 GetKeyState for a key; the high bit 0x8000 of the returned short means the key is
 * down now.
 */
using System.Runtime.InteropServices;

namespace TalraVio.Controls.Screen;

internal static class NativeKeyboard
{
    const int KeyPressed = 0x8000;

    [DllImport("user32.dll")]
    private static extern short GetKeyState(int key);

    public static bool IsKeyDown(KeyCode key)
    {
        return (GetKeyState((int)key) & KeyPressed) != 0;
    }
}
