/*
 * A WPF value converter that hands the bound value to a new ButtonsTextConverter built on this
 * assembly, with the kind "string"; a value that is not a string is passed as null.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Reflection;

namespace QuestionnaireModule
{
    public class LoadTextConverter : IValueConverter
    {
        static Assembly _executingAssembly = Assembly.GetExecutingAssembly();
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return new ButtonsTextConverter(_executingAssembly).CellTextConvertor(value as string, "string");
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion back is not supported and always gives null.
            return null;
        }
    }
}
