/*
 * Value converter for WPF bindings that offsets a numeric bound value by a constant given as the
 * converter parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TalraVio.UserControl.Console
{
    class RelativeIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Value must be a boxed double, and the parameter is parsed with the current culture;
            // for example, 100 with "-20" gives 80.
            return (double)value + double.Parse(parameter.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
