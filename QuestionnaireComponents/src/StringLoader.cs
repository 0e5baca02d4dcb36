/*
 * Reads localized strings from the resource set named by ModuleName in the entry assembly. It uses
 * the culture built from LCID unless a culture id is passed. Error boxes take their title and text
 * from a pair of keys made by adding "_Title" and "_Msg" to one id.
 */
using System;
using System.Windows;
using System.Reflection;
using System.Text;


namespace QuestionnaireComponents
{
    public static class StringLoader
    {
        public static readonly string ModuleName = "AGHQESVMods";
        /// <summary>
        /// Loaded once, when the class is first used, from the file path of the process's entry
        /// assembly.
        /// </summary>
        static System.Reflection.Assembly EntryAssembly = System.Reflection.Assembly.LoadFile(Assembly.GetEntryAssembly().Location);

        /// <summary>
        /// Public and mutable. Changing it switches the culture for every later call that passes no
        /// lcid.
        /// </summary>
        public static int LCID = 1033;

        public static string GetText(string TextID)
        { return GetText(TextID, LCID); }
        public static string GetText(string TextID, int lcid)
        {
            // A new ResourceManager is built on every lookup. None is cached.
            System.Resources.ResourceManager rs = 
                new System.Resources.ResourceManager(ModuleName, EntryAssembly);

            try
            {
                return rs.GetString(TextID, new System.Globalization.CultureInfo(lcid));
            }
            catch (ArgumentException)
            {
                rs = new System.Resources.ResourceManager(
                    ModuleName, EntryAssembly);
            }

            return rs.GetString(TextID, new System.Globalization.CultureInfo(lcid));
        }
        public static void GetErrorText(string ResID, out string Title, out string Msg)
        {
            // For example, ResID "Save" reads the keys "Save_Title" and "Save_Msg".
            Title =
                GetText(ResID + "_Title");
            Msg =
                GetText(ResID + "_Msg");
        }
        public static void ShowErrorMsgBox(string resourceID)
        {
            string Msg, Title;

            StringLoader.GetErrorText(resourceID, out Title, out Msg);

            System.Windows.MessageBox.Show(
                Msg, Title,
                System.Windows.MessageBoxButton.OK,
                System.Windows.MessageBoxImage.Error);
        }
        public static void ShowErrorMsgBox(string resourceID, string message)
        {
            string Msg, Title;

            StringLoader.GetErrorText(resourceID, out Title, out Msg);

            // The caller's message is appended on a new line after the resource text.
            MessageBox.Show(
                Msg + Environment.NewLine + message, Title,
                MessageBoxButton.OK, MessageBoxImage.Error);
        }
        public static MessageBoxResult ShowMsgBox(
            string MsgResID, string TitleResID,
            MessageBoxButton Button, MessageBoxImage Icon)
        {
            // Both ids are looked up with the current LCID, and the user's button choice is
            // returned to the caller.
            return System.Windows.MessageBox.Show(
                StringLoader.GetText(MsgResID),
                StringLoader.GetText(TitleResID),
                Button, Icon);
        }
    }
}
