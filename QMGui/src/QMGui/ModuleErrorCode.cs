/*
 * Numeric error codes for questionnaire module failures.
 */
namespace QMGui
{

	public enum ModuleErrorCode
	{
		#region general
		QuestionnaireNotInstalled	=	8405248,
		QuestionnaireFilesModified	=	8405249,
		QuestionnaireActionNotRecognized=8405250,
		/// <summary>
		/// Codes fall in groups whose first values are 256 apart: 8405248, 8405504, 8405760.
		/// </summary>
		UnableToRegisterPrintHandler=	8405504,
		RetrieveLanguage			=	8405505,
		ActionPublicData			=	8405506,
		LoadingPrintAddIn			=	8405507,
		AnalysisXmlNotGenerated		=	8405760,
		DatabaseSchemaViolation		=	8405761,
		#endregion
	}
}
