/*
 * Turns a nullable bool into a brush: null gives transparent, true green and false dim gray.
 * ConvertBack reports whether the brush is the shared green brush.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace FRStatusViewerControl
{
    public class BoolToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
            {
                return Brushes.Transparent;
            }
            // Any non-null value must be a bool, because this cast unboxes.
            bool val = (bool)value;
            return val ? Brushes.Green : Brushes.DimGray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            SolidColorBrush val = (SolidColorBrush)value;
            return val == Brushes.Green;
        }
    }
}
