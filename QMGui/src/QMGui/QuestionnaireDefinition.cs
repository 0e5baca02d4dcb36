using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace QMGui
{
	/// <summary>
	/// Summary description for AddInDefinition.
	/// </summary>
	public class AddInDefinition
	{
		private string path;

		/// <summary>
		/// This is a plain stored value with no check that the path exists.
		/// </summary>
		public string Path
		{
			get
			{
				return path;
			}

			set
			{
				path = value;
			}
		}
	}

	/// <summary>
	/// Helper class to store questionnaire info
	/// </summary>
	public class QuestionnaireDefinition
	{
		private string definitionVersion;
		private string xmlVersion;
		private string typeId;
		private string typeName;
		private string startPage;
		private string defaultLanguage;
		private string languageFile;
		private string homeDirectory;
		private string printHandler;
		private string noahPrintHandler;
		private string specificClassForNoahPrint;
		private string helpFilename; 

		// Array should contain strings for each supported language
		// (but not English since we assume that a directory with an
		// English name exists (always))
		private ArrayList arrSupportedLanguages;
		
		// List of Dynamically called AddIns
		private SortedList addInDictionary;

		public QuestionnaireDefinition()
		{
		}

		public void LoadQuestionnaireDefinition(ConfigurationReader configReader)
		{
			ModulePreferences preferences = QuestionnaireControl.GetModulePreferences;

			definitionVersion = configReader.DefinitionVersion;
			xmlVersion = configReader.XmlVersion;
			typeId = configReader.TypeId;
			typeName = configReader.TypeName;
			startPage = configReader.StartPage;
			defaultLanguage = configReader.DefaultLanguage;
			languageFile = configReader.LanguageFile;
			homeDirectory = Path.Combine(preferences.QuestionnaireDefDir, configReader.HomeDirectory);
			printHandler = configReader.PrintHandler;
			noahPrintHandler = configReader.NOAHPrintHandler;
			specificClassForNoahPrint = configReader.SpecificClassForNoahPrint;
			helpFilename = configReader.HelpFilename;

			arrSupportedLanguages = new ArrayList();
			foreach(DirectoryInfo languageDirectory in new DirectoryInfo(homeDirectory).GetDirectories())
			{
				if(languageDirectory.Name != "English")
					arrSupportedLanguages.Add(languageDirectory.Name);
			}

			addInDictionary = new SortedList();
			foreach(XmlNode addIn in configReader.AddIns)
			{
				AddInDefinition addInDefinition = new AddInDefinition();
				addInDefinition.Path = Path.Combine(preferences.InstallDir, addIn.SelectSingleNode("Setting").Attributes[ConfigurationNames.Value].Value);
				addInDictionary.Add(addIn.Attributes["Name"].Value, addInDefinition);
			}
		}

		/// <summary>
		/// Finds the addIn with the specified on the QuestionnaireDefinition object
		/// </summary>
		/// <param name="addInName">Addin name to lookup path </param>
		/// <returns>path</returns>
		public string GetAddInPath(string addInName)
		{
			return ((AddInDefinition)addInDictionary[addInName]).Path;
		}

		/// <summary>
		/// Returns the internal list itself rather than a copy, so callers can change the
		/// definition's add-ins.
		/// </summary>
		public SortedList AddInDictionary
		{
			get
			{
				return addInDictionary;
			}
		}

		/// <summary>
		/// Returns the internal list itself rather than a copy.
		/// </summary>
		public ArrayList SupportedLanguages
		{
			get
			{
				return arrSupportedLanguages;
			}
		}

		public string StartPage
		{
			get
			{
				return startPage;
			}

			set
			{
				startPage = value;
			}
		}

		/// <summary>
		/// Stored as given, with no normalisation of separators or trailing slashes.
		/// </summary>
		public string HomeDirectory
		{
			get
			{
				return homeDirectory;
			}

			set
			{
				homeDirectory = value;
			}
		}

		public string LanguageFile
		{
			get
			{
				return languageFile;
			}

			set
			{
				languageFile = value;
			}
		}

		public string DefinitionVersion
		{
			get
			{
				return definitionVersion;
			}

			set
			{
				definitionVersion = value;
			}
		}

		public string XmlVersion
		{
			get
			{
				return xmlVersion;
			}

			set
			{
				xmlVersion = value;
			}
		}

		public string DefaultLanguage
		{
			get
			{
				return defaultLanguage;
			}

			set
			{
				defaultLanguage = value;
			}
		}

		public string TypeName
		{
			get
			{
				return typeName;
			}

			set
			{
				typeName = value;
			}
		}

		public string TypeId
		{
			get
			{
				return typeId;
			}

			set
			{
				typeId = value;
			}
		}

		public string PrintHandler
		{
			get
			{
				return printHandler;
			}

			set
			{
				printHandler = value;
			}
		}

		public string NOAHPrintHandler
		{
			get
			{
				return noahPrintHandler;
			}

			set
			{
				noahPrintHandler = value;
			}
		}

		/// <summary>
		/// The full name of the print handler's class, made by reflection from the print handler's
		/// assembly.
		/// </summary>
		public string SpecificClassForNoahPrint
		{
			get
			{
				return specificClassForNoahPrint;
			}

			set
			{
				specificClassForNoahPrint = value;
			}
		}
		
		public string HelpFilename
		{
			get
			{
				return helpFilename;
			}
			set
			{
				helpFilename = value;
			}
		}
	}

	/// <summary>
	/// Summary description for QuestionnaireDictionary.
	/// </summary>
	public class QuestionnaireDictionary : SortedList
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public QuestionnaireDictionary()
		{
			this.Initialize();
		}

		/// <summary>
		/// Loads every definition folder in QuestionnaireDefDir, keyed by TypeId; a folder whose
		/// files were changed is reported and not loaded.
		/// </summary>
		private void Initialize()
		{
			foreach(string directory in Directory.GetDirectories(QuestionnaireControl.GetModulePreferences.QuestionnaireDefDir))
			{
				QuestionnaireDefinition qd = new QuestionnaireDefinition();
				qd.LoadQuestionnaireDefinition(new ConfigurationReader(Path.Combine(directory, ConfigurationNames.FileName)));

				if(IsMD5Correct(qd))
					this.Add(qd.TypeId, qd);
				else
					QuestionnaireControl.ReportError(StringTable.strErrorQuestionnaireFilesModified, qd.HomeDirectory, ModuleErrorCode.QuestionnaireFilesModified);
			}
		}

		/// <summary>
		/// Verifies that the MD5 checksum matches
		/// </summary>
		/// <param name="qd">QuestionnaireDefinition object containing the MD5 checksum</param>
		/// <returns>bool</returns>
		public static bool IsMD5Correct(QuestionnaireDefinition qd)
		{
			string infoFile = Path.Combine(qd.HomeDirectory, MD5Questionnaire.MD5FileName);

			if(!File.Exists(infoFile))
				return false;

			// The info file lies in the folder it describes: the folder's digests are combined by
			// XOR, so starting from the info file's own digest leaves the code of the other files.
			byte[] hash = new MD5CryptoServiceProvider().ComputeHash(File.ReadAllBytes(infoFile));
			new MD5Questionnaire().RecursiveMD5(qd.HomeDirectory, ref hash);

			return string.Join("", hash) == File.ReadAllText(infoFile).Trim();
		}
		
		/// <summary>
		/// Returns a string of the Dictionay Value
		/// </summary>
		/// <param name="key">local questionnaire name</param>
		/// <returns>QuestionnaireDefinition</returns>
		public QuestionnaireDefinition GetValueFromKey(string key)
		{
			return (QuestionnaireDefinition)this[key];
		}

		/// <summary>
		/// Return the QuestionnaireDefinition that corresponds to the specified string
		/// </summary>
		/// <param name="strName">Name of the questionnaire</param>
		/// <returns>object</returns>
		private object GetElementFromName(string strName)
		{
			foreach(QuestionnaireDefinition qd in this.Values)
			{
				if(qd.TypeName == strName)
					return qd;
			}
				return null;
		}

		/// <summary>
		/// Returns the questionnaire format name given the local language's name
		/// </summary>
		/// <param name="name">A questionnaire's local language name</param>
		/// <returns>QuestionnaireDefinition</returns>
		public QuestionnaireDefinition GetDefinitionFromName(string name)
		{
			return (QuestionnaireDefinition)GetElementFromName(name);
		}

		/// <summary>
		/// Returns the questionnaire key given a questionnaire format name
		/// </summary>
		/// <param name="name">Questionnaire format name</param>
		/// <returns>string</returns>
		public string GetKeyFromName(string name)
		{
			return (string)this.GetKey(this.IndexOfValue(GetElementFromName(name)));
		}
	}
}
