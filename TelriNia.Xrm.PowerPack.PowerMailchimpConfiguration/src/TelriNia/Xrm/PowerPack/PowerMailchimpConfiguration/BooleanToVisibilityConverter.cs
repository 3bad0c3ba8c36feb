/*
 * Maps only a boxed true to Visible; false, null or any other value collapses the element.
 * ConvertBack gives true only for Visible.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TelriNia.Xrm.PowerPack.PowerMailchimpConfiguration
{
    /// <summary>Shows an element while its bound flag (such as ShowPaymentSection) is true.</summary>
    public class BooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return true.Equals(value) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Visibility.Visible.Equals(value);
        }
    }
}
