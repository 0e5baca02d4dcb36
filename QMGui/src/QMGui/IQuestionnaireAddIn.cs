/*
 * Declares two add-in contracts for a patient: one generates data, possibly from questionnaire
 * data it reports needing, and one prints a page within set area bounds, with a pluggable print
 * engine.
 */
using System.Collections;
using System.Windows.Forms;


namespace QMGui
{
	public interface IQuestionnaireAddIn
	{ 
		#region Methods
		void				UpdateData();
		void				SetDictionary(SortedList dictionary);
		#endregion

		#region Properties
		string				GeneratedData	 { get; }
		QMGuiPatient		Patient			 { get; set; }
		bool				NeedQuestionnaireData{ get; }	
		string				QuestionnaireData{ get; set; }		
		bool				CanGenerateData  { get; }
		string				AddInName		 { get; }
		/// <summary>
		/// Takes a locale identifier; declared as a method even though it sits among the
		/// properties.
		/// </summary>
		string				AddInNameX(int LCID);
		#endregion
		
	};

	public interface IQuestionnairePrintAddIn
	{
		#region Methods
		void AreaBounds(int left, int top, int right, int bottom);
		/// <summary>
		/// Receives the page event arguments, which supply the Graphics to draw on.
		/// </summary>
		void Print(System.Drawing.Printing.PrintPageEventArgs ev); 
        void SetDictionary(SortedList dictionary);
    #endregion

    #region Properties
    string             Xml           {get; set;}
		IPrintEngine       PrintEngine   { get; set; }
		QMGuiPatient       Patient       { get; set; }
		#endregion
	};
}
