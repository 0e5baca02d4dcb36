/*
 * Builds a fixed-layout questionnaire sheet on one panel: a header, a row of name, score and two
 * date fields, seven question rows of five labelled check boxes each, and a notes box. The
 * constructor first runs InitializeComponent, which creates and positions every control. It then
 * sets each check box's Tag to a tilde-separated string whose middle part is an XPath to one
 * Answer element. Finally it empties the score field when the configuration flag
 * PrintIncludeIOIHAScore is false. Most label and text box Text values hold similar
 * tilde-separated strings rather than display text. LayoutPanel hands the outer panel to callers,
 * and Dispose releases the component container before the base form's cleanup.
 */
using System.Drawing;
using System.Windows.Forms;
using log4net;
using QMGui;
using QuestionnaireComponents;

namespace PrintHandlerAddIn
{
	/// <summary>
	/// The class attaches no event handlers to its controls. Its behaviour is positioning plus the
	/// Tag and Text strings set on each control.
	/// </summary>
	public class IOIHAForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only for the two debug messages in the constructor, and each of those is guarded by
		/// IsDebugEnabled.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(IOIHAForm));

		/// <summary>
		/// These fields cover the header and the two field rows. Each field row is a panel holding
		/// a label docked left and a text box docked right, and their widths add up to the panel
		/// width: 175 + 275 = 450 for the user name, 125 + 50 = 175 for the score, and 220 + 140 =
		/// 360 for each date.
		/// </summary>
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Label labelHeader;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.Panel panelUserName;
		private System.Windows.Forms.TextBox textBoxScore;
		private System.Windows.Forms.Label labelScore;
		private System.Windows.Forms.Panel panelScore;
		private System.Windows.Forms.TextBox textBoxDateFit;
		private System.Windows.Forms.Label labelDateFit;
		private System.Windows.Forms.Panel panelDateFit;
		private System.Windows.Forms.TextBox textBoxDateOut;
		private System.Windows.Forms.Label labelDateOut;
		private System.Windows.Forms.Panel panelDateOut;
		/// <summary>
		/// Each question n from 1 to 7 repeats one set of controls: a headline panel with its
		/// label, a contents panel, and five cell panels A to E. Each cell panel holds a text label
		/// above a CheckBoxWithTag.
		/// </summary>
		private System.Windows.Forms.Panel panelHeadline1;
		private System.Windows.Forms.Label labelHeadline1;
		private System.Windows.Forms.Panel panelContents1;
		private System.Windows.Forms.Panel panelContents1A;
		private System.Windows.Forms.Label labelContents1A;
		private CheckBoxWithTag checkBox1A;
		private System.Windows.Forms.Panel panelContents1B;
		private System.Windows.Forms.Label labelContents1B;
		private CheckBoxWithTag checkBox1B;
		private System.Windows.Forms.Panel panelContents1C;
		private System.Windows.Forms.Label labelContents1C;
		private CheckBoxWithTag checkBox1C;
		private System.Windows.Forms.Panel panelContents1D;
		private System.Windows.Forms.Label labelContents1D;
		private CheckBoxWithTag checkBox1D;
		private System.Windows.Forms.Panel panelContents1E;
		private System.Windows.Forms.Label labelContents1E;
		private CheckBoxWithTag checkBox1E;
		private System.Windows.Forms.Panel panelHeadline2;
		private System.Windows.Forms.Label labelHeadline2;
		private System.Windows.Forms.Panel panelContents2;
		private System.Windows.Forms.Panel panelContents2A;
		private System.Windows.Forms.Label labelContents2A;
		private CheckBoxWithTag checkBox2A;
		private System.Windows.Forms.Panel panelContents2B;
		private System.Windows.Forms.Label labelContents2B;
		private CheckBoxWithTag checkBox2B;
		private System.Windows.Forms.Panel panelContents2C;
		private System.Windows.Forms.Label labelContents2C;
		private CheckBoxWithTag checkBox2C;
		private System.Windows.Forms.Panel panelContents2D;
		private System.Windows.Forms.Label labelContents2D;
		private CheckBoxWithTag checkBox2D;
		private System.Windows.Forms.Panel panelContents2E;
		private System.Windows.Forms.Label labelContents2E;
		private CheckBoxWithTag checkBox2E;
		private System.Windows.Forms.Panel panelHeadline3;
		private System.Windows.Forms.Label labelHeadline3;
		private System.Windows.Forms.Panel panelContents3;
		private System.Windows.Forms.Panel panelContents3A;
		private System.Windows.Forms.Label labelContents3A;
		private CheckBoxWithTag checkBox3A;
		private System.Windows.Forms.Panel panelContents3B;
		private System.Windows.Forms.Label labelContents3B;
		private CheckBoxWithTag checkBox3B;
		private System.Windows.Forms.Panel panelContents3C;
		private System.Windows.Forms.Label labelContents3C;
		private CheckBoxWithTag checkBox3C;
		private System.Windows.Forms.Panel panelContents3D;
		private System.Windows.Forms.Label labelContents3D;
		private CheckBoxWithTag checkBox3D;
		private System.Windows.Forms.Panel panelContents3E;
		private System.Windows.Forms.Label labelContents3E;
		private CheckBoxWithTag checkBox3E;
		private System.Windows.Forms.Panel panelHeadline4;
		private System.Windows.Forms.Label labelHeadline4;
		private System.Windows.Forms.Panel panelContents4;
		private System.Windows.Forms.Panel panelContents4A;
		private System.Windows.Forms.Label labelContents4A;
		private CheckBoxWithTag checkBox4A;
		private System.Windows.Forms.Panel panelContents4B;
		private System.Windows.Forms.Label labelContents4B;
		private CheckBoxWithTag checkBox4B;
		private System.Windows.Forms.Panel panelContents4C;
		private System.Windows.Forms.Label labelContents4C;
		private CheckBoxWithTag checkBox4C;
		private System.Windows.Forms.Panel panelContents4D;
		private System.Windows.Forms.Label labelContents4D;
		private CheckBoxWithTag checkBox4D;
		private System.Windows.Forms.Panel panelContents4E;
		private System.Windows.Forms.Label labelContents4E;
		private CheckBoxWithTag checkBox4E;
		private System.Windows.Forms.Panel panelHeadline5;
		private System.Windows.Forms.Label labelHeadline5;
		private System.Windows.Forms.Panel panelContents5;
		private System.Windows.Forms.Panel panelContents5A;
		private System.Windows.Forms.Label labelContents5A;
		private CheckBoxWithTag checkBox5A;
		private System.Windows.Forms.Panel panelContents5B;
		private System.Windows.Forms.Label labelContents5B;
		private CheckBoxWithTag checkBox5B;
		private System.Windows.Forms.Panel panelContents5C;
		private System.Windows.Forms.Label labelContents5C;
		private CheckBoxWithTag checkBox5C;
		private System.Windows.Forms.Panel panelContents5D;
		private System.Windows.Forms.Label labelContents5D;
		private CheckBoxWithTag checkBox5D;
		private System.Windows.Forms.Panel panelContents5E;
		private System.Windows.Forms.Label labelContents5E;
		private CheckBoxWithTag checkBox5E;
		private System.Windows.Forms.Panel panelHeadline6;
		private System.Windows.Forms.Label labelHeadline6;
		private System.Windows.Forms.Panel panelContents6;
		private System.Windows.Forms.Panel panelContents6A;
		private System.Windows.Forms.Label labelContents6A;
		private CheckBoxWithTag checkBox6A;
		private System.Windows.Forms.Panel panelContents6B;
		private System.Windows.Forms.Label labelContents6B;
		private CheckBoxWithTag checkBox6B;
		private System.Windows.Forms.Panel panelContents6C;
		private System.Windows.Forms.Label labelContents6C;
		private CheckBoxWithTag checkBox6C;
		private System.Windows.Forms.Panel panelContents6D;
		private System.Windows.Forms.Label labelContents6D;
		private CheckBoxWithTag checkBox6D;
		private System.Windows.Forms.Panel panelContents6E;
		private System.Windows.Forms.Label labelContents6E;
		private CheckBoxWithTag checkBox6E;
		private System.Windows.Forms.Panel panelHeadline7;
		private System.Windows.Forms.Label labelHeadline7;
		private System.Windows.Forms.Panel panelContents7;
		private System.Windows.Forms.Panel panelContents7A;
		private System.Windows.Forms.Label labelContents7A;
		private CheckBoxWithTag checkBox7A;
		private System.Windows.Forms.Panel panelContents7B;
		private System.Windows.Forms.Label labelContents7B;
		private CheckBoxWithTag checkBox7B;
		private System.Windows.Forms.Panel panelContents7C;
		private System.Windows.Forms.Label labelContents7C;
		private CheckBoxWithTag checkBox7C;
		private System.Windows.Forms.Panel panelContents7D;
		private System.Windows.Forms.Label labelContents7D;
		private CheckBoxWithTag checkBox7D;
		private System.Windows.Forms.Panel panelContents7E;
		private System.Windows.Forms.Label labelContents7E;
		private CheckBoxWithTag checkBox7E;
		/// <summary>
		/// The notes area is a headline label above a bordered panel that holds a multiline text
		/// box.
		/// </summary>
		private System.Windows.Forms.Panel panelNotesHeadline;
		private System.Windows.Forms.Label labelNotesHeadline;
		private System.Windows.Forms.Panel panelNotes;
		private System.Windows.Forms.TextBox textBoxNotes;
		/// <summary>
		/// The outer panel that parents every row panel. It is the control returned by LayoutPanel.
		/// </summary>
		private System.Windows.Forms.Panel layoutPanel;

		/// <summary>
		/// Dispose skips this container when it is null.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// InitializeComponent must run before the Tag assignments. Until it runs, the check box
		/// fields are null and setting their Tag would throw a NullReferenceException.
		/// </summary>
		public IOIHAForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Bind check boxes to the answers
			//
			checkBox1A.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q1']/Answers/Answer[@Id='Q1.A1.A']~Value";
			// Every tag follows one pattern: check box nX points at Question Id 'Qn' and Answer Id
			// 'Qn.A1.X'. For example, row 3, column D gives Question 'Q3' and Answer 'Q3.A1.D'.
			// The first and last tilde-separated parts are identical in every tag.
			checkBox1B.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q1']/Answers/Answer[@Id='Q1.A1.B']~Value";
			checkBox1C.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q1']/Answers/Answer[@Id='Q1.A1.C']~Value";
			checkBox1D.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q1']/Answers/Answer[@Id='Q1.A1.D']~Value";
			checkBox1E.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q1']/Answers/Answer[@Id='Q1.A1.E']~Value";

			checkBox2A.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q2']/Answers/Answer[@Id='Q2.A1.A']~Value";
			checkBox2B.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q2']/Answers/Answer[@Id='Q2.A1.B']~Value";
			checkBox2C.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q2']/Answers/Answer[@Id='Q2.A1.C']~Value";
			checkBox2D.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q2']/Answers/Answer[@Id='Q2.A1.D']~Value";
			checkBox2E.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q2']/Answers/Answer[@Id='Q2.A1.E']~Value";

			checkBox3A.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q3']/Answers/Answer[@Id='Q3.A1.A']~Value";
			checkBox3B.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q3']/Answers/Answer[@Id='Q3.A1.B']~Value";
			checkBox3C.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q3']/Answers/Answer[@Id='Q3.A1.C']~Value";
			checkBox3D.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q3']/Answers/Answer[@Id='Q3.A1.D']~Value";
			checkBox3E.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q3']/Answers/Answer[@Id='Q3.A1.E']~Value";

