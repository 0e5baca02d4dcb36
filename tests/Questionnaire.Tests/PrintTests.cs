/*
 * Checks printing of questionnaire records: print handlers and add-ins fill a layout control from
 * a record, and a full questionnaire control prints to a PDF printer. PrintLayout sets engine,
 * record, patient and text dictionary on a handler, then calls AreaBounds and Print once.
 * RecordingEngine hands back the layout the handler filled while still drawing it with
 * PrintEngine. Tests set the shared QuestionnaireConfigurationData.Instance first, because its
 * print settings decide which fields and pages appear. PrintedPages polls the printer's output
 * folder for a finished PDF and counts its pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing.Printing;
using System.Windows.Forms;
using AxSHDocVw;
using PrintHandlerAddIn;
using QMGui;
using QuestionnaireComponents;
using Xunit;

[Collection("QuestionnaireControl")]
public class PrintTests
{
	// Answers B,C,A,E,D,B,C on items 1-7 (score 2+3+1+5+4+2+3 = 20) and D on item 8.
	const string IoihaRecord =
		"<Questionnaire><UserInput><GeneralInformations><Information Id='G1.I3' Value='2026-01-02'/></GeneralInformations><Questions>" +
		"<Question Id='Q1'><Answers><Answer Id='Q1.A1.B' Value='1'/></Answers></Question>" +
		"<Question Id='Q2'><Answers><Answer Id='Q2.A1.C' Value='1'/></Answers></Question>" +
		"<Question Id='Q3'><Answers><Answer Id='Q3.A1.A' Value='1'/></Answers></Question>" +
		"<Question Id='Q4'><Answers><Answer Id='Q4.A1.E' Value='1'/></Answers></Question>" +
		"<Question Id='Q5'><Answers><Answer Id='Q5.A1.D' Value='1'/></Answers></Question>" +
		"<Question Id='Q6'><Answers><Answer Id='Q6.A1.B' Value='1'/></Answers></Question>" +
		"<Question Id='Q7'><Answers><Answer Id='Q7.A1.C' Value='1'/></Answers></Question>" +
		"<Question Id='Q8'><Answers><Answer Id='Q8.A1.D' Value='1'/></Answers></Question>" +
		"</Questions></UserInput></Questionnaire>";

	/// <summary>Keeps the filled layout and draws it with the real engine.</summary>
	class RecordingEngine : IPrintEngine
	{
		/// <summary>
		/// Set by Initialize to the last layout passed in, so each print replaces it.
		/// </summary>
		public Control Layout;
		PrintEngine engine = new PrintEngine();
		public void Initialize(Control layoutControl) { Layout = layoutControl; engine.Initialize(layoutControl); }
		public void Print(ref Graphics g, int left, int top, int right, int bottom) { engine.Print(ref g, left, top, right, bottom); }
	}

	/// <summary>
	/// Returns null for a missing name instead of throwing, so tests can assert that a control is
	/// absent.
	/// </summary>
	static Control Find(Control layout, string name)
	{
		Control[] found = layout.Controls.Find(name, true);
		return found.Length == 0 ? null : found[0];
	}

	static Control PrintLayout(IQuestionnairePrintAddIn handler, string xml)
	{
		RecordingEngine engine = new RecordingEngine();
		handler.PrintEngine = engine;
		handler.Xml = xml;
		handler.Patient = new QMGuiPatient { FirstName = "Ann", LastName = "Smith" };
		// Only the two texts the tests read back are put in the dictionary.
		SortedList dictionary = new SortedList();
		dictionary["TextString1"] = "Hearing aid outcome";
		dictionary["TextString93"] = "Copyright line";
		handler.SetDictionary(dictionary);
		// The area and printable rectangles agree: 650 x 950 at 50,50 on a 750 x 1050 page, which
		// bounds the layout size asserted later.
		handler.AreaBounds(50, 50, 700, 1000);
		handler.Print(new PrintPageEventArgs(Graphics.FromImage(new Bitmap(750, 1050)), new Rectangle(50, 50, 650, 950), new Rectangle(0, 0, 750, 1050), null));
		return engine.Layout;
	}

	[Theory]
	[InlineData(true, 1033)]
	[InlineData(false, 1031)]
	public void IoihaFormTicksTheAnswersAndPrintsTheScoreWhenSet(bool includeScore, int localeId)
	{
		// Replacing the shared instance decides whether the handler prints the total score.
		QuestionnaireConfigurationData.Instance = new QuestionnaireConfigurationData { PrintIncludeIOIHAScore = includeScore };
		IOIHAPrintHandler handler = new IOIHAPrintHandler(localeId);
		Control layout = PrintLayout(handler, IoihaRecord);

		string answers = "BCAEDBCD";
		// Only the 1033 layout has item 8 boxes, so for 1031 the ticks are checked on items 1 to
		// 7.
		Assert.Equal(localeId == 1033, Find(layout, "checkBox8D") != null);
		for (int item = 1; item <= (localeId == 1033 ? 8 : 7); item++)
			foreach (char letter in "ABCDE")
				Assert.Equal(answers[item - 1] == letter, ((CheckBox)Find(layout, "checkBox" + item + letter)).Checked);
		// Without the score setting the box is absent (null); with it, the box shows the sum of
		// items 1 to 7.
		Assert.Equal(includeScore ? "20" : null, Find(layout, "textBoxScore")?.Text);
		Assert.Equal("Hearing aid outcome", Find(layout, "labelHeader").Text);
		Assert.Equal("Ann Smith", Find(layout, "textBoxUserName").Text);
		Assert.Equal("2026-01-02", Find(layout, "textBoxDateFit").Text);
		// The record has no second date, so that box stays empty.
		Assert.Equal("", Find(layout, "textBoxDateOut").Text);
		Assert.True(layout.Height <= 950 && layout.Width <= 650);
		// The same handler then prints a record with item 3 unanswered: no total.
		Assert.Equal(includeScore ? "" : null, Find(PrintLayout(handler, IoihaRecord.Replace("Q3.A1.A", "Q3.A1.X")), "textBoxScore")?.Text);
	}

	[Fact]
	public void AddInsPrintTheirOwnPages()
	{
		// Builds all 24 APHAB items with the unaided letter from n % 7 and the aided letter from n
		// % 3, so aided answers use only A to C.
		string aphab = "<Questionnaire><UserInput><Questions>";
		for (int n = 1; n <= 24; n++)
			aphab += "<Question Id='Q" + n + "'><Answers><Answer Id=\"Q" + n + ".A1." + "ABCDEFG"[n % 7] + "\" Value='1'/><Answer Id=\"Q" + n + ".A2." + "ABCDEFG"[n % 3] + "\" Value='1'/></Answers></Question>";
		aphab += "</Questions></UserInput></Questionnaire>";
		Control report = PrintLayout(new AddInAphabA.MainControl(1033), aphab);
		Assert.Equal("Ann Smith", Find(report, "textName").Text);
		Assert.NotEmpty(((ZedGraph.ZedGraphControl)Find(report, "zedUnaided")).GraphPane.CurveList);

		AddInIOIHA.MainControl ioiha = new AddInIOIHA.MainControl(1033);
		// The same IOI-HA add-in prints twice, so the second record shows whether the first one's
		// fitting date carries over.
		Control norms = PrintLayout(ioiha, IoihaRecord);
		Assert.Equal("Ann Smith", Find(norms, "textName").Text);
		Assert.NotNull(((PictureBox)Find(norms, "pictureBoxGraph")).Image);
		Assert.Equal("2026-01-02", Find(norms, "textDateOfHAFitting").Text);
		// A later record without a fitting date prints none.
		Assert.Equal("", Find(PrintLayout(ioiha, IoihaRecord.Replace("G1.I3", "G1.I9")), "textDateOfHAFitting").Text);
	}

	/// <summary>The pages of the PDF file the printer has written whole since the given time; 0 when none.</summary>
	static int PrintedPages(DateTime since)
	{
		string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
		// Polls up to 150 times at 200 ms, about 30 seconds, for the first PDF written since the
		// given time whose text ends with %%EOF. The word boundary in the count keeps /Pages from
		// matching.
		for (int i = 0; i < 150; i++, Thread.Sleep(200))
		{
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= since) : null;
			// ISO-8859-1 maps each byte to one char, so binary PDF content reads without decoding
			// errors.
			string pdf = file == null ? "" : File.ReadAllText(file, Encoding.GetEncoding("iso-8859-1"));
			if (pdf.TrimEnd().EndsWith("%%EOF"))
				return Regex.Matches(pdf, @"/Type\s*/Page\b").Count;
		}
		return 0;
	}

	[Fact]
	public void OpenAndSavedRecordsPrintOnThePrinterAndFaultsAreReported()
	{
		QuestionnaireConfigurationData.Instance = new QuestionnaireConfigurationData { PrintIncludeIOIHAScore = true };
		QuestionnaireControl.CurrentPatient = new QMGuiPatient { FirstName = "Ann", LastName = "Smith" };
		QuestionnaireControl control = new QuestionnaireControl();
		List<string> errors = new List<string>();
		// Collects each error code the control reports, answering every report with true.
		control.OnReportError += (sender, e) => { errors.Add(((QMGuiEventArgs)e).ErrorCode); return true; };
		control.InitializeModule();
		QuestionnaireControl.LanguageID = 1033;    // as the module sets its language
		QuestionnaireNoahActionModel action = new QuestionnaireNoahActionModel();
		control.NewQuestionnaire(QuestionnaireNoahActionModelType.IOIHA, 1033, action);
		AxWebBrowser browser = control.tabControl.TabPages[0].Controls.OfType<AxWebBrowser>().Single();
		// Answers items 1 to 7 only, with the same letters as IoihaRecord.
		for (int item = 1; item <= 7; item++)
			browser.ClickElement("Q" + item + ".A1." + "BCAEDBC"[item - 1]);
		control.Save();

		// The start is moved back one second so a file stamped just before Print still counts.
		DateTime start = DateTime.Now.AddSeconds(-1);
		control.Print();
		Assert.Equal(1, PrintedPages(start));
		// Waits a second between prints so the new start time separates the next file from the
		// last one.
		Thread.Sleep(1000);
		start = DateTime.Now;
		control.PrintActionFromSB();
		Assert.Equal(1, PrintedPages(start));
		// The settings print the norms: the norms add-in's page follows as page 2.
		QuestionnaireConfigurationData.Instance.PrintIncludeIOIHANorms = true;
		Thread.Sleep(1000);
		start = DateTime.Now;
		control.Print();
		Assert.Equal(2, PrintedPages(start));
		Assert.Empty(errors);

		// A record without public data and a COSI record must each report one error, in the order
		// the asserted codes give.
		new QuestionnairePrint().PrintFromSB(new QuestionnaireNoahActionModel { Type = QuestionnaireNoahActionModelType.IOIHA });
		new QuestionnairePrint().PrintFromSB(new QuestionnaireNoahActionModel { Type = QuestionnaireNoahActionModelType.COSI, PublicData = action.PublicData });
		Assert.Equal(new[] { ((int)ModuleErrorCode.ActionPublicData).ToString(), ((int)ModuleErrorCode.LoadingPrintAddIn).ToString() }, errors);
	}
}
