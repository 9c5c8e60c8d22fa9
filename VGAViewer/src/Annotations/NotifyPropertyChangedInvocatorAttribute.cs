/*
 * Marks a method that raises PropertyChanged (MainWindow.OnPropertyChanged). It only informs code
 * analysis tools and does nothing at run time.
 */
using System;

namespace VGAViewer.Annotations
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