			checkBox4A.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q4']/Answers/Answer[@Id='Q4.A1.A']~Value";
			checkBox4B.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q4']/Answers/Answer[@Id='Q4.A1.B']~Value";
			checkBox4C.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q4']/Answers/Answer[@Id='Q4.A1.C']~Value";
			checkBox4D.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q4']/Answers/Answer[@Id='Q4.A1.D']~Value";
			checkBox4E.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q4']/Answers/Answer[@Id='Q4.A1.E']~Value";

			checkBox5A.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q5']/Answers/Answer[@Id='Q5.A1.A']~Value";
			checkBox5B.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q5']/Answers/Answer[@Id='Q5.A1.B']~Value";
			checkBox5C.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q5']/Answers/Answer[@Id='Q5.A1.C']~Value";
			checkBox5D.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q5']/Answers/Answer[@Id='Q5.A1.D']~Value";
			checkBox5E.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q5']/Answers/Answer[@Id='Q5.A1.E']~Value";

			checkBox6A.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q6']/Answers/Answer[@Id='Q6.A1.A']~Value";
			checkBox6B.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q6']/Answers/Answer[@Id='Q6.A1.B']~Value";
			checkBox6C.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q6']/Answers/Answer[@Id='Q6.A1.C']~Value";
			checkBox6D.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q6']/Answers/Answer[@Id='Q6.A1.D']~Value";
			checkBox6E.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q6']/Answers/Answer[@Id='Q6.A1.E']~Value";

			checkBox7A.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q7']/Answers/Answer[@Id='Q7.A1.A']~Value";
			checkBox7B.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q7']/Answers/Answer[@Id='Q7.A1.B']~Value";
			checkBox7C.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q7']/Answers/Answer[@Id='Q7.A1.C']~Value";
			checkBox7D.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q7']/Answers/Answer[@Id='Q7.A1.D']~Value";
			// This closes the 35 assignments, seven rows of five. A check box added to a row needs
			// its own Tag here, because nothing else in this class sets one.
			checkBox7E.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q7']/Answers/Answer[@Id='Q7.A1.E']~Value";

