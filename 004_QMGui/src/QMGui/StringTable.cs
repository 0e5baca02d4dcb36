namespace QMGui {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal class StringTable {
        
        /// <summary>
        /// Shared by all callers; never assigned in this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Holds the culture used for lookups; stays null because the Culture setter discards its
        /// value.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Kept so the class can be instantiated, though every member is static and reached through
        /// the class name.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringTable() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Returns the cached manager as it stands; nothing here creates it, so callers get
                // null until resourceMan is assigned elsewhere, and must check before calling
                // GetString.
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Reads back the stored culture, which is never changed by the setter below, so
            // assigning Culture has no effect on what is returned.
            get {
                return resourceCulture;
            }
            // Ignores the assigned value, so setting a culture does not switch the language of any
            // string returned by this class.
            set {
            }
        }

        /// <summary>
        /// Menu captions share the same rule as the rest of the table: the getter returns null, so
        /// a menu item built from it gets no text.
        /// </summary>
        internal static string mnuGeneralInstructions {
            get {
                return null;
            }
        }
        
        internal static string mnuModuleHelp {
            get {
                return null;
            }
        }
        
        internal static string mnuPrintQuestionnaire {
            get {
                return null;
            }
        }
        
        internal static string mnuPrintSubMenuName {
            get {
                return null;
            }
        }
        
        internal static string mnuQuestionnaireSpecific {
            get {
                return null;
            }
        }
        
        internal static string mnuUsingQuestionnaire {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// The ResourceString entries are keyed by a number only; their getters return null like
        /// every other entry.
        /// </summary>
        internal static string ResourceString1030 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1031 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1033 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1035 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1036 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1038 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1040 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1041 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1043 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1044 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1045 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1046 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1049 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString1053 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString2052 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString2057 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString2064 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString2070 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString3081 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString3082 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString3084 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString4105 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString4108 {
            get {
                return null;
            }
        }
        
        internal static string ResourceString5129 {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// The str entries hold message and prompt texts; each getter returns null, so a message
        /// box built from one shows an empty body or caption.
        /// </summary>
        internal static string strCloseModule {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// Error texts return null as well, so code that reports a failure with one of these shows
        /// no explanation text.
        /// </summary>
        internal static string strErrorActionNotRecognized {
            get {
                return null;
            }
        }
        
        internal static string strErrorAddQuestionnaireData {
            get {
                return null;
            }
        }
        
        internal static string strErrorContactAddIn {
            get {
                return null;
            }
        }
        
        internal static string strErrorInstall {
            get {
                return null;
            }
        }
        
        internal static string strErrorLoadingQuestionnaire {
            get {
                return null;
            }
        }
        
        internal static string strErrorLoadQuestionnaireTypes {
            get {
                return null;
            }
        }
        
        internal static string strErrorLogfile {
            get {
                return null;
            }
        }
        
        internal static string strErrorNewQuestionnaire {
            get {
                return null;
            }
        }
        
        internal static string strErrorPrint {
            get {
                return null;
            }
        }
        
        internal static string strErrorPrintActionPublicData {
            get {
                return null;
            }
        }
        
        internal static string strErrorPrintLanguage {
            get {
                return null;
            }
        }
        
        internal static string strErrorPrintLoadingAddIn {
            get {
                return null;
            }
        }
        
        internal static string strErrorPrintRegister {
            get {
                return null;
            }
        }
        
        internal static string strErrorPrintUnableToPrint {
            get {
                return null;
            }
        }
        
        internal static string strErrorQuestionnaireFilesModified {
            get {
                return null;
            }
        }
        
        internal static string strErrorQuestionnaireNotInstalled {
            get {
                return null;
            }
        }
        
        internal static string strErrorQuestionnaireWrongVersion {
            get {
                return null;
            }
        }
        
        internal static string strErrorReadNoahUserSetup {
            get {
                return null;
            }
        }
        
        internal static string strErrorRetriveQuestionnaireData {
            get {
                return null;
            }
        }
        
        internal static string strErrorSaveQuestionnaireData {
            get {
                return null;
            }
        }
        
        internal static string strErrorSaveUserPreferences {
            get {
                return null;
            }
        }
        
        internal static string strErrorSetDefaultQuestionnaire {
            get {
                return null;
            }
        }
        
        internal static string strErrorShowQuestionnaireHelp {
            get {
                return null;
            }
        }
        
        internal static string strErrorStartModule {
            get {
                return null;
            }
        }
        
        internal static string strErrorTranslation {
            get {
                return null;
            }
        }
        
        internal static string strErrorUnableToCreateFDV {
            get {
                return null;
            }
        }
        
        internal static string strErrorUnhandledException {
            get {
                return null;
            }
        }
        
        internal static string strErrorUninstall {
            get {
                return null;
            }
        }
        
        internal static string strErrorWriteNoahUserSetup {
            get {
                return null;
            }
        }
        
        internal static string strInstallLatestVersionOfQuestionnaire {
            get {
                return null;
            }
        }
        
        internal static string strInstallQuestionnaire {
            get {
                return null;
            }
        }
        
        internal static string strLoading {
            get {
                return null;
            }
        }
        
        internal static string strNoPrinterInstalled {
            get {
                return null;
            }
        }
        
        internal static string strPrintNotAvailable {
            get {
                return null;
            }
        }
        
        internal static string strQIsReadOnly {
            get {
                return null;
            }
        }
        
        internal static string strQModule {
            get {
                return null;
            }
        }
        
        internal static string strQuestionnaire {
            get {
                return null;
            }
        }
        
        internal static string strQuestionnaireEdit {
            get {
                return null;
            }
        }
        
        internal static string strQuestionnaireNew {
            get {
                return null;
            }
        }
        
        internal static string strQuestionnaireReadOnly {
            get {
                return null;
            }
        }
        
        internal static string strReEnterChanges {
            get {
                return null;
            }
        }
        
        internal static string strReInstallModuleOrQuestionnaire {
            get {
                return null;
            }
        }
        
        internal static string strReInstallQuestionnaire {
            get {
                return null;
            }
        }
        
        internal static string strReOpenQuestionnaireModule {
            get {
                return null;
            }
        }
        
        internal static string strRestartNoah {
            get {
                return null;
            }
        }
        
        internal static string strRestartOAS {
            get {
                return null;
            }
        }
        
        internal static string strSaveChanges {
            get {
                return null;
            }
        }
        
        internal static string strSavedOK {
            get {
                return null;
            }
        }
        
        internal static string strSelectQuestionnaireCulture {
            get {
                return null;
            }
        }
        
        internal static string strSelectQuestionnaireType {
            get {
                return null;
            }
        }
        
        internal static string strShowQuestionnaireHelp {
            get {
                return null;
            }
        }
        
        internal static string strShowQuestionnaireSpecificHelp {
            get {
                return null;
            }
        }
        
        internal static string strTranscriptionOf {
            get {
                return null;
            }
        }
        
        internal static string strTryAgain {
            get {
                return null;
            }
        }
        
        internal static string strUnregisteredClient {
            get {
                return null;
            }
        }
        
        /// <summary>
        /// Last entry of the table; the null rule above applies here too.
        /// </summary>
        internal static string strWarning {
            get {
                return null;
            }
        }
    }
}
