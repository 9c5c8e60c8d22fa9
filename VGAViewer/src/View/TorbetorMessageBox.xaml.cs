/*
 * Asks what to do with a server that another user holds: Cancel (also when the window is closed),
 * Force (take the server over) or ReadOnly (watch it without sending keys). The answer is in
 * ResultStatus once ShowDialog returns.
 */
using System.Windows;

namespace VGAViewer.View
{
    public enum EWinStatus
    {
        Cancel,
        Force,
        ReadOnly
    }

    public partial class TorbetorMessageBox : Window
    {
        public EWinStatus ResultStatus { get; private set; } = EWinStatus.Cancel;

        public TorbetorMessageBox(string message)
        {
            InitializeComponent();
            MessageText.Text = message;
        }

        private void Answer(EWinStatus status)
        {
            ResultStatus = status;
            Close();
        }

        private void Cancel_OnClick(object sender, RoutedEventArgs e) => Answer(EWinStatus.Cancel);

        private void Force_OnClick(object sender, RoutedEventArgs e) => Answer(EWinStatus.Force);

        private void ReadOnly_OnClick(object sender, RoutedEventArgs e) => Answer(EWinStatus.ReadOnly);
    }
}