			//
			// Check whether to remove score
			//
			if (QuestionnaireConfigurationData.Instance.PrintIncludeIOIHAScore == false)
			{
				// The IsDebugEnabled check skips the formatting call entirely when debug output is
				// off.
				if (log.IsDebugEnabled)
				{
					log.DebugFormat("IOIHAForm.IOIHAForm: Remove score");
				}
				// Only the label and text box are removed from the panel. panelScore itself stays
				// in layoutPanel at (450, 48), 175 by 20, so the space beside the user name is
				// left blank rather than closed up.
				panelScore.Controls.Clear();
			}
			else
			{
				if (log.IsDebugEnabled)
				{
					log.DebugFormat("IOIHAForm.IOIHAForm: Leave score");
				}
			}
		}

		/// <summary>
		///   Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed resources are released only when disposing is true. base.Dispose runs in
			// both cases and runs last, so the form's own cleanup follows the container's.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns the outer panel rather than the form, so a caller receives the whole 650 by 922
		/// arrangement of rows as a single control.
		/// </summary>
		public Control LayoutPanel
		{
			get { return layoutPanel; }
		}

		/// <summary>
		/// Creates every control, suspends layout on each container, sets absolute positions and
		/// sizes, nests cells into rows and rows into layoutPanel, then resumes layout. Suspending
		/// first avoids layout passes while sizes are still partial. Question rows repeat every 102
		/// pixels: contents rows start at y 136, 238, 340 and so on, each 55 high, with the next
		/// headline directly below. Cells sit at x 10, 130, 250, 370 and 490, each 118 wide with 2
		/// pixels between them. Each check box at (55, 40) sits near the middle of its cell.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelHeader = new System.Windows.Forms.Panel();
			this.labelHeader = new System.Windows.Forms.Label();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.labelUserName = new System.Windows.Forms.Label();
			this.panelUserName = new System.Windows.Forms.Panel();
			this.textBoxScore = new System.Windows.Forms.TextBox();
			this.labelScore = new System.Windows.Forms.Label();
			this.panelScore = new System.Windows.Forms.Panel();
			this.textBoxDateFit = new System.Windows.Forms.TextBox();
			this.labelDateFit = new System.Windows.Forms.Label();
			this.panelDateFit = new System.Windows.Forms.Panel();
			this.textBoxDateOut = new System.Windows.Forms.TextBox();
			this.labelDateOut = new System.Windows.Forms.Label();
			this.panelDateOut = new System.Windows.Forms.Panel();
			this.panelHeadline1 = new System.Windows.Forms.Panel();
			this.labelHeadline1 = new System.Windows.Forms.Label();
			this.panelContents1 = new System.Windows.Forms.Panel();
			this.panelContents1A = new System.Windows.Forms.Panel();
			this.labelContents1A = new System.Windows.Forms.Label();
			this.checkBox1A = new QMGui.CheckBoxWithTag();
			this.panelContents1B = new System.Windows.Forms.Panel();
			this.labelContents1B = new System.Windows.Forms.Label();
			this.checkBox1B = new QMGui.CheckBoxWithTag();
			this.panelContents1C = new System.Windows.Forms.Panel();
			this.labelContents1C = new System.Windows.Forms.Label();
			this.checkBox1C = new QMGui.CheckBoxWithTag();
			this.panelContents1D = new System.Windows.Forms.Panel();
			this.labelContents1D = new System.Windows.Forms.Label();
			this.checkBox1D = new QMGui.CheckBoxWithTag();
			this.panelContents1E = new System.Windows.Forms.Panel();
			this.labelContents1E = new System.Windows.Forms.Label();
			this.checkBox1E = new QMGui.CheckBoxWithTag();
			this.panelHeadline2 = new System.Windows.Forms.Panel();
			this.labelHeadline2 = new System.Windows.Forms.Label();
			this.panelContents2 = new System.Windows.Forms.Panel();
			this.panelContents2A = new System.Windows.Forms.Panel();
			this.labelContents2A = new System.Windows.Forms.Label();
			this.checkBox2A = new QMGui.CheckBoxWithTag();
			this.panelContents2B = new System.Windows.Forms.Panel();
			this.labelContents2B = new System.Windows.Forms.Label();
			this.checkBox2B = new QMGui.CheckBoxWithTag();
			this.panelContents2C = new System.Windows.Forms.Panel();
			this.labelContents2C = new System.Windows.Forms.Label();
			this.checkBox2C = new QMGui.CheckBoxWithTag();
			this.panelContents2D = new System.Windows.Forms.Panel();
			this.labelContents2D = new System.Windows.Forms.Label();
			this.checkBox2D = new QMGui.CheckBoxWithTag();
			this.panelContents2E = new System.Windows.Forms.Panel();
			this.labelContents2E = new System.Windows.Forms.Label();
			this.checkBox2E = new QMGui.CheckBoxWithTag();
			this.panelHeadline3 = new System.Windows.Forms.Panel();
			this.labelHeadline3 = new System.Windows.Forms.Label();
			this.panelContents3 = new System.Windows.Forms.Panel();
			this.panelContents3A = new System.Windows.Forms.Panel();
			this.labelContents3A = new System.Windows.Forms.Label();
			this.checkBox3A = new QMGui.CheckBoxWithTag();
			this.panelContents3B = new System.Windows.Forms.Panel();
			this.labelContents3B = new System.Windows.Forms.Label();
			this.checkBox3B = new QMGui.CheckBoxWithTag();
			this.panelContents3C = new System.Windows.Forms.Panel();
			this.labelContents3C = new System.Windows.Forms.Label();
			this.checkBox3C = new QMGui.CheckBoxWithTag();
			this.panelContents3D = new System.Windows.Forms.Panel();
			this.labelContents3D = new System.Windows.Forms.Label();
			this.checkBox3D = new QMGui.CheckBoxWithTag();
			this.panelContents3E = new System.Windows.Forms.Panel();
			this.labelContents3E = new System.Windows.Forms.Label();
			this.checkBox3E = new QMGui.CheckBoxWithTag();
			this.panelHeadline4 = new System.Windows.Forms.Panel();
			this.labelHeadline4 = new System.Windows.Forms.Label();
			this.panelContents4 = new System.Windows.Forms.Panel();
			this.panelContents4A = new System.Windows.Forms.Panel();
			this.labelContents4A = new System.Windows.Forms.Label();
			this.checkBox4A = new QMGui.CheckBoxWithTag();
			this.panelContents4B = new System.Windows.Forms.Panel();
			this.labelContents4B = new System.Windows.Forms.Label();
			this.checkBox4B = new QMGui.CheckBoxWithTag();
			this.panelContents4C = new System.Windows.Forms.Panel();
			this.labelContents4C = new System.Windows.Forms.Label();
			this.checkBox4C = new QMGui.CheckBoxWithTag();
			this.panelContents4D = new System.Windows.Forms.Panel();
			this.labelContents4D = new System.Windows.Forms.Label();
			this.checkBox4D = new QMGui.CheckBoxWithTag();
			this.panelContents4E = new System.Windows.Forms.Panel();
			this.labelContents4E = new System.Windows.Forms.Label();
			this.checkBox4E = new QMGui.CheckBoxWithTag();
			this.panelHeadline5 = new System.Windows.Forms.Panel();
			this.labelHeadline5 = new System.Windows.Forms.Label();
			this.panelContents5 = new System.Windows.Forms.Panel();
			this.panelContents5A = new System.Windows.Forms.Panel();
			this.labelContents5A = new System.Windows.Forms.Label();
			this.checkBox5A = new QMGui.CheckBoxWithTag();
			this.panelContents5B = new System.Windows.Forms.Panel();
			this.labelContents5B = new System.Windows.Forms.Label();
			this.checkBox5B = new QMGui.CheckBoxWithTag();
			this.panelContents5C = new System.Windows.Forms.Panel();
			this.labelContents5C = new System.Windows.Forms.Label();
			this.checkBox5C = new QMGui.CheckBoxWithTag();
			this.panelContents5D = new System.Windows.Forms.Panel();
			this.labelContents5D = new System.Windows.Forms.Label();
			this.checkBox5D = new QMGui.CheckBoxWithTag();
			this.panelContents5E = new System.Windows.Forms.Panel();
			this.labelContents5E = new System.Windows.Forms.Label();
			this.checkBox5E = new QMGui.CheckBoxWithTag();
			this.panelHeadline6 = new System.Windows.Forms.Panel();
			this.labelHeadline6 = new System.Windows.Forms.Label();
			this.panelContents6 = new System.Windows.Forms.Panel();
			this.panelContents6A = new System.Windows.Forms.Panel();
			this.labelContents6A = new System.Windows.Forms.Label();
			this.checkBox6A = new QMGui.CheckBoxWithTag();
			this.panelContents6B = new System.Windows.Forms.Panel();
			this.labelContents6B = new System.Windows.Forms.Label();
			this.checkBox6B = new QMGui.CheckBoxWithTag();
			this.panelContents6C = new System.Windows.Forms.Panel();
			this.labelContents6C = new System.Windows.Forms.Label();
			this.checkBox6C = new QMGui.CheckBoxWithTag();
			this.panelContents6D = new System.Windows.Forms.Panel();
			this.labelContents6D = new System.Windows.Forms.Label();
			this.checkBox6D = new QMGui.CheckBoxWithTag();
			this.panelContents6E = new System.Windows.Forms.Panel();
			this.labelContents6E = new System.Windows.Forms.Label();
			this.checkBox6E = new QMGui.CheckBoxWithTag();
			this.panelHeadline7 = new System.Windows.Forms.Panel();
			this.labelHeadline7 = new System.Windows.Forms.Label();
			this.panelContents7 = new System.Windows.Forms.Panel();
			this.panelContents7A = new System.Windows.Forms.Panel();
			this.labelContents7A = new System.Windows.Forms.Label();
			this.checkBox7A = new QMGui.CheckBoxWithTag();
			this.panelContents7B = new System.Windows.Forms.Panel();
			this.labelContents7B = new System.Windows.Forms.Label();
			this.checkBox7B = new QMGui.CheckBoxWithTag();
			this.panelContents7C = new System.Windows.Forms.Panel();
			this.labelContents7C = new System.Windows.Forms.Label();
			this.checkBox7C = new QMGui.CheckBoxWithTag();
			this.panelContents7D = new System.Windows.Forms.Panel();
			this.labelContents7D = new System.Windows.Forms.Label();
			this.checkBox7D = new QMGui.CheckBoxWithTag();
			this.panelContents7E = new System.Windows.Forms.Panel();
			this.labelContents7E = new System.Windows.Forms.Label();
			this.checkBox7E = new QMGui.CheckBoxWithTag();
			this.panelNotesHeadline = new System.Windows.Forms.Panel();
			this.labelNotesHeadline = new System.Windows.Forms.Label();
			this.panelNotes = new System.Windows.Forms.Panel();
			this.textBoxNotes = new System.Windows.Forms.TextBox();
			this.layoutPanel = new System.Windows.Forms.Panel();
			this.panelHeader.SuspendLayout();
			this.panelUserName.SuspendLayout();
			this.panelScore.SuspendLayout();
			this.panelDateFit.SuspendLayout();
			this.panelDateOut.SuspendLayout();
			this.panelHeadline1.SuspendLayout();
			this.panelContents1A.SuspendLayout();
			this.panelContents1B.SuspendLayout();
			this.panelContents1C.SuspendLayout();
			this.panelContents1D.SuspendLayout();
			this.panelContents1E.SuspendLayout();
			this.panelContents1.SuspendLayout();
			this.panelHeadline2.SuspendLayout();
			this.panelContents2A.SuspendLayout();
			this.panelContents2B.SuspendLayout();
			this.panelContents2C.SuspendLayout();
			this.panelContents2D.SuspendLayout();
			this.panelContents2E.SuspendLayout();
			this.panelContents2.SuspendLayout();
			this.panelHeadline3.SuspendLayout();
			this.panelContents3A.SuspendLayout();
			this.panelContents3B.SuspendLayout();
			this.panelContents3C.SuspendLayout();
			this.panelContents3D.SuspendLayout();
			this.panelContents3E.SuspendLayout();
			this.panelContents3.SuspendLayout();
			this.panelHeadline4.SuspendLayout();
			this.panelContents4A.SuspendLayout();
			this.panelContents4B.SuspendLayout();
			this.panelContents4C.SuspendLayout();
			this.panelContents4D.SuspendLayout();
			this.panelContents4E.SuspendLayout();
			this.panelContents4.SuspendLayout();
			this.panelHeadline5.SuspendLayout();
			this.panelContents5A.SuspendLayout();
			this.panelContents5B.SuspendLayout();
			this.panelContents5C.SuspendLayout();
			this.panelContents5D.SuspendLayout();
			this.panelContents5E.SuspendLayout();
			this.panelContents5.SuspendLayout();
			this.panelHeadline6.SuspendLayout();
			this.panelContents6A.SuspendLayout();
			this.panelContents6B.SuspendLayout();
			this.panelContents6C.SuspendLayout();
			this.panelContents6D.SuspendLayout();
			this.panelContents6E.SuspendLayout();
			this.panelContents6.SuspendLayout();
			this.panelHeadline7.SuspendLayout();
			this.panelContents7A.SuspendLayout();
			this.panelContents7B.SuspendLayout();
			this.panelContents7C.SuspendLayout();
			this.panelContents7D.SuspendLayout();
			this.panelContents7E.SuspendLayout();
			this.panelContents7.SuspendLayout();
			this.panelNotesHeadline.SuspendLayout();
			this.panelNotes.SuspendLayout();
			this.layoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.AutoSize = true;
			this.panelHeader.Controls.Add(this.labelHeader);
			this.panelHeader.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold);
			this.panelHeader.Location = new System.Drawing.Point(0, 6);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(645, 39);
			this.panelHeader.TabIndex = 11;
			// 
			// labelHeader
			// 
			this.labelHeader.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
			this.labelHeader.Location = new System.Drawing.Point(0, 0);
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.Size = new System.Drawing.Size(584, 39);
			this.labelHeader.TabIndex = 79;
			this.labelHeader.Text = "replace~TextString1";
			this.labelHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Dock = System.Windows.Forms.DockStyle.Right;
			this.textBoxUserName.Font = new System.Drawing.Font("Trebuchet MS", 9.0F);
			this.textBoxUserName.Location = new System.Drawing.Point(175, 0);
			this.textBoxUserName.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size(275, 21);
			this.textBoxUserName.TabIndex = 179;
			this.textBoxUserName.Text = "moduleServer~Name";
			this.textBoxUserName.WordWrap = false;
			// 
			// labelUserName
			// 
			this.labelUserName.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelUserName.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold);
			this.labelUserName.Location = new System.Drawing.Point(0, 0);
			this.labelUserName.Margin = new System.Windows.Forms.Padding(0);
			this.labelUserName.Name = "labelUserName";
			this.labelUserName.Size = new System.Drawing.Size(175, 20);
			this.labelUserName.TabIndex = 78;
			this.labelUserName.Text = "replace~TextString47";
			this.labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelUserName
			// 
			this.panelUserName.Controls.Add(this.labelUserName);
			this.panelUserName.Controls.Add(this.textBoxUserName);
			this.panelUserName.Location = new System.Drawing.Point(0, 48);
			this.panelUserName.Name = "panelUserName";
			this.panelUserName.Size = new System.Drawing.Size(450, 20);
			this.panelUserName.TabIndex = 5;
			// 
			// textBoxScore
			// 
			this.textBoxScore.Dock = System.Windows.Forms.DockStyle.Right;
			this.textBoxScore.Font = new System.Drawing.Font("Trebuchet MS", 9.0F);
			this.textBoxScore.Location = new System.Drawing.Point(125, 0);
			this.textBoxScore.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxScore.Name = "textBoxScore";
			this.textBoxScore.Size = new System.Drawing.Size(50, 21);
			this.textBoxScore.TabIndex = 179;
			// 
			// labelScore
			// 
			this.labelScore.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelScore.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold);
			this.labelScore.Location = new System.Drawing.Point(0, 0);
			this.labelScore.Margin = new System.Windows.Forms.Padding(0);
			this.labelScore.Name = "labelScore";
			this.labelScore.Size = new System.Drawing.Size(125, 20);
			this.labelScore.TabIndex = 78;
			this.labelScore.Text = "replace~TextString1059";
			this.labelScore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelScore
			// 
			this.panelScore.Controls.Add(this.labelScore);
			this.panelScore.Controls.Add(this.textBoxScore);
			this.panelScore.Location = new System.Drawing.Point(450, 48);
			this.panelScore.Name = "panelScore";
			this.panelScore.Size = new System.Drawing.Size(175, 20);
			this.panelScore.TabIndex = 5;
			// 
			// textBoxDateFit
			// 
			this.textBoxDateFit.Dock = System.Windows.Forms.DockStyle.Right;
			this.textBoxDateFit.Font = new System.Drawing.Font("Trebuchet MS", 9.0F);
			this.textBoxDateFit.Location = new System.Drawing.Point(220, 0);
			this.textBoxDateFit.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxDateFit.Name = "textBoxDateFit";
			this.textBoxDateFit.Size = new System.Drawing.Size(140, 21);
			this.textBoxDateFit.TabIndex = 179;
			this.textBoxDateFit.Text = @"publicXml~descendant::Information[@Id='G1.I3']~Value";
			// 
			// labelDateFit
			// 
			this.labelDateFit.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelDateFit.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold);
			this.labelDateFit.Location = new System.Drawing.Point(0, 0);
			this.labelDateFit.Margin = new System.Windows.Forms.Padding(0);
			this.labelDateFit.Name = "labelDateFit";
			this.labelDateFit.Size = new System.Drawing.Size(220, 20);
			this.labelDateFit.TabIndex = 78;
			this.labelDateFit.Text = "replace~TextString45";
			this.labelDateFit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelDateFit
			// 
			this.panelDateFit.Controls.Add(this.labelDateFit);
			this.panelDateFit.Controls.Add(this.textBoxDateFit);
			this.panelDateFit.Location = new System.Drawing.Point(0, 70);
			this.panelDateFit.Name = "panelDateFit";
			this.panelDateFit.Size = new System.Drawing.Size(360, 20);
			this.panelDateFit.TabIndex = 5;
			// 
			// textBoxDateOut
			// 
			this.textBoxDateOut.Dock = System.Windows.Forms.DockStyle.Right;
			this.textBoxDateOut.Font = new System.Drawing.Font("Trebuchet MS", 9.0F);
			this.textBoxDateOut.Location = new System.Drawing.Point(220, 0);
			this.textBoxDateOut.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxDateOut.Name = "textBoxDateOut";
			this.textBoxDateOut.Size = new System.Drawing.Size(140, 21);
			this.textBoxDateOut.TabIndex = 179;
			this.textBoxDateOut.Text = @"publicXml~descendant::Information[@Id='G1.I4']~Value";
			// 
			// labelDateOut
			// 
			this.labelDateOut.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelDateOut.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold);
			this.labelDateOut.Location = new System.Drawing.Point(0, 0);
			this.labelDateOut.Margin = new System.Windows.Forms.Padding(0);
			this.labelDateOut.Name = "labelDateOut";
			this.labelDateOut.Size = new System.Drawing.Size(220, 20);
			this.labelDateOut.TabIndex = 78;
			this.labelDateOut.Text = "replace~TextString46";
			this.labelDateOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelDateOut
			// 
			this.panelDateOut.Controls.Add(this.labelDateOut);
			this.panelDateOut.Controls.Add(this.textBoxDateOut);
			this.panelDateOut.Location = new System.Drawing.Point(360, 70);
			this.panelDateOut.Name = "panelDateOut";
			this.panelDateOut.Size = new System.Drawing.Size(360, 20);
			this.panelDateOut.TabIndex = 5;
			// 
			// panelHeadline1
			// 
			this.panelHeadline1.AutoSize = true;
			this.panelHeadline1.Controls.Add(this.labelHeadline1);
			this.panelHeadline1.Location = new System.Drawing.Point(0, 89);
			this.panelHeadline1.Margin = new System.Windows.Forms.Padding(0);
			this.panelHeadline1.Name = "panelHeadline1";
			this.panelHeadline1.Size = new System.Drawing.Size(653, 44);
			this.panelHeadline1.TabIndex = 11;
			// 
			// labelHeadline1
			// 
			this.labelHeadline1.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular);
			this.labelHeadline1.Location = new System.Drawing.Point(0, 0);
			this.labelHeadline1.Margin = new System.Windows.Forms.Padding(0);
			this.labelHeadline1.Name = "labelHeadline1";
			this.labelHeadline1.Size = new System.Drawing.Size(650, 44);
			this.labelHeadline1.TabIndex = 79;
			this.labelHeadline1.Text = "replace~TextString2";
			// 
			// panelContents1A
			// 
			this.panelContents1A.Controls.Add(this.labelContents1A);
			this.panelContents1A.Controls.Add(this.checkBox1A);
			this.panelContents1A.Location = new System.Drawing.Point(10, 0);
			this.panelContents1A.Name = "panelContents1A";
			this.panelContents1A.Size = new System.Drawing.Size(118, 54);
			this.panelContents1A.TabIndex = 0;
			// 
			// labelContents1A
			// 
			this.labelContents1A.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents1A.Location = new System.Drawing.Point(0, 0);
			this.labelContents1A.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents1A.Name = "labelContents1A";
			this.labelContents1A.Size = new System.Drawing.Size(118, 42);
			this.labelContents1A.TabIndex = 0;
			this.labelContents1A.Text = "replace~TextString3";
			this.labelContents1A.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox1A
			// 
			this.checkBox1A.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox1A.Location = new System.Drawing.Point(55, 40);
			this.checkBox1A.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox1A.Name = "checkBox1A";
			this.checkBox1A.Size = new System.Drawing.Size(10, 23);
			this.checkBox1A.TabIndex = 0;
			// 
			// panelContents1B
			// 
			this.panelContents1B.Controls.Add(this.labelContents1B);
			this.panelContents1B.Controls.Add(this.checkBox1B);
			this.panelContents1B.Location = new System.Drawing.Point(130, 0);
			this.panelContents1B.Name = "panelContents1B";
			this.panelContents1B.Size = new System.Drawing.Size(118, 54);
			this.panelContents1B.TabIndex = 0;
			// 
			// labelContents1B
			// 
			this.labelContents1B.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents1B.Location = new System.Drawing.Point(0, 0);
			this.labelContents1B.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents1B.Name = "labelContents1B";
			this.labelContents1B.Size = new System.Drawing.Size(118, 42);
			this.labelContents1B.TabIndex = 0;
			this.labelContents1B.Text = "replace~TextString4";
			this.labelContents1B.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox1B
			// 
			this.checkBox1B.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox1B.Location = new System.Drawing.Point(55, 40);
			this.checkBox1B.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox1B.Name = "checkBox1B";
			this.checkBox1B.Size = new System.Drawing.Size(10, 23);
			this.checkBox1B.TabIndex = 0;
			// 
			// panelContents1C
			// 
			this.panelContents1C.Controls.Add(this.labelContents1C);
			this.panelContents1C.Controls.Add(this.checkBox1C);
			this.panelContents1C.Location = new System.Drawing.Point(250, 0);
			this.panelContents1C.Name = "panelContents1C";
			this.panelContents1C.Size = new System.Drawing.Size(118, 54);
			this.panelContents1C.TabIndex = 0;
			// 
			// labelContents1C
			// 
			this.labelContents1C.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents1C.Location = new System.Drawing.Point(0, 0);
			this.labelContents1C.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents1C.Name = "labelContents1C";
			this.labelContents1C.Size = new System.Drawing.Size(118, 42);
			this.labelContents1C.TabIndex = 0;
			this.labelContents1C.Text = "replace~TextString5";
			this.labelContents1C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox1C
			// 
			this.checkBox1C.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox1C.Location = new System.Drawing.Point(55, 40);
			this.checkBox1C.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox1C.Name = "checkBox1C";
			this.checkBox1C.Size = new System.Drawing.Size(10, 23);
			this.checkBox1C.TabIndex = 0;
			// 
			// panelContents1D
			// 
			this.panelContents1D.Controls.Add(this.labelContents1D);
			this.panelContents1D.Controls.Add(this.checkBox1D);
			this.panelContents1D.Location = new System.Drawing.Point(370, 0);
			this.panelContents1D.Name = "panelContents1D";
			this.panelContents1D.Size = new System.Drawing.Size(118, 54);
			this.panelContents1D.TabIndex = 0;
			// 
			// labelContents1D
			// 
			this.labelContents1D.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents1D.Location = new System.Drawing.Point(0, 0);
			this.labelContents1D.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents1D.Name = "labelContents1D";
			this.labelContents1D.Size = new System.Drawing.Size(118, 42);
			this.labelContents1D.TabIndex = 0;
			this.labelContents1D.Text = "replace~TextString6";
			this.labelContents1D.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox1D
			// 
			this.checkBox1D.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox1D.Location = new System.Drawing.Point(55, 40);
			this.checkBox1D.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox1D.Name = "checkBox1D";
			this.checkBox1D.Size = new System.Drawing.Size(10, 23);
			this.checkBox1D.TabIndex = 0;
			// 
			// panelContents1E
			// 
			this.panelContents1E.Controls.Add(this.labelContents1E);
			this.panelContents1E.Controls.Add(this.checkBox1E);
			this.panelContents1E.Location = new System.Drawing.Point(490, 0);
			this.panelContents1E.Name = "panelContents1E";
			this.panelContents1E.Size = new System.Drawing.Size(118, 54);
			this.panelContents1E.TabIndex = 0;
			// 
			// labelContents1E
			// 
			this.labelContents1E.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents1E.Location = new System.Drawing.Point(0, 0);
			this.labelContents1E.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents1E.Name = "labelContents1E";
			this.labelContents1E.Size = new System.Drawing.Size(118, 42);
			this.labelContents1E.TabIndex = 0;
			this.labelContents1E.Text = "replace~TextString7";
			this.labelContents1E.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox1E
			// 
			this.checkBox1E.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox1E.Location = new System.Drawing.Point(55, 40);
			this.checkBox1E.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox1E.Name = "checkBox1E";
			this.checkBox1E.Size = new System.Drawing.Size(10, 23);
			this.checkBox1E.TabIndex = 0;
			// 
			// panelContents1
			// 
			this.panelContents1.Controls.Add(this.panelContents1A);
			this.panelContents1.Controls.Add(this.panelContents1B);
			this.panelContents1.Controls.Add(this.panelContents1C);
			this.panelContents1.Controls.Add(this.panelContents1D);
			this.panelContents1.Controls.Add(this.panelContents1E);
			this.panelContents1.Location = new System.Drawing.Point(0, 136);
			this.panelContents1.Margin = new System.Windows.Forms.Padding(0);
			this.panelContents1.Name = "panelContents1";
			this.panelContents1.Size = new System.Drawing.Size(653, 55);
			this.panelContents1.TabIndex = 11;
			// 
			// panelHeadline2
			// 
			this.panelHeadline2.Controls.Add(this.labelHeadline2);
			this.panelHeadline2.Location = new System.Drawing.Point(0, 191);
			this.panelHeadline2.Margin = new System.Windows.Forms.Padding(0);
			this.panelHeadline2.Name = "panelHeadline2";
			this.panelHeadline2.Size = new System.Drawing.Size(645, 48);
			this.panelHeadline2.TabIndex = 11;
			// 
			// labelHeadline2
			// 
			this.labelHeadline2.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular);
			this.labelHeadline2.Location = new System.Drawing.Point(0, 0);
			this.labelHeadline2.Name = "labelHeadline2";
			this.labelHeadline2.Size = new System.Drawing.Size(642, 48);
			this.labelHeadline2.TabIndex = 79;
			this.labelHeadline2.Text = "replace~TextString8";
			// 
			// panelContents2A
			// 
			this.panelContents2A.Controls.Add(this.labelContents2A);
			this.panelContents2A.Controls.Add(this.checkBox2A);
			this.panelContents2A.Location = new System.Drawing.Point(10, 0);
			this.panelContents2A.Name = "panelContents2A";
			this.panelContents2A.Size = new System.Drawing.Size(118, 54);
			this.panelContents2A.TabIndex = 0;
			// 
			// labelContents2A
			// 
			this.labelContents2A.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents2A.Location = new System.Drawing.Point(0, 0);
			this.labelContents2A.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents2A.Name = "labelContents2A";
			this.labelContents2A.Size = new System.Drawing.Size(118, 42);
			this.labelContents2A.TabIndex = 0;
			this.labelContents2A.Text = "replace~TextString9";
			this.labelContents2A.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox2A
			// 
			this.checkBox2A.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox2A.Location = new System.Drawing.Point(55, 40);
			this.checkBox2A.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox2A.Name = "checkBox2A";
			this.checkBox2A.Size = new System.Drawing.Size(10, 23);
			this.checkBox2A.TabIndex = 0;
			// 
			// panelContents2B
			// 
			this.panelContents2B.Controls.Add(this.labelContents2B);
			this.panelContents2B.Controls.Add(this.checkBox2B);
			this.panelContents2B.Location = new System.Drawing.Point(130, 0);
			this.panelContents2B.Name = "panelContents2B";
			this.panelContents2B.Size = new System.Drawing.Size(118, 54);
			this.panelContents2B.TabIndex = 0;
			// 
			// labelContents2B
			// 
			this.labelContents2B.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents2B.Location = new System.Drawing.Point(0, 0);
			this.labelContents2B.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents2B.Name = "labelContents2B";
			this.labelContents2B.Size = new System.Drawing.Size(118, 42);
			this.labelContents2B.TabIndex = 0;
			this.labelContents2B.Text = "replace~TextString10";
			this.labelContents2B.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox2B
			// 
			this.checkBox2B.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox2B.Location = new System.Drawing.Point(55, 40);
			this.checkBox2B.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox2B.Name = "checkBox2B";
			this.checkBox2B.Size = new System.Drawing.Size(10, 23);
			this.checkBox2B.TabIndex = 0;
			// 
			// panelContents2C
			// 
			this.panelContents2C.Controls.Add(this.labelContents2C);
			this.panelContents2C.Controls.Add(this.checkBox2C);
			this.panelContents2C.Location = new System.Drawing.Point(250, 0);
			this.panelContents2C.Name = "panelContents2C";
			this.panelContents2C.Size = new System.Drawing.Size(118, 54);
			this.panelContents2C.TabIndex = 0;
			// 
			// labelContents2C
			// 
			this.labelContents2C.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents2C.Location = new System.Drawing.Point(0, 0);
			this.labelContents2C.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents2C.Name = "labelContents2C";
			this.labelContents2C.Size = new System.Drawing.Size(118, 42);
			this.labelContents2C.TabIndex = 0;
			this.labelContents2C.Text = "replace~TextString11";
			this.labelContents2C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox2C
			// 
			this.checkBox2C.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox2C.Location = new System.Drawing.Point(55, 40);
			this.checkBox2C.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox2C.Name = "checkBox2C";
			this.checkBox2C.Size = new System.Drawing.Size(10, 23);
			this.checkBox2C.TabIndex = 0;
			// 
			// panelContents2D
			// 
			this.panelContents2D.Controls.Add(this.labelContents2D);
			this.panelContents2D.Controls.Add(this.checkBox2D);
			this.panelContents2D.Location = new System.Drawing.Point(370, 0);
			this.panelContents2D.Name = "panelContents2D";
			this.panelContents2D.Size = new System.Drawing.Size(118, 54);
			this.panelContents2D.TabIndex = 0;
			// 
			// labelContents2D
			// 
			this.labelContents2D.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents2D.Location = new System.Drawing.Point(0, 0);
			this.labelContents2D.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents2D.Name = "labelContents2D";
			this.labelContents2D.Size = new System.Drawing.Size(118, 42);
			this.labelContents2D.TabIndex = 0;
			this.labelContents2D.Text = "replace~TextString12";
			this.labelContents2D.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox2D
			// 
			this.checkBox2D.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox2D.Location = new System.Drawing.Point(55, 40);
			this.checkBox2D.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox2D.Name = "checkBox2D";
			this.checkBox2D.Size = new System.Drawing.Size(10, 23);
			this.checkBox2D.TabIndex = 0;
			// 
			// panelContents2E
			// 
			this.panelContents2E.Controls.Add(this.labelContents2E);
			this.panelContents2E.Controls.Add(this.checkBox2E);
			this.panelContents2E.Location = new System.Drawing.Point(490, 0);
			this.panelContents2E.Name = "panelContents2E";
			this.panelContents2E.Size = new System.Drawing.Size(118, 54);
			this.panelContents2E.TabIndex = 0;
			// 
			// labelContents2E
			// 
			this.labelContents2E.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents2E.Location = new System.Drawing.Point(0, 0);
			this.labelContents2E.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents2E.Name = "labelContents2E";
			this.labelContents2E.Size = new System.Drawing.Size(118, 42);
			this.labelContents2E.TabIndex = 0;
			this.labelContents2E.Text = "replace~TextString13";
			this.labelContents2E.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox2E
			// 
			this.checkBox2E.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox2E.Location = new System.Drawing.Point(55, 40);
			this.checkBox2E.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox2E.Name = "checkBox2E";
			this.checkBox2E.Size = new System.Drawing.Size(10, 23);
			this.checkBox2E.TabIndex = 0;
			// 
			// panelContents2
			// 
			this.panelContents2.Controls.Add(this.panelContents2A);
			this.panelContents2.Controls.Add(this.panelContents2B);
			this.panelContents2.Controls.Add(this.panelContents2C);
			this.panelContents2.Controls.Add(this.panelContents2D);
			this.panelContents2.Controls.Add(this.panelContents2E);
			this.panelContents2.Location = new System.Drawing.Point(0, 238);
			this.panelContents2.Margin = new System.Windows.Forms.Padding(0);
			this.panelContents2.Name = "panelContents2";
			this.panelContents2.Size = new System.Drawing.Size(653, 55);
			this.panelContents2.TabIndex = 11;
			// 
			// panelHeadline3
			// 
			this.panelHeadline3.Controls.Add(this.labelHeadline3);
			this.panelHeadline3.Location = new System.Drawing.Point(0, 293);
			this.panelHeadline3.Name = "panelHeadline3";
			this.panelHeadline3.Size = new System.Drawing.Size(645, 48);
			this.panelHeadline3.TabIndex = 11;
			// 
			// labelHeadline3
			// 
			this.labelHeadline3.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular);
			this.labelHeadline3.Location = new System.Drawing.Point(0, 0);
			this.labelHeadline3.Name = "labelHeadline3";
			this.labelHeadline3.Size = new System.Drawing.Size(642, 48);
			this.labelHeadline3.TabIndex = 79;
			this.labelHeadline3.Text = "replace~TextString14";
			// 
			// panelContents3A
			// 
			this.panelContents3A.Controls.Add(this.labelContents3A);
			this.panelContents3A.Controls.Add(this.checkBox3A);
			this.panelContents3A.Location = new System.Drawing.Point(10, 0);
			this.panelContents3A.Name = "panelContents3A";
			this.panelContents3A.Size = new System.Drawing.Size(118, 54);
			this.panelContents3A.TabIndex = 0;
			// 
			// labelContents3A
			// 
			this.labelContents3A.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents3A.Location = new System.Drawing.Point(0, 0);
			this.labelContents3A.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents3A.Name = "labelContents3A";
			this.labelContents3A.Size = new System.Drawing.Size(118, 42);
			this.labelContents3A.TabIndex = 0;
			this.labelContents3A.Text = "replace~TextString15";
			this.labelContents3A.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox3A
			// 
			this.checkBox3A.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox3A.Location = new System.Drawing.Point(55, 40);
			this.checkBox3A.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox3A.Name = "checkBox3A";
			this.checkBox3A.Size = new System.Drawing.Size(10, 23);
			this.checkBox3A.TabIndex = 0;
			// 
			// panelContents3B
			// 
			this.panelContents3B.Controls.Add(this.labelContents3B);
			this.panelContents3B.Controls.Add(this.checkBox3B);
			this.panelContents3B.Location = new System.Drawing.Point(130, 0);
			this.panelContents3B.Name = "panelContents3B";
			this.panelContents3B.Size = new System.Drawing.Size(118, 54);
			this.panelContents3B.TabIndex = 0;
			// 
			// labelContents3B
			// 
			this.labelContents3B.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents3B.Location = new System.Drawing.Point(0, 0);
			this.labelContents3B.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents3B.Name = "labelContents3B";
			this.labelContents3B.Size = new System.Drawing.Size(118, 42);
			this.labelContents3B.TabIndex = 0;
			this.labelContents3B.Text = "replace~TextString16";
			this.labelContents3B.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox3B
			// 
			this.checkBox3B.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox3B.Location = new System.Drawing.Point(55, 40);
			this.checkBox3B.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox3B.Name = "checkBox3B";
			this.checkBox3B.Size = new System.Drawing.Size(10, 23);
			this.checkBox3B.TabIndex = 0;
			// 
			// panelContents3C
			// 
			this.panelContents3C.Controls.Add(this.labelContents3C);
			this.panelContents3C.Controls.Add(this.checkBox3C);
			this.panelContents3C.Location = new System.Drawing.Point(250, 0);
			this.panelContents3C.Name = "panelContents3C";
			this.panelContents3C.Size = new System.Drawing.Size(118, 54);
			this.panelContents3C.TabIndex = 0;
			// 
			// labelContents3C
			// 
			this.labelContents3C.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents3C.Location = new System.Drawing.Point(0, 0);
			this.labelContents3C.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents3C.Name = "labelContents3C";
			this.labelContents3C.Size = new System.Drawing.Size(118, 42);
			this.labelContents3C.TabIndex = 0;
			this.labelContents3C.Text = "replace~TextString17";
			this.labelContents3C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox3C
			// 
			this.checkBox3C.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox3C.Location = new System.Drawing.Point(55, 40);
			this.checkBox3C.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox3C.Name = "checkBox3C";
			this.checkBox3C.Size = new System.Drawing.Size(10, 23);
			this.checkBox3C.TabIndex = 0;
			// 
			// panelContents3D
			// 
			this.panelContents3D.Controls.Add(this.labelContents3D);
			this.panelContents3D.Controls.Add(this.checkBox3D);
			this.panelContents3D.Location = new System.Drawing.Point(370, 0);
			this.panelContents3D.Name = "panelContents3D";
			this.panelContents3D.Size = new System.Drawing.Size(118, 54);
			this.panelContents3D.TabIndex = 0;
			// 
			// labelContents3D
			// 
			this.labelContents3D.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents3D.Location = new System.Drawing.Point(0, 0);
			this.labelContents3D.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents3D.Name = "labelContents3D";
			this.labelContents3D.Size = new System.Drawing.Size(118, 42);
			this.labelContents3D.TabIndex = 0;
			this.labelContents3D.Text = "replace~TextString18";
			this.labelContents3D.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox3D
			// 
			this.checkBox3D.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox3D.Location = new System.Drawing.Point(55, 40);
			this.checkBox3D.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox3D.Name = "checkBox3D";
			this.checkBox3D.Size = new System.Drawing.Size(10, 23);
			this.checkBox3D.TabIndex = 0;
			// 
			// panelContents3E
			// 
			this.panelContents3E.Controls.Add(this.labelContents3E);
			this.panelContents3E.Controls.Add(this.checkBox3E);
			this.panelContents3E.Location = new System.Drawing.Point(490, 0);
			this.panelContents3E.Name = "panelContents3E";
			this.panelContents3E.Size = new System.Drawing.Size(118, 54);
			this.panelContents3E.TabIndex = 0;
			// 
			// labelContents3E
			// 
			this.labelContents3E.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents3E.Location = new System.Drawing.Point(0, 0);
			this.labelContents3E.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents3E.Name = "labelContents3E";
			this.labelContents3E.Size = new System.Drawing.Size(118, 42);
			this.labelContents3E.TabIndex = 0;
			this.labelContents3E.Text = "replace~TextString19";
			this.labelContents3E.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox3E
			// 
			this.checkBox3E.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox3E.Location = new System.Drawing.Point(55, 40);
			this.checkBox3E.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox3E.Name = "checkBox3E";
			this.checkBox3E.Size = new System.Drawing.Size(10, 23);
			this.checkBox3E.TabIndex = 0;
			// 
			// panelContents3
			// 
			this.panelContents3.Controls.Add(this.panelContents3A);
			this.panelContents3.Controls.Add(this.panelContents3B);
			this.panelContents3.Controls.Add(this.panelContents3C);
			this.panelContents3.Controls.Add(this.panelContents3D);
			this.panelContents3.Controls.Add(this.panelContents3E);
			this.panelContents3.Location = new System.Drawing.Point(0, 340);
			this.panelContents3.Margin = new System.Windows.Forms.Padding(0);
			this.panelContents3.Name = "panelContents3";
			this.panelContents3.Size = new System.Drawing.Size(653, 55);
			this.panelContents3.TabIndex = 11;
			// 
			// panelHeadline4
			// 
			this.panelHeadline4.Controls.Add(this.labelHeadline4);
			this.panelHeadline4.Location = new System.Drawing.Point(0, 395);
			this.panelHeadline4.Name = "panelHeadline4";
			this.panelHeadline4.Size = new System.Drawing.Size(649, 48);
			this.panelHeadline4.TabIndex = 11;
			// 
			// labelHeadline4
			// 
			this.labelHeadline4.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular);
			this.labelHeadline4.Location = new System.Drawing.Point(0, 0);
			this.labelHeadline4.Name = "labelHeadline4";
			this.labelHeadline4.Size = new System.Drawing.Size(646, 48);
			this.labelHeadline4.TabIndex = 79;
			this.labelHeadline4.Text = "replace~TextString20";
			// 
			// panelContents4A
			// 
			this.panelContents4A.Controls.Add(this.labelContents4A);
			this.panelContents4A.Controls.Add(this.checkBox4A);
			this.panelContents4A.Location = new System.Drawing.Point(10, 0);
			this.panelContents4A.Name = "panelContents4A";
			this.panelContents4A.Size = new System.Drawing.Size(118, 54);
			this.panelContents4A.TabIndex = 0;
			// 
			// labelContents4A
			// 
			this.labelContents4A.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents4A.Location = new System.Drawing.Point(0, 0);
			this.labelContents4A.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents4A.Name = "labelContents4A";
			this.labelContents4A.Size = new System.Drawing.Size(118, 42);
			this.labelContents4A.TabIndex = 0;
			this.labelContents4A.Text = "replace~TextString21";
			this.labelContents4A.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox4A
			// 
			this.checkBox4A.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox4A.Location = new System.Drawing.Point(55, 40);
			this.checkBox4A.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox4A.Name = "checkBox4A";
			this.checkBox4A.Size = new System.Drawing.Size(10, 23);
			this.checkBox4A.TabIndex = 0;
			// 
			// panelContents4B
			// 
			this.panelContents4B.Controls.Add(this.labelContents4B);
			this.panelContents4B.Controls.Add(this.checkBox4B);
			this.panelContents4B.Location = new System.Drawing.Point(130, 0);
			this.panelContents4B.Name = "panelContents4B";
			this.panelContents4B.Size = new System.Drawing.Size(118, 54);
			this.panelContents4B.TabIndex = 0;
			// 
			// labelContents4B
			// 
			this.labelContents4B.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents4B.Location = new System.Drawing.Point(0, 0);
			this.labelContents4B.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents4B.Name = "labelContents4B";
			this.labelContents4B.Size = new System.Drawing.Size(118, 42);
			this.labelContents4B.TabIndex = 0;
			this.labelContents4B.Text = "replace~TextString22";
			this.labelContents4B.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox4B
			// 
			this.checkBox4B.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox4B.Location = new System.Drawing.Point(55, 40);
			this.checkBox4B.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox4B.Name = "checkBox4B";
			this.checkBox4B.Size = new System.Drawing.Size(10, 23);
			this.checkBox4B.TabIndex = 0;
			// 
			// panelContents4C
			// 
			this.panelContents4C.Controls.Add(this.labelContents4C);
			this.panelContents4C.Controls.Add(this.checkBox4C);
			this.panelContents4C.Location = new System.Drawing.Point(250, 0);
			this.panelContents4C.Name = "panelContents4C";
			this.panelContents4C.Size = new System.Drawing.Size(118, 54);
			this.panelContents4C.TabIndex = 0;
			// 
			// labelContents4C
			// 
			this.labelContents4C.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents4C.Location = new System.Drawing.Point(0, 0);
			this.labelContents4C.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents4C.Name = "labelContents4C";
			this.labelContents4C.Size = new System.Drawing.Size(118, 42);
			this.labelContents4C.TabIndex = 0;
			this.labelContents4C.Text = "replace~TextString23";
			this.labelContents4C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox4C
			// 
			this.checkBox4C.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox4C.Location = new System.Drawing.Point(55, 40);
			this.checkBox4C.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox4C.Name = "checkBox4C";
			this.checkBox4C.Size = new System.Drawing.Size(10, 23);
			this.checkBox4C.TabIndex = 0;
			// 
			// panelContents4D
			// 
			this.panelContents4D.Controls.Add(this.labelContents4D);
			this.panelContents4D.Controls.Add(this.checkBox4D);
			this.panelContents4D.Location = new System.Drawing.Point(370, 0);
			this.panelContents4D.Name = "panelContents4D";
			this.panelContents4D.Size = new System.Drawing.Size(118, 54);
			this.panelContents4D.TabIndex = 0;
			// 
			// labelContents4D
			// 
			this.labelContents4D.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents4D.Location = new System.Drawing.Point(0, 0);
			this.labelContents4D.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents4D.Name = "labelContents4D";
			this.labelContents4D.Size = new System.Drawing.Size(118, 42);
			this.labelContents4D.TabIndex = 0;
			this.labelContents4D.Text = "replace~TextString24";
			this.labelContents4D.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox4D
			// 
			this.checkBox4D.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox4D.Location = new System.Drawing.Point(55, 40);
			this.checkBox4D.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox4D.Name = "checkBox4D";
			this.checkBox4D.Size = new System.Drawing.Size(10, 23);
			this.checkBox4D.TabIndex = 0;
			// 
			// panelContents4E
			// 
			this.panelContents4E.Controls.Add(this.labelContents4E);
			this.panelContents4E.Controls.Add(this.checkBox4E);
			this.panelContents4E.Location = new System.Drawing.Point(490, 0);
			this.panelContents4E.Name = "panelContents4E";
			this.panelContents4E.Size = new System.Drawing.Size(118, 54);
			this.panelContents4E.TabIndex = 0;
			// 
			// labelContents4E
			// 
			this.labelContents4E.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents4E.Location = new System.Drawing.Point(0, 0);
			this.labelContents4E.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents4E.Name = "labelContents4E";
			this.labelContents4E.Size = new System.Drawing.Size(118, 42);
			this.labelContents4E.TabIndex = 0;
			this.labelContents4E.Text = "replace~TextString25";
			this.labelContents4E.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox4E
			// 
			this.checkBox4E.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox4E.Location = new System.Drawing.Point(55, 40);
			this.checkBox4E.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox4E.Name = "checkBox4E";
			this.checkBox4E.Size = new System.Drawing.Size(10, 23);
			this.checkBox4E.TabIndex = 0;
			// 
			// panelContents4
			// 
			this.panelContents4.Controls.Add(this.panelContents4A);
			this.panelContents4.Controls.Add(this.panelContents4B);
			this.panelContents4.Controls.Add(this.panelContents4C);
			this.panelContents4.Controls.Add(this.panelContents4D);
			this.panelContents4.Controls.Add(this.panelContents4E);
			this.panelContents4.Location = new System.Drawing.Point(0, 442);
			this.panelContents4.Margin = new System.Windows.Forms.Padding(0);
			this.panelContents4.Name = "panelContents4";
			this.panelContents4.Size = new System.Drawing.Size(653, 55);
			this.panelContents4.TabIndex = 11;
			// 
			// panelHeadline5
			// 
			this.panelHeadline5.Controls.Add(this.labelHeadline5);
			this.panelHeadline5.Location = new System.Drawing.Point(0, 497);
			this.panelHeadline5.Name = "panelHeadline5";
			this.panelHeadline5.Size = new System.Drawing.Size(645, 48);
			this.panelHeadline5.TabIndex = 11;
			// 
			// labelHeadline5
			// 
			this.labelHeadline5.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular);
			this.labelHeadline5.Location = new System.Drawing.Point(0, 0);
			this.labelHeadline5.Name = "labelHeadline5";
			this.labelHeadline5.Size = new System.Drawing.Size(642, 48);
			this.labelHeadline5.TabIndex = 79;
			this.labelHeadline5.Text = "replace~TextString26";
			// 
			// panelContents5A
			// 
			this.panelContents5A.Controls.Add(this.labelContents5A);
			this.panelContents5A.Controls.Add(this.checkBox5A);
			this.panelContents5A.Location = new System.Drawing.Point(10, 0);
			this.panelContents5A.Name = "panelContents5A";
			this.panelContents5A.Size = new System.Drawing.Size(118, 54);
			this.panelContents5A.TabIndex = 0;
			// 
			// labelContents5A
			// 
			this.labelContents5A.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents5A.Location = new System.Drawing.Point(0, 0);
			this.labelContents5A.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents5A.Name = "labelContents5A";
			this.labelContents5A.Size = new System.Drawing.Size(118, 42);
			this.labelContents5A.TabIndex = 0;
			this.labelContents5A.Text = "replace~TextString27";
			this.labelContents5A.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox5A
			// 
			this.checkBox5A.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox5A.Location = new System.Drawing.Point(55, 40);
			this.checkBox5A.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox5A.Name = "checkBox5A";
			this.checkBox5A.Size = new System.Drawing.Size(10, 23);
			this.checkBox5A.TabIndex = 0;
			// 
			// panelContents5B
			// 
			this.panelContents5B.Controls.Add(this.labelContents5B);
			this.panelContents5B.Controls.Add(this.checkBox5B);
			this.panelContents5B.Location = new System.Drawing.Point(130, 0);
			this.panelContents5B.Name = "panelContents5B";
			this.panelContents5B.Size = new System.Drawing.Size(118, 54);
			this.panelContents5B.TabIndex = 0;
			// 
			// labelContents5B
			// 
			this.labelContents5B.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents5B.Location = new System.Drawing.Point(0, 0);
			this.labelContents5B.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents5B.Name = "labelContents5B";
			this.labelContents5B.Size = new System.Drawing.Size(118, 42);
			this.labelContents5B.TabIndex = 0;
			this.labelContents5B.Text = "replace~TextString28";
			this.labelContents5B.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox5B
			// 
			this.checkBox5B.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox5B.Location = new System.Drawing.Point(55, 40);
			this.checkBox5B.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox5B.Name = "checkBox5B";
			this.checkBox5B.Size = new System.Drawing.Size(10, 23);
			this.checkBox5B.TabIndex = 0;
			// 
			// panelContents5C
			// 
			this.panelContents5C.Controls.Add(this.labelContents5C);
			this.panelContents5C.Controls.Add(this.checkBox5C);
			this.panelContents5C.Location = new System.Drawing.Point(250, 0);
			this.panelContents5C.Name = "panelContents5C";
			this.panelContents5C.Size = new System.Drawing.Size(118, 54);
			this.panelContents5C.TabIndex = 0;
			// 
			// labelContents5C
			// 
			this.labelContents5C.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents5C.Location = new System.Drawing.Point(0, 0);
			this.labelContents5C.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents5C.Name = "labelContents5C";
			this.labelContents5C.Size = new System.Drawing.Size(118, 42);
			this.labelContents5C.TabIndex = 0;
			this.labelContents5C.Text = "replace~TextString29";
			this.labelContents5C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox5C
			// 
			this.checkBox5C.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox5C.Location = new System.Drawing.Point(55, 40);
			this.checkBox5C.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox5C.Name = "checkBox5C";
			this.checkBox5C.Size = new System.Drawing.Size(10, 23);
			this.checkBox5C.TabIndex = 0;
			// 
			// panelContents5D
			// 
			this.panelContents5D.Controls.Add(this.labelContents5D);
			this.panelContents5D.Controls.Add(this.checkBox5D);
			this.panelContents5D.Location = new System.Drawing.Point(370, 0);
			this.panelContents5D.Name = "panelContents5D";
			this.panelContents5D.Size = new System.Drawing.Size(118, 54);
			this.panelContents5D.TabIndex = 0;
			// 
			// labelContents5D
			// 
			this.labelContents5D.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents5D.Location = new System.Drawing.Point(0, 0);
			this.labelContents5D.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents5D.Name = "labelContents5D";
			this.labelContents5D.Size = new System.Drawing.Size(118, 42);
			this.labelContents5D.TabIndex = 0;
			this.labelContents5D.Text = "replace~TextString30";
			this.labelContents5D.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox5D
			// 
			this.checkBox5D.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox5D.Location = new System.Drawing.Point(55, 40);
			this.checkBox5D.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox5D.Name = "checkBox5D";
			this.checkBox5D.Size = new System.Drawing.Size(10, 23);
			this.checkBox5D.TabIndex = 0;
			// 
			// panelContents5E
			// 
			this.panelContents5E.Controls.Add(this.labelContents5E);
			this.panelContents5E.Controls.Add(this.checkBox5E);
			this.panelContents5E.Location = new System.Drawing.Point(490, 0);
			this.panelContents5E.Name = "panelContents5E";
			this.panelContents5E.Size = new System.Drawing.Size(118, 54);
			this.panelContents5E.TabIndex = 0;
			// 
			// labelContents5E
			// 
			this.labelContents5E.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents5E.Location = new System.Drawing.Point(0, 0);
			this.labelContents5E.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents5E.Name = "labelContents5E";
			this.labelContents5E.Size = new System.Drawing.Size(118, 42);
			this.labelContents5E.TabIndex = 0;
			this.labelContents5E.Text = "replace~TextString31";
			this.labelContents5E.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox5E
			// 
			this.checkBox5E.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox5E.Location = new System.Drawing.Point(55, 40);
			this.checkBox5E.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox5E.Name = "checkBox5E";
			this.checkBox5E.Size = new System.Drawing.Size(10, 23);
			this.checkBox5E.TabIndex = 0;
			// 
			// panelContents5
			// 
			this.panelContents5.Controls.Add(this.panelContents5A);
			this.panelContents5.Controls.Add(this.panelContents5B);
			this.panelContents5.Controls.Add(this.panelContents5C);
			this.panelContents5.Controls.Add(this.panelContents5D);
			this.panelContents5.Controls.Add(this.panelContents5E);
			this.panelContents5.Location = new System.Drawing.Point(0, 544);
			this.panelContents5.Margin = new System.Windows.Forms.Padding(0);
			this.panelContents5.Name = "panelContents5";
			this.panelContents5.Size = new System.Drawing.Size(653, 55);
			this.panelContents5.TabIndex = 11;
			// 
			// panelHeadline6
			// 
			this.panelHeadline6.Controls.Add(this.labelHeadline6);
			this.panelHeadline6.Location = new System.Drawing.Point(0, 599);
			this.panelHeadline6.Name = "panelHeadline6";
			this.panelHeadline6.Size = new System.Drawing.Size(645, 48);
			this.panelHeadline6.TabIndex = 11;
			// 
			// labelHeadline6
			// 
			this.labelHeadline6.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular);
			this.labelHeadline6.Location = new System.Drawing.Point(0, 0);
			this.labelHeadline6.Name = "labelHeadline6";
			this.labelHeadline6.Size = new System.Drawing.Size(642, 48);
			this.labelHeadline6.TabIndex = 79;
			this.labelHeadline6.Text = "replace~TextString32";
			// 
			// panelContents6A
			// 
			this.panelContents6A.Controls.Add(this.labelContents6A);
			this.panelContents6A.Controls.Add(this.checkBox6A);
			this.panelContents6A.Location = new System.Drawing.Point(10, 0);
			this.panelContents6A.Name = "panelContents6A";
			this.panelContents6A.Size = new System.Drawing.Size(118, 54);
			this.panelContents6A.TabIndex = 0;
			// 
			// labelContents6A
			// 
			this.labelContents6A.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents6A.Location = new System.Drawing.Point(0, 0);
			this.labelContents6A.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents6A.Name = "labelContents6A";
			this.labelContents6A.Size = new System.Drawing.Size(118, 42);
			this.labelContents6A.TabIndex = 0;
			this.labelContents6A.Text = "replace~TextString33";
			this.labelContents6A.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox6A
			// 
			this.checkBox6A.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox6A.Location = new System.Drawing.Point(55, 40);
			this.checkBox6A.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox6A.Name = "checkBox6A";
			this.checkBox6A.Size = new System.Drawing.Size(10, 23);
			this.checkBox6A.TabIndex = 0;
			// 
			// panelContents6B
			// 
			this.panelContents6B.Controls.Add(this.labelContents6B);
			this.panelContents6B.Controls.Add(this.checkBox6B);
			this.panelContents6B.Location = new System.Drawing.Point(130, 0);
			this.panelContents6B.Name = "panelContents6B";
			this.panelContents6B.Size = new System.Drawing.Size(118, 54);
			this.panelContents6B.TabIndex = 0;
			// 
			// labelContents6B
			// 
			this.labelContents6B.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents6B.Location = new System.Drawing.Point(0, 0);
			this.labelContents6B.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents6B.Name = "labelContents6B";
			this.labelContents6B.Size = new System.Drawing.Size(118, 42);
			this.labelContents6B.TabIndex = 0;
			this.labelContents6B.Text = "replace~TextString34";
			this.labelContents6B.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox6B
			// 
			this.checkBox6B.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox6B.Location = new System.Drawing.Point(55, 40);
			this.checkBox6B.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox6B.Name = "checkBox6B";
			this.checkBox6B.Size = new System.Drawing.Size(10, 23);
			this.checkBox6B.TabIndex = 0;
			// 
			// panelContents6C
			// 
			this.panelContents6C.Controls.Add(this.labelContents6C);
			this.panelContents6C.Controls.Add(this.checkBox6C);
			this.panelContents6C.Location = new System.Drawing.Point(250, 0);
			this.panelContents6C.Name = "panelContents6C";
			this.panelContents6C.Size = new System.Drawing.Size(118, 54);
			this.panelContents6C.TabIndex = 0;
			// 
			// labelContents6C
			// 
			this.labelContents6C.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents6C.Location = new System.Drawing.Point(0, 0);
			this.labelContents6C.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents6C.Name = "labelContents6C";
			this.labelContents6C.Size = new System.Drawing.Size(118, 42);
			this.labelContents6C.TabIndex = 0;
			this.labelContents6C.Text = "replace~TextString35";
			this.labelContents6C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox6C
			// 
			this.checkBox6C.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox6C.Location = new System.Drawing.Point(55, 40);
			this.checkBox6C.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox6C.Name = "checkBox6C";
			this.checkBox6C.Size = new System.Drawing.Size(10, 23);
			this.checkBox6C.TabIndex = 0;
			// 
			// panelContents6D
			// 
			this.panelContents6D.Controls.Add(this.labelContents6D);
			this.panelContents6D.Controls.Add(this.checkBox6D);
			this.panelContents6D.Location = new System.Drawing.Point(370, 0);
			this.panelContents6D.Name = "panelContents6D";
			this.panelContents6D.Size = new System.Drawing.Size(118, 54);
			this.panelContents6D.TabIndex = 0;
			// 
			// labelContents6D
			// 
			this.labelContents6D.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents6D.Location = new System.Drawing.Point(0, 0);
			this.labelContents6D.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents6D.Name = "labelContents6D";
			this.labelContents6D.Size = new System.Drawing.Size(118, 42);
			this.labelContents6D.TabIndex = 0;
			this.labelContents6D.Text = "replace~TextString36";
			this.labelContents6D.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox6D
			// 
			this.checkBox6D.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox6D.Location = new System.Drawing.Point(55, 40);
			this.checkBox6D.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox6D.Name = "checkBox6D";
			this.checkBox6D.Size = new System.Drawing.Size(10, 23);
			this.checkBox6D.TabIndex = 0;
			// 
			// panelContents6E
			// 
			this.panelContents6E.Controls.Add(this.labelContents6E);
			this.panelContents6E.Controls.Add(this.checkBox6E);
			this.panelContents6E.Location = new System.Drawing.Point(490, 0);
			this.panelContents6E.Name = "panelContents6E";
			this.panelContents6E.Size = new System.Drawing.Size(118, 54);
			this.panelContents6E.TabIndex = 0;
			// 
			// labelContents6E
			// 
			this.labelContents6E.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents6E.Location = new System.Drawing.Point(0, 0);
			this.labelContents6E.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents6E.Name = "labelContents6E";
			this.labelContents6E.Size = new System.Drawing.Size(118, 42);
			this.labelContents6E.TabIndex = 0;
			this.labelContents6E.Text = "replace~TextString37";
			this.labelContents6E.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox6E
			// 
			this.checkBox6E.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox6E.Location = new System.Drawing.Point(55, 40);
			this.checkBox6E.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox6E.Name = "checkBox6E";
			this.checkBox6E.Size = new System.Drawing.Size(10, 23);
			this.checkBox6E.TabIndex = 0;
			// 
			// panelContents6
			// 
			this.panelContents6.Controls.Add(this.panelContents6A);
			this.panelContents6.Controls.Add(this.panelContents6B);
			this.panelContents6.Controls.Add(this.panelContents6C);
			this.panelContents6.Controls.Add(this.panelContents6D);
			this.panelContents6.Controls.Add(this.panelContents6E);
			this.panelContents6.Location = new System.Drawing.Point(0, 646);
			this.panelContents6.Margin = new System.Windows.Forms.Padding(0);
			this.panelContents6.Name = "panelContents6";
			this.panelContents6.Size = new System.Drawing.Size(653, 55);
			this.panelContents6.TabIndex = 11;
			// 
			// panelHeadline7
			// 
			this.panelHeadline7.Controls.Add(this.labelHeadline7);
			this.panelHeadline7.Location = new System.Drawing.Point(0, 701);
			this.panelHeadline7.Name = "panelHeadline7";
			this.panelHeadline7.Size = new System.Drawing.Size(645, 48);
			this.panelHeadline7.TabIndex = 11;
			// 
			// labelHeadline7
			// 
			this.labelHeadline7.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular);
			this.labelHeadline7.Location = new System.Drawing.Point(0, 0);
			this.labelHeadline7.Name = "labelHeadline7";
			this.labelHeadline7.Size = new System.Drawing.Size(642, 48);
			this.labelHeadline7.TabIndex = 79;
			this.labelHeadline7.Text = "replace~TextString38";
			// 
			// panelContents7A
			// 
			this.panelContents7A.Controls.Add(this.labelContents7A);
			this.panelContents7A.Controls.Add(this.checkBox7A);
			this.panelContents7A.Location = new System.Drawing.Point(10, 0);
			this.panelContents7A.Name = "panelContents7A";
			this.panelContents7A.Size = new System.Drawing.Size(118, 54);
			this.panelContents7A.TabIndex = 0;
			// 
			// labelContents7A
			// 
			this.labelContents7A.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents7A.Location = new System.Drawing.Point(0, 0);
			this.labelContents7A.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents7A.Name = "labelContents7A";
			this.labelContents7A.Size = new System.Drawing.Size(118, 42);
			this.labelContents7A.TabIndex = 0;
			this.labelContents7A.Text = "replace~TextString39";
			this.labelContents7A.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox7A
			// 
			this.checkBox7A.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox7A.Location = new System.Drawing.Point(55, 40);
			this.checkBox7A.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox7A.Name = "checkBox7A";
			this.checkBox7A.Size = new System.Drawing.Size(10, 23);
			this.checkBox7A.TabIndex = 0;
			// 
			// panelContents7B
			// 
			this.panelContents7B.Controls.Add(this.labelContents7B);
			this.panelContents7B.Controls.Add(this.checkBox7B);
			this.panelContents7B.Location = new System.Drawing.Point(130, 0);
			this.panelContents7B.Name = "panelContents7B";
			this.panelContents7B.Size = new System.Drawing.Size(118, 54);
			this.panelContents7B.TabIndex = 0;
			// 
			// labelContents7B
			// 
			this.labelContents7B.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents7B.Location = new System.Drawing.Point(0, 0);
			this.labelContents7B.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents7B.Name = "labelContents7B";
			this.labelContents7B.Size = new System.Drawing.Size(118, 42);
			this.labelContents7B.TabIndex = 0;
			this.labelContents7B.Text = "replace~TextString40";
			this.labelContents7B.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox7B
			// 
			this.checkBox7B.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox7B.Location = new System.Drawing.Point(55, 40);
			this.checkBox7B.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox7B.Name = "checkBox7B";
			this.checkBox7B.Size = new System.Drawing.Size(10, 23);
			this.checkBox7B.TabIndex = 0;
			// 
			// panelContents7C
			// 
			this.panelContents7C.Controls.Add(this.labelContents7C);
			this.panelContents7C.Controls.Add(this.checkBox7C);
			this.panelContents7C.Location = new System.Drawing.Point(250, 0);
			this.panelContents7C.Name = "panelContents7C";
			this.panelContents7C.Size = new System.Drawing.Size(118, 54);
			this.panelContents7C.TabIndex = 0;
			// 
			// labelContents7C
			// 
			this.labelContents7C.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents7C.Location = new System.Drawing.Point(0, 0);
			this.labelContents7C.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents7C.Name = "labelContents7C";
			this.labelContents7C.Size = new System.Drawing.Size(118, 42);
			this.labelContents7C.TabIndex = 0;
			this.labelContents7C.Text = "replace~TextString41";
			this.labelContents7C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox7C
			// 
			this.checkBox7C.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox7C.Location = new System.Drawing.Point(55, 40);
			this.checkBox7C.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox7C.Name = "checkBox7C";
			this.checkBox7C.Size = new System.Drawing.Size(10, 23);
			this.checkBox7C.TabIndex = 0;
			// 
			// panelContents7D
			// 
			this.panelContents7D.Controls.Add(this.labelContents7D);
			this.panelContents7D.Controls.Add(this.checkBox7D);
			this.panelContents7D.Location = new System.Drawing.Point(370, 0);
			this.panelContents7D.Name = "panelContents7D";
			this.panelContents7D.Size = new System.Drawing.Size(118, 54);
			this.panelContents7D.TabIndex = 0;
			// 
			// labelContents7D
			// 
			this.labelContents7D.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents7D.Location = new System.Drawing.Point(0, 0);
			this.labelContents7D.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents7D.Name = "labelContents7D";
			this.labelContents7D.Size = new System.Drawing.Size(118, 42);
			this.labelContents7D.TabIndex = 0;
			this.labelContents7D.Text = "replace~TextString42";
			this.labelContents7D.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox7D
			// 
			this.checkBox7D.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox7D.Location = new System.Drawing.Point(55, 40);
			this.checkBox7D.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox7D.Name = "checkBox7D";
			this.checkBox7D.Size = new System.Drawing.Size(10, 23);
			this.checkBox7D.TabIndex = 0;
			// 
			// panelContents7E
			// 
			this.panelContents7E.Controls.Add(this.labelContents7E);
			this.panelContents7E.Controls.Add(this.checkBox7E);
			this.panelContents7E.Location = new System.Drawing.Point(490, 0);
			this.panelContents7E.Name = "panelContents7E";
			this.panelContents7E.Size = new System.Drawing.Size(118, 54);
			this.panelContents7E.TabIndex = 0;
			// 
			// labelContents7E
			// 
			this.labelContents7E.Font = new System.Drawing.Font("Trebuchet MS", 7.75F, System.Drawing.FontStyle.Regular);
			this.labelContents7E.Location = new System.Drawing.Point(0, 0);
			this.labelContents7E.Margin = new System.Windows.Forms.Padding(0);
			this.labelContents7E.Name = "labelContents7E";
			this.labelContents7E.Size = new System.Drawing.Size(118, 42);
			this.labelContents7E.TabIndex = 0;
			this.labelContents7E.Text = "replace~TextString43";
			this.labelContents7E.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBox7E
			// 
			this.checkBox7E.Font = new System.Drawing.Font("Trebuchet MS", 7.0F);
			this.checkBox7E.Location = new System.Drawing.Point(55, 40);
			this.checkBox7E.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.checkBox7E.Name = "checkBox7E";
			this.checkBox7E.Size = new System.Drawing.Size(10, 23);
			this.checkBox7E.TabIndex = 0;
			// 
			// panelContents7
			// 
			this.panelContents7.Controls.Add(this.panelContents7A);
			this.panelContents7.Controls.Add(this.panelContents7B);
			this.panelContents7.Controls.Add(this.panelContents7C);
			this.panelContents7.Controls.Add(this.panelContents7D);
			this.panelContents7.Controls.Add(this.panelContents7E);
			this.panelContents7.Location = new System.Drawing.Point(0, 748);
			this.panelContents7.Margin = new System.Windows.Forms.Padding(0);
			this.panelContents7.Name = "panelContents7";
			this.panelContents7.Size = new System.Drawing.Size(653, 55);
			this.panelContents7.TabIndex = 11;
			// 
			// panelNotesHeadline
			// 
			this.panelNotesHeadline.Controls.Add(this.labelNotesHeadline);
			this.panelNotesHeadline.Location = new System.Drawing.Point(0, 800);
			this.panelNotesHeadline.Name = "panelNotesHeadline";
			this.panelNotesHeadline.Size = new System.Drawing.Size(584, 21);
			this.panelNotesHeadline.TabIndex = 11;
			// 
			// labelNotesHeadline
			// 
			this.labelNotesHeadline.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular);
			this.labelNotesHeadline.Location = new System.Drawing.Point(0, 0);
			this.labelNotesHeadline.Name = "labelNotesHeadline";
			this.labelNotesHeadline.Size = new System.Drawing.Size(584, 21);
			this.labelNotesHeadline.TabIndex = 79;
			this.labelNotesHeadline.Text = "replace~TextString44";
			// 
			// panelNotes
			// 
			this.panelNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelNotes.Controls.Add(this.textBoxNotes);
			this.panelNotes.Location = new System.Drawing.Point(0, 827);
			this.panelNotes.Name = "panelNotes";
			this.panelNotes.Size = new System.Drawing.Size(645, 77);
			this.panelNotes.TabIndex = 114;
			// 
			// textBoxNotes
			// 
			this.textBoxNotes.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular);
			this.textBoxNotes.Location = new System.Drawing.Point(0, 0);
			this.textBoxNotes.Multiline = true;
			this.textBoxNotes.Name = "textBoxNotes";
			this.textBoxNotes.Size = new System.Drawing.Size(641, 75);
			this.textBoxNotes.TabIndex = 2;
			this.textBoxNotes.Text = @"publicXml~descendant::Information[@Id='G1.I5']~Value";
			// 
			// layoutPanel
			// 
			this.layoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.layoutPanel.Controls.Add(this.panelHeader);
			this.layoutPanel.Controls.Add(this.panelUserName);
			this.layoutPanel.Controls.Add(this.panelScore);
			this.layoutPanel.Controls.Add(this.panelDateFit);
			this.layoutPanel.Controls.Add(this.panelDateOut);
			this.layoutPanel.Controls.Add(this.panelHeadline1);
			this.layoutPanel.Controls.Add(this.panelContents1);
			this.layoutPanel.Controls.Add(this.panelHeadline2);
			this.layoutPanel.Controls.Add(this.panelContents2);
			this.layoutPanel.Controls.Add(this.panelHeadline3);
			this.layoutPanel.Controls.Add(this.panelContents3);
			this.layoutPanel.Controls.Add(this.panelHeadline4);
			this.layoutPanel.Controls.Add(this.panelContents4);
			this.layoutPanel.Controls.Add(this.panelHeadline5);
			this.layoutPanel.Controls.Add(this.panelContents5);
			this.layoutPanel.Controls.Add(this.panelHeadline6);
			this.layoutPanel.Controls.Add(this.panelContents6);
			this.layoutPanel.Controls.Add(this.panelHeadline7);
			this.layoutPanel.Controls.Add(this.panelContents7);
			this.layoutPanel.Controls.Add(this.panelNotesHeadline);
			this.layoutPanel.Controls.Add(this.panelNotes);
			this.layoutPanel.Location = new System.Drawing.Point(0, 0);
			this.layoutPanel.Name = "layoutPanel";
			this.layoutPanel.Size = new System.Drawing.Size(650, 922);
			this.layoutPanel.TabIndex = 450;
			//
			// IOIHAForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
			this.ClientSize = new System.Drawing.Size(634, 910);
			this.Controls.Add(this.layoutPanel);
			this.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.MaximumSize = new System.Drawing.Size(650, 956);
			this.Name = "IOIHAForm";
			this.Text = "IOIHA";
			this.panelHeader.ResumeLayout(false);
			this.panelUserName.ResumeLayout(false);
			this.panelUserName.PerformLayout();
			this.panelScore.ResumeLayout(false);
			this.panelScore.PerformLayout();
			this.panelDateFit.ResumeLayout(false);
			this.panelDateFit.PerformLayout();
			this.panelDateOut.ResumeLayout(false);
			this.panelDateOut.PerformLayout();
			this.panelHeadline1.ResumeLayout(false);
			this.panelContents1A.ResumeLayout(false);
			this.panelContents1B.ResumeLayout(false);
			this.panelContents1C.ResumeLayout(false);
			this.panelContents1D.ResumeLayout(false);
			this.panelContents1E.ResumeLayout(false);
			this.panelContents1.ResumeLayout(false);
			this.panelHeadline2.ResumeLayout(false);
			this.panelContents2A.ResumeLayout(false);
			this.panelContents2B.ResumeLayout(false);
			this.panelContents2C.ResumeLayout(false);
			this.panelContents2D.ResumeLayout(false);
			this.panelContents2E.ResumeLayout(false);
			this.panelContents2.ResumeLayout(false);
			this.panelHeadline3.ResumeLayout(false);
			this.panelContents3A.ResumeLayout(false);
			this.panelContents3B.ResumeLayout(false);
			this.panelContents3C.ResumeLayout(false);
			this.panelContents3D.ResumeLayout(false);
			this.panelContents3E.ResumeLayout(false);
			this.panelContents3.ResumeLayout(false);
			this.panelHeadline4.ResumeLayout(false);
			this.panelContents4A.ResumeLayout(false);
			this.panelContents4B.ResumeLayout(false);
			this.panelContents4C.ResumeLayout(false);
			this.panelContents4D.ResumeLayout(false);
			this.panelContents4E.ResumeLayout(false);
			this.panelContents4.ResumeLayout(false);
			this.panelHeadline5.ResumeLayout(false);
			this.panelContents5A.ResumeLayout(false);
			this.panelContents5B.ResumeLayout(false);
			this.panelContents5C.ResumeLayout(false);
			this.panelContents5D.ResumeLayout(false);
			this.panelContents5E.ResumeLayout(false);
			this.panelContents5.ResumeLayout(false);
			this.panelHeadline6.ResumeLayout(false);
			this.panelContents6A.ResumeLayout(false);
			this.panelContents6B.ResumeLayout(false);
			this.panelContents6C.ResumeLayout(false);
			this.panelContents6D.ResumeLayout(false);
			this.panelContents6E.ResumeLayout(false);
			this.panelContents6.ResumeLayout(false);
			this.panelHeadline7.ResumeLayout(false);
			this.panelContents7A.ResumeLayout(false);
			this.panelContents7B.ResumeLayout(false);
			this.panelContents7C.ResumeLayout(false);
			this.panelContents7D.ResumeLayout(false);
			this.panelContents7E.ResumeLayout(false);
			this.panelContents7.ResumeLayout(false);
			this.panelNotesHeadline.ResumeLayout(false);
			this.panelNotes.ResumeLayout(false);
			this.panelNotes.PerformLayout();
			this.layoutPanel.ResumeLayout(false);
			this.layoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
