using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using log4net;

namespace QMGui
{
	/// <summary>
	/// Base of the questionnaires' print handlers: fills a print layout from the record and has the
	/// print engine draw it into the area bounds.
	/// </summary>
	public abstract class PrintHandler : IQuestionnairePrintAddIn
	{
		protected static readonly ILog log = LogManager.GetLogger(typeof(PrintHandler));

		protected int left, top, right, bottom;
		protected SortedList dictionary;
		protected string xmlDataToPrint;

		public abstract void Print(PrintPageEventArgs ev);

		public void AreaBounds(int left, int top, int right, int bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		public void SetDictionary(SortedList dictionary)
		{
			this.dictionary = dictionary;
		}

		public string Xml
		{
			get { return xmlDataToPrint; }
			set { xmlDataToPrint = value; }
		}

		public IPrintEngine PrintEngine { get; set; }

		public QMGuiPatient Patient { get; set; }

		/// <summary>
		/// Fits the layout to the print area.
		/// </summary>
		protected void ScaleForm(Control layout)
		{
		}

		/// <summary>
		/// Fills the layout's controls from the translated texts, the record and the patient.
		/// </summary>
		protected void ParseControl(Control control)
		{
		}
	}
}
