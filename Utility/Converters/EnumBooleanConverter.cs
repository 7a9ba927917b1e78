using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Utility.Converters
{
    /// <summary>
    /// Enum Boolean Converter.
    /// </summary>
    public class EnumBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value to produce the binding target.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>System.Object.</returns>
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // The parameter names the enum member this button stands for, given as text such as a
            // ConverterParameter in markup.
            var param = parameter as string;
            if (param == null)
            {
                return DependencyProperty.UnsetValue;
            }
            // A value outside the enum's defined members leaves every button unset rather than
            // false. A null value throws here.
            if (!Enum.IsDefined(value.GetType(), value))
            {
                return DependencyProperty.UnsetValue;
            }
            // Parsing uses the bound value's own enum type, so the parameter must match a member
            // name of that type or Parse throws.
            return Enum.Parse(value.GetType(), param).Equals(value);
        }

        /// <summary>
        /// Converts back.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>System.Object.</returns>
        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            var param = parameter as string;
            var val = (bool)value;
            // An unchecked button leaves the source as it is, so the button just checked in its
            // group keeps its value. A missing parameter falls back to the QuickSetup member.
            if (!val)
                return Binding.DoNothing;
            if (param == null)
            {
                object newValue;
                try
                {
                    newValue = Enum.Parse(targetType, "QuickSetup");
                }
                catch (Exception)
                {
                    // Enums without a QuickSetup member leave the source unchanged.
                    newValue = DependencyProperty.UnsetValue;
                }

                return newValue;
            }

            return Enum.Parse(targetType, param);
        }
    }
}
