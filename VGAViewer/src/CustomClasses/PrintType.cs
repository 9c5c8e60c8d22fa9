/*
 * Screenshot formats that the print button cycles through, from Txt up to Jpg (MainWindow.Print_OnClick
 * relies on that order): the console text, or its image in one of the picture formats.
 */
namespace VGAViewer.CustomClasses
{
    public enum PrintType
    {
        Txt,
        Bmp,
        Png,
        Jpg
    }
}
