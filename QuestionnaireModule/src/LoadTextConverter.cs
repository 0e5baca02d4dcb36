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
            string str = value as string;
            return new ButtonsTextConverter(_executingAssembly).CellTextConvertor(str, "string");
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
