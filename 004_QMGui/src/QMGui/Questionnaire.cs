using QuestionnaireComponents;

namespace QMGui
{
	/// <summary>
	/// The active questionnaire: the answers of one record, shown through its definition's start
	/// page in the browser.
	/// </summary>
	public class Questionnaire
	{
		public void SetModuleLanguageID(int lcid)
		{
		}

		public void GetQuestionnaireLanguages()
		{
		}
	}
}
