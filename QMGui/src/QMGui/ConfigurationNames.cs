/*
 * Holds only string constants, grouped by section: a legend section with its value name, the
 * settings section with its default-language key, the module section with its keys, and an add-ins
 * section.
 */
namespace QMGui
{
	/// <summary>
	/// The element, attribute and setting names of a questionnaire's configuration file.
	/// </summary>
	public class ConfigurationNames
	{
		/// <summary>
		/// Being const, these values are compiled into each assembly that uses them, so a changed
		/// value takes effect there only after that assembly is rebuilt.
		/// </summary>
		public const string FileName = "Questionnaire.config";

		public const string SectionLegend = "Section";
		public const string Value = "Value";

		public const string SectionSettings = "Settings";
		public const string SettingsDefaultLanguage = "DefaultLanguage";

		public const string SectionModule = "Module";
		public const string ModuleXmlVersion = "XmlVersion";
		public const string ModuleHomeDirectory = "HomeDirectory";
		public const string ModuleTypeId = "TypeId";
		public const string ModuleTypeName = "TypeName";
		public const string ModuleStartPage = "StartPage";
		public const string ModuleLanguageFile = "LanguageFile";
		public const string ModulePrinthandler = "Printhandler";
		public const string ModuleHelpFilename = "HelpFilename";
		public const string ModuleNoahPrinthandler = "NoahPrinthandler";
		public const string ModuleSpecificClassForNoahPrint = "SpecificClassForNoahPrint";

		public const string SectionAddIns = "AddIns";
	}
}
