using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Q3.SL.Demos.ExClasses
{
    /// <summary>
    /// Binding converter that wraps a Color in a new SolidColorBrush for display. It only works one
    /// way, because ConvertBack throws.
    /// </summary>
    public class ColorToBrushConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast throws if the bound value is null or is not a Color.
            return new SolidColorBrush((Color)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
