/*
 * Convert ignores its input and always yields DateTime.MinValue. ConvertBack returns the string
 * "00:00:00" for null, or for a value whose text matches DateTime.MinValue's, and otherwise
 * returns the date itself.
 */
using System;
using System.Windows.Data;

namespace Privevex.Noah.CommonControls
{
    public class MinDateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DateTime.MinValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime? date = value as DateTime?;

            // Both sides are formatted with the current culture, so the check compares their text,
            // not their ticks.
            if (date == null || date.ToString() == DateTime.MinValue.ToString())
            {
                return "00:00:00";
            }
            return date;
        }
    }    
}
