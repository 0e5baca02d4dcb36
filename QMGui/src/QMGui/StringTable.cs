/*
 * Gives the rest of the assembly typed, read-only access to localized strings kept in the
 * QMGui.StringTable resources. Every string property asks one shared ResourceManager, created on
 * first use, for the entry whose key equals the property's name, and passes it the Culture value.
 * While Culture is null, the lookup uses the thread's current UI culture. No string is cached
 * here, so setting Culture changes what every later read returns.
 */
namespace QMGui {
    /// <summary>
    /// The debugger steps over these members by default, so stepping into a string property goes
    /// straight back to the caller.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal class StringTable {
        
        /// <summary>
        /// Shared by all properties; it stays null until the ResourceManager getter first runs and
        /// is then kept for the life of the application domain.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, which makes every GetString call use the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Every member is static, so no instance is needed; the attribute silences the analysis
        /// warning about this uncalled constructor.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringTable() {
        }

        /// <summary>
        /// Hidden from IntelliSense completion by default, though it can still be called.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Only the first read builds the manager; later reads return the stored one.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name in this assembly; if no
                    // resources are found under it, string lookups throw
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("QMGui.StringTable", typeof(StringTable).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Overrides the culture for every string property at once; setting it back to null returns
        /// to the thread's UI culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Takes effect on the next property read; strings already returned are not
                // changed.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Looked up under a key equal to the property name, so renaming the entry in the resources
        /// without changing the literal here makes this return null.
        /// </summary>
        internal static string mnuGeneralInstructions {
            get {
                return ResourceManager.GetString("mnuGeneralInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read is a fresh lookup, so a caller that stores the result keeps the text of the
        /// culture in effect at that moment.
        /// </summary>
        internal static string mnuModuleHelp {
            get {
                return ResourceManager.GetString("mnuModuleHelp", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString throws InvalidOperationException if the entry under this key is not a string.
        /// </summary>
        internal static string mnuPrintQuestionnaire {
            get {
                return ResourceManager.GetString("mnuPrintQuestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        /// When the selected culture lacks this key, the lookup falls back through parent cultures
        /// to the neutral resources before returning null.
        /// </summary>
        internal static string mnuPrintSubMenuName {
            get {
                return ResourceManager.GetString("mnuPrintSubMenuName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property here, this one reads ResourceManager, so whichever string is
        /// requested first also creates the shared manager.
        /// </summary>
        internal static string mnuQuestionnaireSpecific {
            get {
                return ResourceManager.GetString("mnuQuestionnaireSpecific", resourceCulture);
            }
        }
        
        /// <summary>
        /// A null result goes straight to the caller; nothing here substitutes a default text.
        /// </summary>
        internal static string mnuUsingQuestionnaire {
            get {
                return ResourceManager.GetString("mnuUsingQuestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digits after ResourceString are part of the key and are not read or converted
        /// anywhere in this class; each key is used exactly as written.
        /// </summary>
        internal static string ResourceString1030 {
            get {
                return ResourceManager.GetString("ResourceString1030", resourceCulture);
            }
        }
        
        internal static string ResourceString1031 {
            get {
                return ResourceManager.GetString("ResourceString1031", resourceCulture);
            }
        }
        
        /// <summary>
        /// This returns the same text for every culture only if the resources hold just a neutral
        /// entry for this key; per-culture entries make it follow Culture.
        /// </summary>
        internal static string ResourceString1033 {
            get {
                return ResourceManager.GetString("ResourceString1033", resourceCulture);
            }
        }
        
        internal static string ResourceString1035 {
            get {
                return ResourceManager.GetString("ResourceString1035", resourceCulture);
            }
        }
        
        internal static string ResourceString1036 {
            get {
                return ResourceManager.GetString("ResourceString1036", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key carries nothing that steers the lookup; which translation comes back depends
        /// only on the culture passed, resourceCulture or, while that is null, the UI culture.
        /// </summary>
        internal static string ResourceString1038 {
            get {
                return ResourceManager.GetString("ResourceString1038", resourceCulture);
            }
        }
        
        internal static string ResourceString1040 {
            get {
                return ResourceManager.GetString("ResourceString1040", resourceCulture);
            }
        }
        
        internal static string ResourceString1041 {
            get {
                return ResourceManager.GetString("ResourceString1041", resourceCulture);
            }
        }
        
        internal static string ResourceString1043 {
            get {
                return ResourceManager.GetString("ResourceString1043", resourceCulture);
            }
        }
        
        internal static string ResourceString1044 {
            get {
                return ResourceManager.GetString("ResourceString1044", resourceCulture);
            }
        }
        
        /// <summary>
        /// After a culture's resources are first loaded, the ResourceManager keeps that resource
        /// set, so later reads are a lookup by key.
        /// </summary>
        internal static string ResourceString1045 {
            get {
                return ResourceManager.GetString("ResourceString1045", resourceCulture);
            }
        }
        
        internal static string ResourceString1046 {
            get {
                return ResourceManager.GetString("ResourceString1046", resourceCulture);
            }
        }
        
        internal static string ResourceString1049 {
            get {
                return ResourceManager.GetString("ResourceString1049", resourceCulture);
            }
        }
        
        internal static string ResourceString1053 {
            get {
                return ResourceManager.GetString("ResourceString1053", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys in this series are independent entries; no code here relates one to another or
        /// selects among them.
        /// </summary>
        internal static string ResourceString2052 {
            get {
                return ResourceManager.GetString("ResourceString2052", resourceCulture);
            }
        }
        
        internal static string ResourceString2057 {
            get {
                return ResourceManager.GetString("ResourceString2057", resourceCulture);
            }
        }
        
        internal static string ResourceString2064 {
            get {
                return ResourceManager.GetString("ResourceString2064", resourceCulture);
            }
        }
        
        internal static string ResourceString2070 {
            get {
                return ResourceManager.GetString("ResourceString2070", resourceCulture);
            }
        }
        
        internal static string ResourceString3081 {
            get {
                return ResourceManager.GetString("ResourceString3081", resourceCulture);
            }
        }
        
        internal static string ResourceString3082 {
            get {
                return ResourceManager.GetString("ResourceString3082", resourceCulture);
            }
        }
        
        internal static string ResourceString3084 {
            get {
                return ResourceManager.GetString("ResourceString3084", resourceCulture);
            }
        }
        
        internal static string ResourceString4105 {
            get {
                return ResourceManager.GetString("ResourceString4105", resourceCulture);
            }
        }
        
        internal static string ResourceString4108 {
            get {
                return ResourceManager.GetString("ResourceString4108", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each numbered key has its own property; nothing here builds a key from a number at run
        /// time.
        /// </summary>
        internal static string ResourceString5129 {
            get {
                return ResourceManager.GetString("ResourceString5129", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned as stored, with no trimming or formatting applied.
        /// </summary>
        internal static string strCloseModule {
            get {
                return ResourceManager.GetString("strCloseModule", resourceCulture);
            }
        }
        
        /// <summary>
        /// Whether the text holds placeholders for string.Format depends on the resource entry;
        /// this property returns it unformatted.
        /// </summary>
        internal static string strErrorActionNotRecognized {
            get {
                return ResourceManager.GetString("strErrorActionNotRecognized", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns null rather than throwing when the resource set lacks this key, so a caller that
        /// concatenates it gets an empty contribution.
        /// </summary>
        internal static string strErrorAddQuestionnaireData {
            get {
                return ResourceManager.GetString("strErrorAddQuestionnaireData", resourceCulture);
            }
        }
        
        internal static string strErrorContactAddIn {
            get {
                return ResourceManager.GetString("strErrorContactAddIn", resourceCulture);
            }
        }
        
        internal static string strErrorInstall {
            get {
                return ResourceManager.GetString("strErrorInstall", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup is case-sensitive by default, so the key must match
        /// strErrorLoadingQuestionnaire exactly.
        /// </summary>
        internal static string strErrorLoadingQuestionnaire {
            get {
                return ResourceManager.GetString("strErrorLoadingQuestionnaire", resourceCulture);
            }
        }
        
        internal static string strErrorLoadQuestionnaireTypes {
            get {
                return ResourceManager.GetString("strErrorLoadQuestionnaireTypes", resourceCulture);
            }
        }
        
        internal static string strErrorLogfile {
            get {
                return ResourceManager.GetString("strErrorLogfile", resourceCulture);
            }
        }
        
        internal static string strErrorNewQuestionnaire {
            get {
                return ResourceManager.GetString("strErrorNewQuestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        /// The culture is read at call time, so text fetched while a different Culture is set comes
        /// back in that culture.
        /// </summary>
        internal static string strErrorPrint {
            get {
                return ResourceManager.GetString("strErrorPrint", resourceCulture);
            }
        }
        
        internal static string strErrorPrintActionPublicData {
            get {
                return ResourceManager.GetString("strErrorPrintActionPublicData", resourceCulture);
            }
        }
        
        internal static string strErrorPrintLanguage {
            get {
                return ResourceManager.GetString("strErrorPrintLanguage", resourceCulture);
            }
        }
        
        internal static string strErrorPrintLoadingAddIn {
            get {
                return ResourceManager.GetString("strErrorPrintLoadingAddIn", resourceCulture);
            }
        }
        
        internal static string strErrorPrintRegister {
            get {
                return ResourceManager.GetString("strErrorPrintRegister", resourceCulture);
            }
        }
        
        internal static string strErrorPrintUnableToPrint {
            get {
                return ResourceManager.GetString("strErrorPrintUnableToPrint", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing here checks the text; an empty entry comes back as an empty string, which
        /// differs from the null returned for a missing key.
        /// </summary>
        internal static string strErrorQuestionnaireFilesModified {
            get {
                return ResourceManager.GetString("strErrorQuestionnaireFilesModified", resourceCulture);
            }
        }
        
        internal static string strErrorQuestionnaireNotInstalled {
            get {
                return ResourceManager.GetString("strErrorQuestionnaireNotInstalled", resourceCulture);
            }
        }
        
        internal static string strErrorQuestionnaireWrongVersion {
            get {
                return ResourceManager.GetString("strErrorQuestionnaireWrongVersion", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is a string literal, so it does not change if a refactoring tool renames the
        /// property.
        /// </summary>
        internal static string strErrorReadNoahUserSetup {
            get {
                return ResourceManager.GetString("strErrorReadNoahUserSetup", resourceCulture);
            }
        }
        
        internal static string strErrorRetriveQuestionnaireData {
            get {
                return ResourceManager.GetString("strErrorRetriveQuestionnaireData", resourceCulture);
            }
        }
        
        internal static string strErrorSaveQuestionnaireData {
            get {
                return ResourceManager.GetString("strErrorSaveQuestionnaireData", resourceCulture);
            }
        }
        
        internal static string strErrorSaveUserPreferences {
            get {
                return ResourceManager.GetString("strErrorSaveUserPreferences", resourceCulture);
            }
        }
        
        internal static string strErrorSetDefaultQuestionnaire {
            get {
                return ResourceManager.GetString("strErrorSetDefaultQuestionnaire", resourceCulture);
            }
        }
        
        internal static string strErrorShowQuestionnaireHelp {
            get {
                return ResourceManager.GetString("strErrorShowQuestionnaireHelp", resourceCulture);
            }
        }
        
        internal static string strErrorStartModule {
            get {
                return ResourceManager.GetString("strErrorStartModule", resourceCulture);
            }
        }
        
        internal static string strErrorTranslation {
            get {
                return ResourceManager.GetString("strErrorTranslation", resourceCulture);
            }
        }
        
        internal static string strErrorUnableToCreateFDV {
            get {
                return ResourceManager.GetString("strErrorUnableToCreateFDV", resourceCulture);
            }
        }
        
        /// <summary>
        /// Getter only, like all strings here; the text can change only through the resources or
        /// through Culture.
        /// </summary>
        internal static string strErrorUnhandledException {
            get {
                return ResourceManager.GetString("strErrorUnhandledException", resourceCulture);
            }
        }
        
        internal static string strErrorUninstall {
            get {
                return ResourceManager.GetString("strErrorUninstall", resourceCulture);
            }
        }
        
        internal static string strErrorWriteNoahUserSetup {
            get {
                return ResourceManager.GetString("strErrorWriteNoahUserSetup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the manager and culture are static, every caller in the application domain gets
        /// the same text for a given culture.
        /// </summary>
        internal static string strInstallLatestVersionOfQuestionnaire {
            get {
                return ResourceManager.GetString("strInstallLatestVersionOfQuestionnaire", resourceCulture);
            }
        }
        
        internal static string strInstallQuestionnaire {
            get {
                return ResourceManager.GetString("strInstallQuestionnaire", resourceCulture);
            }
        }
        
        internal static string strLoading {
            get {
                return ResourceManager.GetString("strLoading", resourceCulture);
            }
        }
        
        internal static string strNoPrinterInstalled {
            get {
                return ResourceManager.GetString("strNoPrinterInstalled", resourceCulture);
            }
        }
        
        internal static string strPrintNotAvailable {
            get {
                return ResourceManager.GetString("strPrintNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first time a culture is requested, the ResourceManager probes for that culture's
        /// satellite assembly.
        /// </summary>
        internal static string strQIsReadOnly {
            get {
                return ResourceManager.GetString("strQIsReadOnly", resourceCulture);
            }
        }
        
        internal static string strQModule {
            get {
                return ResourceManager.GetString("strQModule", resourceCulture);
            }
        }
        
        internal static string strQuestionnaire {
            get {
                return ResourceManager.GetString("strQuestionnaire", resourceCulture);
            }
        }
        
        internal static string strQuestionnaireEdit {
            get {
                return ResourceManager.GetString("strQuestionnaireEdit", resourceCulture);
            }
        }
        
        internal static string strQuestionnaireNew {
            get {
                return ResourceManager.GetString("strQuestionnaireNew", resourceCulture);
            }
        }
        
        internal static string strQuestionnaireReadOnly {
            get {
                return ResourceManager.GetString("strQuestionnaireReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        /// Resource text keeps any line breaks it contains, so a caller showing it in a message box
        /// gets them as written.
        /// </summary>
        internal static string strReEnterChanges {
            get {
                return ResourceManager.GetString("strReEnterChanges", resourceCulture);
            }
        }
        
        internal static string strReInstallModuleOrQuestionnaire {
            get {
                return ResourceManager.GetString("strReInstallModuleOrQuestionnaire", resourceCulture);
            }
        }
        
        internal static string strReInstallQuestionnaire {
            get {
                return ResourceManager.GetString("strReInstallQuestionnaire", resourceCulture);
            }
        }
        
        internal static string strReOpenQuestionnaireModule {
            get {
                return ResourceManager.GetString("strReOpenQuestionnaireModule", resourceCulture);
            }
        }
        
        internal static string strRestartNoah {
            get {
                return ResourceManager.GetString("strRestartNoah", resourceCulture);
            }
        }
        
        internal static string strRestartOAS {
            get {
                return ResourceManager.GetString("strRestartOAS", resourceCulture);
            }
        }
        
        internal static string strSaveChanges {
            get {
                return ResourceManager.GetString("strSaveChanges", resourceCulture);
            }
        }
        
        internal static string strSavedOK {
            get {
                return ResourceManager.GetString("strSavedOK", resourceCulture);
            }
        }
        
        internal static string strSelectQuestionnaireCulture {
            get {
                return ResourceManager.GetString("strSelectQuestionnaireCulture", resourceCulture);
            }
        }
        
        internal static string strSelectQuestionnaireType {
            get {
                return ResourceManager.GetString("strSelectQuestionnaireType", resourceCulture);
            }
        }
        
        internal static string strShowQuestionnaireHelp {
            get {
                return ResourceManager.GetString("strShowQuestionnaireHelp", resourceCulture);
            }
        }
        
        internal static string strShowQuestionnaireSpecificHelp {
            get {
                return ResourceManager.GetString("strShowQuestionnaireSpecificHelp", resourceCulture);
            }
        }
        
        internal static string strTranscriptionOf {
            get {
                return ResourceManager.GetString("strTranscriptionOf", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookup cost and behaviour match every other property; only the key differs.
        /// </summary>
        internal static string strTryAgain {
            get {
                return ResourceManager.GetString("strTryAgain", resourceCulture);
            }
        }
        
        internal static string strUnregisteredClient {
            get {
                return ResourceManager.GetString("strUnregisteredClient", resourceCulture);
            }
        }
        
        internal static string strWarning {
            get {
                return ResourceManager.GetString("strWarning", resourceCulture);
            }
        }
    }
}
