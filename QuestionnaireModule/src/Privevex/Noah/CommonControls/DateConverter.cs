using Privevex.Noah.ExternalComponents.EnumTypes;
using System;
using System.Windows.Data;

namespace Privevex.Noah.CommonControls
{
    public class DateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime date;

            // A parsed date is returned for any non-birth-date parameter, while a birth date must
            // also differ from both sentinel limits. A null value does not parse.
            if (DateTime.TryParse(value?.ToString(), out date)
                && (!parameter.Equals(DateInputType.BirthDate)
                || (parameter.Equals(DateInputType.BirthDate)
                && !date.Equals(AgeControlDefault.MaxBirthDate)
                && !date.Equals(AgeControlDefault.MinBirthDate))))
            {
                return date;
            }

            // Null, unparsable input or a birth date equal to a sentinel limit yields null, which
            // leaves the field empty.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime? date = value as DateTime?;

            // Null and values equal to DateTime.MinValue are both written back as the string
            // "00:00:00", never as a DateTime.
            if (date == null || date.ToString() == DateTime.MinValue.ToString())
            {
                return "00:00:00";
            }

            return date;
        }
    }    
}
