using System.Reflection;
using System.Resources;

namespace QuestionnaireModule
{
    /// <summary>
    /// Gives a button's text from the assembly's string resources.
    /// </summary>
    public class ButtonsTextConverter
    {
        private readonly ResourceManager _Resources;

        public ButtonsTextConverter(Assembly assembly)
        {
            _Resources = new ResourceManager(assembly.GetName().Name + ".Properties.Resources", assembly);
        }

        /// <summary>
        /// The resource text of the key; the key itself when there is none (or the kind is not "string").
        /// </summary>
        public string CellTextConvertor(string key, string kind)
        {
            if (key == null || kind != "string")
                return key;
            return _Resources.GetString(key) ?? key;
        }
    }
}
