using Privevex.Noah.ExternalComponents.EnumTypes;
using System;
using System.Windows.Data;

namespace Privevex.Noah.CommonControls
{
    public class BirthDateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime date;

            // Both branches return date, so the result never depends on the parameter. A null
            // value does not parse.
            if (DateTime.TryParse(value?.ToString(), out date)
                && !parameter.Equals(DateInputType.BirthDate)
                || (parameter.Equals(DateInputType.BirthDate)
                && !date.Equals(AgeControlDefault.MaxBirthDate)
                && !date.Equals(AgeControlDefault.MinBirthDate)))
            {
                return date;
            }

            // A failed parse, or a null value, still returns a value here: DateTime.MinValue rather
            // than null.
            return date;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime? date = value as DateTime?;

            // Null and DateTime.MinValue both map to the string "00:00:00".
            if (date == null || date.ToString() == DateTime.MinValue.ToString())
            {
                return "00:00:00";
            }

            return date;
        }
    }    
}
