using System;
using System.Collections;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using System.Xml;

using QuestionnaireComponents;

namespace QMGui
{
	/// <summary>
	/// Encapsulates the definition of your questionnaire
	/// </summary>
	public class QuestionnairePrint
	{
		/// <summary>
		/// These fields are filled by Initialize; an instance made with the parameterless
		/// constructor gets them from the action it prints (PrintFromSB).
		/// </summary>
		private PrintEngine printEngine = null;
		private ResourceManager m_ResourceManager = null;
		private LanguageReader languageReader = null;
		private string xmlData = null;
		private string culture;
		private string typeId;
		private IQuestionnairePrintAddIn printModule;
		// The IOI-HA norms add-in, printed as the page after the print handler's when set to.
		private IQuestionnairePrintAddIn normsPage;

		public QuestionnairePrint()
		{
		}

		/// <summary>
		/// questionnaire print
		/// </summary>
		/// <param name="printAddIn"></param>
		/// <param name="xmlData"></param>
		/// <param name="culture"></param>
		/// <param name="typeId"></param>
		public QuestionnairePrint(Object printAddIn, string xmlData, string culture, string typeId)
		{
			// All the constructors that take arguments go through Initialize, so any setup they
			// share belongs there.
			this.Initialize(printAddIn, xmlData, culture, typeId);
		}

		public QuestionnairePrint(string xmlData, string culture, string typeId)
		{
			// Passes no print add-in, so the print module has to be found some other way.
			this.Initialize(null, xmlData, culture, typeId);
		}

		public QuestionnairePrint(string culture, string typeId)
		{
			// Passes neither an add-in nor XML data, so the questionnaire content must come from
			// elsewhere, such as an action.
			this.Initialize(null, null, culture, typeId);
		}

		/// <summary>
		/// Inner initialization method to initialize data members
		/// </summary>
		/// <param name="xmlData"></param>
		/// <param name="culture"></param>
		/// <param name="typeId"></param>
		private void Initialize(Object printAddIn, string xmlData, string culture, string typeId)
		{
			this.printEngine = new PrintEngine();
			this.xmlData = xmlData;
			this.culture = culture;
			this.typeId = typeId;
			this.printModule = printAddIn as IQuestionnairePrintAddIn;
		}

		/// <summary>
		/// Sets up the printengine to print an action from sb
		/// </summary>
		/// <param name="action"></param>
		public void PrintFromSB(QuestionnaireNoahActionModel action)
		{
			if (GetLanguageFromAction(action) && GetQuestionnaireInfoAndContents(action))
			{
				this.Initialize(null, xmlData, culture, typeId);
				if (GetPrintInterface(typeId, true))
				{
					PrintQuestionnaire();
				}
			}
		}

		/// <summary>
		/// Extract the content from the specified resource dll
		/// </summary>
		/// <returns>SortedList containing resource strings</returns>
		public SortedList GetTranslatedStrings()
		{
			QuestionnaireDefinition questionnaireDefinition = QuestionnaireDefinitionFromID();
			languageReader = new LanguageReader();
			languageReader.LoadQ(Path.Combine(questionnaireDefinition.HomeDirectory, questionnaireDefinition.LanguageFile), culture, culture);
			return languageReader.TranslatedTexts;
		} 

		/// <summary>
		/// Setup teh dynamically called addin for printing
		/// </summary>
		/// <param name="patient"></param>
		private void SetupPrintModule(QMGuiPatient patient)
		{
			SortedList dictionary = GetTranslatedStrings();
			foreach (IQuestionnairePrintAddIn module in normsPage == null ? new[] { printModule } : new[] { printModule, normsPage })
			{
				module.PrintEngine = printEngine;
				module.SetDictionary(dictionary);
				module.Patient = patient;
				module.Xml = xmlData;
			}
		}

		/// <summary>
		/// Returns a success flag rather than throwing. The isPrintFromSB argument separates
		/// printing an action from printing the questionnaire on screen.
		/// </summary>
		private bool GetPrintInterface(string typeId, bool isPrintFromSB)
		{		
			bool errorMessageShown = false;
			if (printModule != null || GetPrintModule(QuestionnaireDefinitionFromID(), ref printModule, ref errorMessageShown, isPrintFromSB))
			{
				return true;
			}
			if (!errorMessageShown)
			{
				QuestionnaireControl.ReportError(StringTable.strPrintNotAvailable, typeId, ModuleErrorCode.LoadingPrintAddIn);
			}
			return false;
		}

