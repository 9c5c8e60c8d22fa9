/*
 * Two cell models. ScreenCell keeps the raw character code and attribute byte as received.
 * ScreenCellMedia keeps a decoded character with its foreground and background brushes for WPF
 * binding.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;


namespace TalraVio.Controls.Screen;

/// <summary>
/// LinXCommunication fills both shorts from single bytes, so each ranges 0–255. The drawing engines
/// split Attribute into two palette-index nibbles.
/// </summary>
public class ScreenCell
{
    public ScreenCell()
    {
        Character = 0;
        Attribute = 0;
    }

    public ScreenCell(short character, short attribute)
    {
        Character = character;
        Attribute = attribute;
    }

    public short Character { get; set; }
    public short Attribute { get; set; }
}

public class ScreenCellMedia : INotifyPropertyChanged
{
    private char _character;
    private Brush _charBrush;
    private Brush _charBackground;

    public ScreenCellMedia()
    {
        Character = ('.');
        CharBrush = System.Windows.Media.Brushes.White;
        CharBackground = System.Windows.Media.Brushes.Black;
    }

    public ScreenCellMedia(char text, System.Windows.Media.Brush charbrush, System.Windows.Media.Brush charBack)
    {
        Character = text;
        CharBrush = charbrush;
        CharBackground = charBack;
    }


    public event PropertyChangedEventHandler PropertyChanged;


    public char Character
    {
        get => _character;
        // Each setter raises PropertyChanged even when the value is unchanged. The constructors
        // raise it too, before any handler can be attached.
        set
        {
            _character = value;
            OnPropertyChanged();
        }
    }

    public Brush CharBrush
    {
        get => _charBrush;
        set
        {
            _charBrush = value;
            OnPropertyChanged();
        }
    }

    public Brush CharBackground
    {
        get => _charBackground;
        set
        {
            _charBackground = value;
            OnPropertyChanged();
        }
    }


    /// <summary>
    /// CallerMemberName fills in the calling property's name, so the setters pass no argument.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
