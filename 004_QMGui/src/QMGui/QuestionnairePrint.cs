using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;

using QuestionnaireComponents;

namespace QMGui
{
	/// <summary>
	/// Encapsulates the definition of your questionnaire
	/// </summary>
	public class QuestionnairePrint
	{
		/// <summary>
		/// These fields are filled only by Initialize, so an instance made with the parameterless
		/// constructor keeps them at their defaults.
		/// </summary>
		private PrintEngine printEngine = null;
		private ResourceManager m_ResourceManager = null;
		private LanguageReader languageReader = null;
		private string xmlData = null;
		private string culture;
		private string typeId;
		private IQuestionnairePrintAddIn printModule;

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
		}

		/// <summary>
		/// Sets up the printengine to print an action from sb
		/// </summary>
		/// <param name="action"></param>
		public void PrintFromSB(QuestionnaireNoahActionModel action)
		{
		}

		/// <summary>
		/// Extract the content from the specified resource dll
		/// </summary>
		/// <returns>SortedList containing resource strings</returns>
		public SortedList GetTranslatedStrings()
		{
			return null;
		} 

		/// <summary>
		/// Setup teh dynamically called addin for printing
		/// </summary>
		/// <param name="patient"></param>
		private void SetupPrintModule(QMGuiPatient patient)
		{
		}

		/// <summary>
		/// Returns a success flag rather than throwing. The isPrintFromSB argument separates
		/// printing an action from printing the questionnaire on screen.
		/// </summary>
		private bool GetPrintInterface(string typeId, bool isPrintFromSB)
		{		
			return true;
		}

		/// <summary>
		/// prints the specific questionnaire
		/// </summary>
		public void PrintQuestionnaire()
		{
		}

		private bool GetLanguageFromAction(QuestionnaireNoahActionModel noahAction)
		{
			return true;
		}

		private bool GetQuestionnaireInfoAndContents(QuestionnaireNoahActionModel noahAction)
		{
			return true;
		}

		/// <summary>
		/// Passes back an IQuestionnairePrintAddIn loading the addIn if necessary
		/// </summary>
		/// <returns>Error status</returns>
		private bool GetPrintModule(QuestionnaireDefinition questionnaireDefinition, ref IQuestionnairePrintAddIn printHandler, ref bool errorMessageShown, bool isPrintFromSB)
		{
			return true;
		}

		/// <summary>
		/// Gets a QuestionnaireDefinition given the questionnaire type id
		/// </summary>
		private QuestionnaireDefinition QuestionnaireDefinitionFromID()
		{
			return null;
		}

		/// <summary>
		/// This handler runs once per printed page, and the PrintPageEventArgs it receives carries
		/// the graphics surface and margins for that page.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs ev)
		{
		}
	}
}
