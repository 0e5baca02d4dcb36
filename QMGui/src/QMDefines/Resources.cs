/*
 * Holds named string constants in which each value is spelled exactly like its own identifier, so
 * a caller can pass a key by symbol instead of typing the text. Because the members are const, the
 * strings are compiled into any assembly that references them. Changing a value here therefore
 * takes effect there only after that assembly is rebuilt. Being constants, they can also serve as
 * case labels in a switch statement and as attribute arguments.
 */
namespace QMDefines
{
	/// <summary>
	/// Summary description for Resources.
	/// </summary>
	public class Resources
	{
		/// <summary>
		/// Keys beginning with "str" and keys beginning with "mnu" are mixed together in this list
		/// rather than kept in separate blocks, so the order of the members carries no meaning.
		/// When adding a key, keep its value identical to its identifier, character for character,
		/// because that equality is the only pattern the class follows. Comparisons made with == or
		/// string.Equals are ordinal and case sensitive.
		/// </summary>
		public const string strErrorReadNoahUserSetup = "strErrorReadNoahUserSetup";
		public const string strSelectQuestionnaireType = "strSelectQuestionnaireType";
		public const string strErrorWriteNoahUserSetup = "strErrorWriteNoahUserSetup";
		public const string strErrorSetDefaultQuestionnaire = "strErrorSetDefaultQuestionnaire";
		public const string strErrorLoadQuestionnaireTypes = "strErrorLoadQuestionnaireTypes";
		public const string strRestartNoah = "strRestartNoah";
		public const string strErrorSaveQuestionnaireData = "strErrorSaveQuestionnaireData";
		public const string strReEnterChanges = "strReEnterChanges";
		public const string strErrorRetriveQuestionnaireData = "strErrorRetriveQuestionnaireData";
		public const string strReOpenQuestionnaireModule = "strReOpenQuestionnaireModule";
		public const string strErrorLoadingQuestionnaire = "strErrorLoadingQuestionnaire";
		public const string strErrorAddQuestionnaireData = "strErrorAddQuestionnaireData";
		public const string strErrorNewQuestionnaire = "strErrorNewQuestionnaire";
		public const string strTryAgain = "strTryAgain";
		public const string strErrorSaveUserPreferences = "strErrorSaveUserPreferences";
		/// <summary>
		/// This is the first of the "mnu" keys. Others with the same prefix appear further down the
		/// list, so a search by prefix finds more entries than this run of lines.
		/// </summary>
		public const string mnuQuestionnaire = "mnuQuestionnaire";
		public const string mnuNew = "mnuNew";
		public const string mnuSave = "mnuSave";
		public const string mnuPrint = "mnuPrint";
		public const string mnuView = "mnuView";
		public const string mnuToolbar = "mnuToolbar";
		public const string mnuHelp = "mnuHelp";
		public const string mnuAbout = "mnuAbout";
		public const string mnuPrintEmptyQuestionnaire = "mnuPrintEmptyQuestionnaire";
		public const string strSavedOK = "strSavedOK";
		public const string strQModule = "strQModule";
		/// <summary>
		/// Each key in this list has a distinct value, even closely named pairs such as
		/// strSaveChanges and strErrorSaveQuestionnaireData. A new key that reused an existing
		/// value would be indistinguishable from it to any code that looks it up.
		/// </summary>
		public const string strSaveChanges = "strSaveChanges";
		public const string strErrorLogfile = "strErrorLogfile";
		public const string strErrorStartModule = "strErrorStartModule";
		public const string strRestartOAS = "strRestartOAS";
		public const string strErrorInstall = "strErrorInstall";
		public const string strErrorUninstall = "strErrorUninstall";
		public const string strTranscriptionOf = "strTranscriptionOf";
		public const string strErrorTranslation = "strErrorTranslation";
		public const string strQIsReadOnly = "strQIsReadOnly";
		public const string strSelectQuestionnaireCulture = "strSelectQuestionnaireCulture";
		public const string strQuestionnaireEdit = "strQuestionnaireEdit";
		public const string strQuestionnaireReadOnly = "strQuestionnaireReadOnly";
		public const string strQuestionnaireNew = "strQuestionnaireNew";
		public const string strErrorUnhandledException = "strErrorUnhandledException";
		public const string strErrorContactAddIn = "strErrorContactAddIn";
		public const string strReInstallModuleOrQuestionnaire = "strReInstallModuleOrQuestionnaire";
		/// <summary>
		/// mnuPrint, mnuPrintEmptyQuestionnaire, mnuPrintQuestionnaire and mnuPrintSubMenuName all
		/// have different values, even though they share a prefix. Code that tests with StartsWith
		/// rather than exact equality would match all four.
		/// </summary>
		public const string mnuPrintQuestionnaire = "mnuPrintQuestionnaire";
		public const string mnuQuestionnaireSpecific = "mnuQuestionnaireSpecific";
		public const string mnuUsingQuestionnaire = "mnuUsingQuestionnaire";
		public const string mnuGeneralInstructions = "mnuGeneralInstructions";
		public const string mnuModuleHelp = "mnuModuleHelp";
		public const string strPrintNotAvailable = "strPrintNotAvailable";
		public const string strCloseModule = "strCloseModule";
		public const string strErrorQuestionnaireNotInstalled = "strErrorQuestionnaireNotInstalled";
		public const string strInstallQuestionnaire = "strInstallQuestionnaire";
		public const string strInstallLatestVersionOfQuestionnaire = "strInstallLatestVersionOfQuestionnaire";
		public const string strErrorQuestionnaireWrongVersion = "strErrorQuestionnaireWrongVersion";
		public const string strErrorPrintRegister = "strErrorPrintRegister";
		public const string strErrorPrintLanguage = "strErrorPrintLanguage";
		public const string strErrorPrintActionPublicData = "strErrorPrintActionPublicData";
		public const string strErrorPrintLoadingAddIn = "strErrorPrintLoadingAddIn";
		public const string strReInstallQuestionnaire = "strReInstallQuestionnaire";
		public const string strErrorPrintUnableToPrint = "strErrorPrintUnableToPrint";
		public const string strErrorUnableToCreateFDV = "strErrorUnableToCreateFDV";
		public const string strUnregisteredClient = "strUnregisteredClient";
		public const string strShowQuestionnaireSpecificHelp = "strShowQuestionnaireSpecificHelp";
		public const string strErrorShowQuestionnaireHelp = "strErrorShowQuestionnaireHelp";
		public const string strShowQuestionnaireHelp = "strShowQuestionnaireHelp";
		public const string strLoading = "strLoading";
		public const string strErrorQuestionnaireFilesModified = "strErrorQuestionnaireFilesModified";
		public const string strWarning = "strWarning";
		public const string mnuPrintSubMenuName = "mnuPrintSubMenuName";
		public const string strQuestionnaire = "strQuestionnaire";
		public const string strErrorPrint = "strErrorPrint";
		public const string strErrorActionNotRecognized = "strErrorActionNotRecognized";
		public const string strNoPrinterInstalled = "strNoPrinterInstalled";

		/// <summary>
		/// These keys consist of "str" followed by digits, and each value again repeats the
		/// identifier. They are listed in no numeric order, and no two of them share a number.
		/// </summary>
		public const string str1033 = "str1033";
		public const string str1031 = "str1031";
		public const string str1038 = "str1038";
		public const string str1046 = "str1046";
		public const string str2052 = "str2052";
		public const string str1030 = "str1030";
		public const string str1043 = "str1043";
		public const string str3081 = "str3081";
		public const string str1040 = "str1040";
		public const string str2064 = "str2064";
		public const string str1041 = "str1041";
		public const string str1044 = "str1044";
		public const string str1045 = "str1045";
		public const string str2070 = "str2070";
		public const string str1049 = "str1049";
		public const string str3082 = "str3082";
		public const string str4105 = "str4105";
		public const string str5129 = "str5129";
		public const string str2057 = "str2057";
		public const string str1035 = "str1035";
		public const string str1036 = "str1036";
		public const string str3084 = "str3084";
		public const string str4108 = "str4108";
		/// <summary>
		/// This is the last of the numbered keys. A new one should follow the same "str" plus
		/// number form so that it keeps its value equal to its name.
		/// </summary>
		public const string str1053 = "str1053";


	}
}
