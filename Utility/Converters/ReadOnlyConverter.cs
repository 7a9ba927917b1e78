/*
 * Maps a boolean binding value to a mouse cursor, the No cursor for true and the arrow for false,
 * and cannot convert back.
 */
using System;
using System.Windows.Data;
using System.Windows.Input;

namespace Utility.Converters
{
    /// <summary>
    /// Read Only Converter.
    /// </summary>
    public class ReadOnlyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-boolean value makes this unboxing cast throw.
            if ((bool) value)
            {
                return Cursors.No;
            }
            else
            {
                return Cursors.Arrow;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any binding that writes back to its source through this converter fails here.
            throw new NotSupportedException();
        }
    }
}
