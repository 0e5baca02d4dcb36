using System;
using System.Resources;
using System.Reflection;
using System.Windows;
using Privevex.Noah.BaseAPI.Config;
using Privevex.Noah.InternalComponents;
using Privevex.Noah.BaseAPI.Data;
using Privevex.Noah.BaseAPI.Action;
using System.Globalization;
using QuestionnaireComponents;
using log4net;

namespace QuestionnaireModule
{
    public static class Utility
    {
        #region Module definition
        internal readonly static int ManufacturerID = 1;
        internal readonly static int ManufacturerModuleID = 70; // Module BaseDevelopment
        /// <summary>
        /// Manufacturer ID in the high 16 bits, module number in the low 16: (1 &lt;&lt; 16) + 70 =
        /// 65606.
        /// </summary>
        internal readonly static int ModuleID = (ManufacturerID << 16) + ManufacturerModuleID;
        
        // Application Studio Id
        internal readonly static short AliasManufacturerID = 1;
        internal readonly static short AliasManufacturerModuleID = 13;
        /// <summary>
        /// Same packing as ModuleID: (1 &lt;&lt; 16) + 13 = 65549.
        /// </summary>
        internal readonly static int AliasModuleID = (AliasManufacturerID << 16) + AliasManufacturerModuleID;
        /// <summary>
        /// Used as a full module ID directly, not built from a manufacturer/module pair.
        /// </summary>
        internal readonly static int AliasAppModuleID = 65958;

        public readonly static string ModuleName = "Questionnaire"; 
        #endregion

        #region class definition
        private static Assembly ExecutingAssembly = Assembly.GetExecutingAssembly();
        #endregion

        #region Localization

        /// <summary>
        /// Fallback culture used whenever no other lookup gives text; 1033 is en-US.
        /// </summary>
        public static int LCID = 1033;


        /// <summary>
        /// Get a localized string from the resources.
        /// </summary>
        /// <param name="TextID">The key to the string</param>
        /// <returns>The value of the key or "TextID".</returns>
        /// <remarks>It is recommended to prefix the key with M{ModuleID}_ to avoid duplicates.</remarks>
        public static string GetText(string TextID)
        {
            var lcid = LCID;
            // A language ID of 0 is treated as language 1 before the configuration lookup.
            var appLangId = ApplicationEnvironment.NoahConfiguration.ApplicationLanguageId;
            if (appLangId == 0)
            {
                appLangId = 1;
            }
            var configLanguage = NoahConfigurationDataSet.Languages.FindByLanguageId(appLangId);
            if (configLanguage != null)
            {
                lcid = configLanguage.Lcid;
            }
            // The UI culture of the thread is tried first; the configured language LCID is only
            // the fallback, and the result may still be empty.
            var result = ModuleLocalization.GetText(ModuleID, System.Threading.Thread.CurrentThread.CurrentUICulture.LCID, TextID, ExecutingAssembly);
            if (string.IsNullOrEmpty(result))
            {
                result = ModuleLocalization.GetText(ModuleID, lcid, TextID, ExecutingAssembly);
            }
            return result;
        }
        /// <summary>
        /// Get a localized string from the resources.
        /// </summary>
        /// <param name="ResID">The resource ID</param>
        /// <param name="Title">Return the title, has to be defined like: Private Const Title = "Title"</param>
        /// <param name="Msg">Return the text, has to be defined like: Private Const Text = "Text"</param>
        public static void GetErrorText(string ResID, out string Title, out string Msg)
        {
            int LocalLCID = LCID;
            // 4096 and 3072 are the placeholder LCIDs .NET reports for cultures without a real
            // LCID; constructing CultureInfo from them is avoided and LCID is used instead.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.LCID != 4096 && System.Threading.Thread.CurrentThread.CurrentUICulture.LCID != 3072)
            {
                LocalLCID = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
            }

            // The resource base name is the numeric module ID, e.g. "65606".
            ResourceManager Res = new ResourceManager(ModuleID.ToString(), ExecutingAssembly);

            Title = Res.GetString(string.Format("ERROR{0}__TITLE", ResID), new CultureInfo(LocalLCID));
            if (string.IsNullOrEmpty(Title))
            {
                Title = Res.GetString(string.Format("ERROR{0}__TITLE", ResID), new CultureInfo(LCID));
            }

            Msg = Res.GetString(string.Format("ERROR{0}__TEXT", ResID), new CultureInfo(LocalLCID));
            if (string.IsNullOrEmpty(Msg))
            {
                Msg = Res.GetString(string.Format("ERROR{0}__TEXT", ResID), new CultureInfo(LCID));
            }

            // Never returns empty text; a missing key gives a readable placeholder naming the key.
            if (string.IsNullOrEmpty(Title))
            {
                Title = string.Format("Unknown title for ERROR{0}__TITLE.", ResID);
            }
            if (string.IsNullOrEmpty(Msg))
            {
                Msg = string.Format("Unknown message for ERROR{0}__TEXT.", ResID);
            }
        } 
        #endregion Localization

        #region error messages
        /// <summary>
        /// Shows a modal message box with localized title and message.
        /// </summary>
        /// <param name="resourceID">The resource ID</param>
        public static void ShowErrorMsgBox(string resourceID)
        {
            string title;
            string message;
            GetErrorText(resourceID, out title, out message);

            MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// The extra message is appended after the localized text, separated by one space.
        /// </summary>
        public static void ShowErrorMsgBox(string resourceID, string message)
        {
            string title;
            string localizedmessage;
            GetErrorText(resourceID, out title, out localizedmessage);

            MessageBox.Show(localizedmessage + " " + message, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        public static MessageBoxResult ShowMsgBox(string MsgResID, string TitleResID, MessageBoxButton Button, MessageBoxImage Icon)
        {
            string TextMsg = string.Empty;
            string TextTitle = string.Empty;

            // Only MsgResID drives the lookup; the title also comes from the
            // ERROR{MsgResID}__TITLE entry.
            GetErrorText(MsgResID, out TextTitle, out TextMsg);

            return System.Windows.MessageBox.Show(TextMsg, TextTitle, Button, Icon);
        } 
        #endregion

        #region Utility methods
        /// <summary>
        /// Gets the type of the Questionnaire from the Public and Private Blob.
        /// </summary>
        /// <param name="ActionID">Action ID of the 'Privevio Questionnaire' action</param>
        /// <param name="PublicBlob">Public Blob of the 'Privevio Questionnaire' action</param>
        /// <returns>Type of the Questionnaire</returns>
        public static QuestionnaireNoahActionModelType GetQuestionnaireType(int ActionID, byte[] PublicBlob)
        {
            #region Parameter validation

            // Rejects an ID of 0 and a null blob before reading the blob; both throw
            // ArgumentException.
            if (ActionID == 0)
            {
                throw new ArgumentException("Invalid argument: " + Environment.NewLine + "ActionID = 0, QuestionnaireType is unknown");
            }
            if (PublicBlob == null)
            {
                throw new ArgumentException("Invalid argument: " + Environment.NewLine + "PublicBlob is null");
            }
            #endregion

            return QuestionnaireAction.GetQuestionnaireTypeInPublicBlob(PublicBlob);
        }
        #endregion


        /// <summary>
        /// True for the module's own ID and both alias IDs, so actions saved under any of them are
        /// handled here.
        /// </summary>
        public static bool ActionHandledByModule(int moduleID)
        {
            if (moduleID == AliasModuleID || moduleID == AliasAppModuleID || moduleID == ModuleID)
                return true;
            else
                return false;
        }
    }
}