		/// <summary>
		/// prints the specific questionnaire
		/// </summary>
		public void PrintQuestionnaire()
		{
			if (!GetPrintInterface(typeId, false))
			{
				return;
			}
			PrintDocument printDocument = new PrintDocument();
			printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
			try
			{
				SetupPrintModule(QuestionnaireControl.CurrentPatient);
				printDocument.Print();
			}
			catch (InvalidPrinterException ex)
			{
				QuestionnaireControl.ReportError(StringTable.strNoPrinterInstalled, ex.Message, ex);
			}
			catch (Exception ex)
			{
				QuestionnaireControl.ReportError(StringTable.strErrorPrint, ex.Message, ex);
			}
		}

		/// <summary>
		/// A record does not keep the language it was filled in with: it prints in the module's
		/// language.
		/// </summary>
		private bool GetLanguageFromAction(QuestionnaireNoahActionModel noahAction)
		{
			culture = QuestionnaireControl.LanguageID.ToString();
			return true;
		}

		/// <summary>
		/// The record XML is held as a string or as UTF-8 bytes.
		/// </summary>
		private bool GetQuestionnaireInfoAndContents(QuestionnaireNoahActionModel noahAction)
		{
			try
			{
				xmlData = noahAction.PublicData as string ?? new StreamReader(new MemoryStream((byte[])noahAction.PublicData)).ReadToEnd();
				typeId = ((int)noahAction.Type).ToString();
				return true;
			}
			catch (Exception ex)
			{
				QuestionnaireControl.ReportError(StringTable.strErrorPrintActionPublicData, ex.Message, ModuleErrorCode.ActionPublicData);
				return false;
			}
		}

		/// <summary>
		/// Passes back an IQuestionnairePrintAddIn loading the addIn if necessary, and makes the
		/// IOI-HA norms page when the settings print it
		/// </summary>
		/// <returns>Error status</returns>
		private bool GetPrintModule(QuestionnaireDefinition questionnaireDefinition, ref IQuestionnairePrintAddIn printHandler, ref bool errorMessageShown, bool isPrintFromSB)
		{
			string assemblyName = questionnaireDefinition == null ? null : isPrintFromSB ? questionnaireDefinition.NOAHPrintHandler : questionnaireDefinition.PrintHandler;
			if (string.IsNullOrEmpty(assemblyName))
			{
				return false;
			}
			try
			{
				Assembly assembly = Assembly.LoadFrom(Path.Combine(QuestionnaireControl.GetModulePreferences.InstallDir, assemblyName));
				printHandler = (IQuestionnairePrintAddIn)Activator.CreateInstance(assembly.GetType(questionnaireDefinition.SpecificClassForNoahPrint, true), Convert.ToInt32(culture));
				if (QuestionnaireConfigurationData.Instance.PrintIncludeIOIHANorms == true && questionnaireDefinition.AddInDictionary.Contains(QuestionnaireControl.IOIHANormsAddIn))
				{
					normsPage = (IQuestionnairePrintAddIn)QuestionnaireControl.CreateAddIn(questionnaireDefinition, QuestionnaireControl.IOIHANormsAddIn, Convert.ToInt32(culture));
				}
				return true;
			}
			catch (Exception ex)
			{
				QuestionnaireControl.ReportError(StringTable.strErrorPrintLoadingAddIn, ex.Message, ex);
				errorMessageShown = true;
				return false;
			}
		}

		/// <summary>
		/// Gets a QuestionnaireDefinition given the questionnaire type id
		/// </summary>
		private QuestionnaireDefinition QuestionnaireDefinitionFromID()
		{
			return QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(typeId);
		}

		/// <summary>
		/// This handler runs once per printed page, and the PrintPageEventArgs it receives carries
		/// the graphics surface and margins for that page. The norms page, when there is one,
		/// follows as the next page.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs ev)
		{
			printModule.AreaBounds(ev.MarginBounds.Left, ev.MarginBounds.Top, ev.MarginBounds.Right, ev.MarginBounds.Bottom);
			printModule.Print(ev);
			if (normsPage != null)
			{
				printModule = normsPage;
				normsPage = null;
				ev.HasMorePages = true;
			}
		}
	}
}
