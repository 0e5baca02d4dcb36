/*
 * Exercises the questionnaire add-in controls and their drawing helpers in WinForms. Records are
 * built as XML strings, given to an add-in through IQuestionnaireAddIn, and the controls or
 * bitmaps it produces are then inspected. Record, Answer and AphabRecord build the answer XML.
 * Open hosts a control on a shown form so it lays out and paints, while Find and Column reach
 * named child controls and the private column list of Table.Table. The add-in tests set the
 * dictionary and patient before assigning QuestionnaireData and calling UpdateData.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AddInAphabA;
using QMGui;
using QuestionnaireComponents;
using Xunit;

public class AddInTests
{
	/// <summary>
	/// Wraps the given Question elements in the Questions section and adds a fixed G1.I3
	/// information entry, so every record built here carries the same value there.
	/// </summary>
	static string Record(string answers)
	{
		return "<Questionnaire><UserInput><Questions>" + answers + "</Questions><GeneralInformations>" +
			"<Information Id=\"G1.I3\" Value=\"2024-01-02\"/></GeneralInformations></UserInput></Questionnaire>";
	}

	/// <summary>
	/// Builds one Question with a single answer whose id follows the pattern
	/// Q&lt;item&gt;.A&lt;column&gt;.&lt;letter&gt;; e.g. Answer(3, "Q3.A1.C") gives Question Q3
	/// holding answer Q3.A1.C.
	/// </summary>
	static string Answer(int question, string id)
	{
		return "<Question Id=\"Q" + question + "\"><Answers><Answer Id=\"" + id + "\" Value=\"1\"/></Answers></Question>";
	}

	// Every APHAB item answered, unaided and aided, with letters that vary by item.
	static string AphabRecord(int shift)
	{
		StringBuilder sb = new StringBuilder();
		// For item 1 at shift 0 the unaided letter is index (3 + 0) % 7 = 3, 'D', and the aided
		// letter index (5 + 0) % 4 = 1, 'B'. The modulus 4 keeps aided answers within A to D. At
		// shift 2 the letters become 'F' and 'D', so AphabRecord(0) and AphabRecord(2) differ.
		for (int n = 1; n <= 24; n++)
			sb.Append("<Question Id=\"Q" + n + "\"><Answers><Answer Id=\"Q" + n + ".A1." + "ABCDEFG"[(n * 3 + shift) % 7] +
				"\" Value=\"1\"/><Answer Id=\"Q" + n + ".A2." + "ABCDEFG"[(n * 5 + shift) % 4] + "\" Value=\"1\"/></Answers></Question>");
		return Record(sb.ToString());
	}

	/// <summary>
	/// Puts the control on a shown 1000 x 760 form and pumps the message queue once, so handles,
	/// layout and first painting exist before the test reads sizes, visibility or pixels; the form
	/// is left open.
	/// </summary>
	static T Open<T>(T control) where T : Control
	{
		Form form = new Form();
		form.ClientSize = new Size(1000, 760);
		form.Controls.Add(control);
		form.Show();
		Application.DoEvents();
		return control;
	}

	/// <summary>
	/// Searches all descendants by name and takes the first match; a missing name throws an index
	/// error and a wrong type an invalid cast, either of which fails the test.
	/// </summary>
	static T Find<T>(Control parent, string name) where T : Control
	{
		return (T)parent.Controls.Find(name, true)[0];
	}

	[Fact]
	public void IoihaTabDrawsTheSevenScoresOnlyWhenItem8IsAnswered()
	{
		AddInIOIHA.MainControl control = Open(new AddInIOIHA.MainControl(1033));
		IQuestionnaireAddIn addIn = control;
		addIn.SetDictionary(new SortedList());
		addIn.Patient = new QMGuiPatient { FirstName = "Ann", LastName = "Lee" };
		// Scores 1 to 5 map to letters A to E, so score 4 becomes answer D; item 8 is added
		// separately because its presence decides whether the graph shows.
		int[] scores = { 1, 2, 3, 4, 5, 4, 3 };
		string answers = "";
		for (int i = 0; i < 7; i++)
			answers += Answer(i + 1, "Q" + (i + 1) + ".A1." + "ABCDE"[scores[i] - 1]);
		addIn.QuestionnaireData = Record(answers + Answer(8, "Q8.A1.B"));
		addIn.UpdateData();

		// Single also proves the control has exactly one PictureBox and one Label at its top
		// level.
		PictureBox graph = control.Controls.OfType<PictureBox>().Single();
		Label noNorms = control.Controls.OfType<Label>().Single();
		Assert.True(graph.Visible);
		Assert.False(noNorms.Visible);
		Bitmap bmp = new Bitmap(graph.Width, graph.Height);
		graph.DrawToBitmap(bmp, new Rectangle(0, 0, graph.Width, graph.Height));
		// One dark blue circle per item, on the column centre, one row higher per score point.
		int cellWidth = (graph.Width - 60) / 7;
		int[] centres = new int[7];
		for (int i = 0; i < 7; i++)
		{
			// Columns start 30 pixels in and share the width minus 60 equally; for a 340-pixel
			// graph each cell is 40 wide and item 2's centre is x = 30 + 40 + 20 = 90.
			int x = 30 + i * cellWidth + cellWidth / 2;
			// Collects every row in that column whose pixel is exactly DarkBlue; the first and
			// last hits bound the circle, and their midpoint is its centre.
			int[] ys = Enumerable.Range(0, bmp.Height).Where(y => bmp.GetPixel(x, y).ToArgb() == Color.DarkBlue.ToArgb()).ToArray();
			Assert.NotEmpty(ys);
			centres[i] = (ys.First() + ys.Last()) / 2;
		}
		// Items 1 and 2 score 1 and 2, so their distance is one score step, which must exceed 20
		// pixels for the per-item check to mean anything.
		int row = centres[0] - centres[1];
		Assert.True(row > 20);
		// Each centre must sit (score - 1) steps above item 1's, within 2 pixels; item 5, scoring
		// 5, is 4 steps up.
		for (int i = 0; i < 7; i++)
			Assert.InRange(centres[0] - centres[i] - (scores[i] - 1) * row, -2, 2);

		// Same answers without item 8: the graph hides and the label shows the no-norms text from
		// the string table.
		addIn.QuestionnaireData = Record(answers);
		addIn.UpdateData();
		Assert.False(graph.Visible);
		Assert.True(noNorms.Visible);
		Assert.Equal(StringLoader.GetText("strNoNorms"), noNorms.Text);
		Assert.Equal(StringLoader.GetText("tbNorms"), addIn.AddInName);
	}

	[Fact]
	public void IoihaPrintLayoutTakesItsCaptionsFromTheStringTableOutside1033()
	{
		// The layout is built for locale id 1031 and its LayoutPanel read without showing it; the
		// fitting-date caption is still expected in English.
		Control panel = new AddInIOIHA.PrintLayout(1031, "Ann Lee", "2024-01-02", "2024-03-04", null).LayoutPanel;
		Assert.Equal("Hearing aid fitted on:", Find<Label>(panel, "labelDateOfHAFitting").Text);
	}

	static string[] Column(Table.Table table, int c)
	{
		// Reads the private field coloumns by reflection: an ArrayList with one string array per
		// column, header at index 0 and data rows after it; renaming that field breaks this
		// helper.
		return (string[])((ArrayList)typeof(Table.Table).GetField("coloumns", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(table))[c];
	}

	[Fact]
	public void AphabNormButtonsChangeTableCaptionsAndPercentiles()
	{
		// MainControl here is the APHAB add-in; a separate AphabAnalyzer analyses the same record
		// to supply the expected values.
		MainControl control = Open(new MainControl(1033));
		IQuestionnaireAddIn addIn = control;
		addIn.SetDictionary(new SortedList());
		addIn.Patient = new QMGuiPatient { FirstName = "Ann", LastName = "Lee" };
		addIn.QuestionnaireData = AphabRecord(0);
		addIn.UpdateData();
		AphabAnalyzer analyzer = new AphabAnalyzer();
		analyzer.XmlData = AphabRecord(0);
		analyzer.Analyze();

		Label unaidedCaption = Find<Label>(control, "labelUnaidedTable");
		Table.Table unaided = Find<Table.Table>(control, "tableUnaided");
		// The table starts on the WDRC norm: column 1, row 1 holds the first subscale's unaided
		// percentile with one decimal and a trailing CRLF.
		Assert.Equal(StringLoader.GetText("strComparedToWDRCUnaided"), unaidedCaption.Text);
		string wdrc = Column(unaided, 1)[1];
		Assert.Equal(string.Format("{0:0.0}\r\n", analyzer.GetNormativePercentiles(AphabAnalyzer.Norm.WDRC, false)[0]), wdrc);

		// PerformClick switches to the linear norm, which must change both captions, the norm-type
		// label and the table values.
		Find<Button>(control, "buttonLinear").PerformClick();
		Assert.Equal(StringLoader.GetText("strComparedToLinearUnaided"), unaidedCaption.Text);
		Assert.Equal(StringLoader.GetText("strComparedToLinearAided"), Find<Label>(control, "labelAidedTable").Text);
		Assert.Equal(StringLoader.GetText("strNormStandardOthers"), Find<Label>(control, "labelNormType").Text);
		double linear = analyzer.GetNormativePercentiles(AphabAnalyzer.Norm.Linear, false)[0];
		Assert.Equal(string.Format("{0:0.0}\r\n", linear), Column(unaided, 1)[1]);
		// Column 2 holds the complement of column 1, e.g. a percentile of 62.5 gives 37.5.
		Assert.Equal(string.Format("{0:0.0}\r\n", 100 - linear), Column(unaided, 2)[1]);
		// Proves this record's WDRC and linear percentiles differ, so the switch is actually
		// visible.
		Assert.NotEqual(wdrc, Column(unaided, 1)[1]);
	}

	[Fact]
	public void AphabGeneratedDataIsTheAnalysisOfTheCurrentAnswers()
	{
		// The add-in is never shown and UpdateData is never called: GeneratedData must follow
		// QuestionnaireData directly.
		IQuestionnaireAddIn addIn = new MainControl(1033);
		addIn.QuestionnaireData = AphabRecord(0);
		string first = addIn.GeneratedData;
		addIn.QuestionnaireData = AphabRecord(2);
		AphabAnalyzer analyzer = new AphabAnalyzer();
		analyzer.XmlData = AphabRecord(2);
		analyzer.Analyze();
		Assert.Equal(analyzer.GetAnalysisXml(), addIn.GeneratedData);
		Assert.NotEqual(first, addIn.GeneratedData);
	}

	[Fact]
	public void TableDrawLaysOutColumnsByTheirShareOfTheWidth()
	{
		// Widths follow the column weights: 1 and 2 out of 3 over 300 pixels put the lines at 0,
		// 100 and the right edge 299, while x = 200 lies inside column 2 and has no line.
		Table.Table table = new Table.Table();
		table.Size = new Size(300, 120);
		table.AddColoumn(1F, new string[] { "A", "1", "2", "3", "4" }, Table.Table.Alignment.Left);
		table.AddColoumn(2F, new string[] { "B", "5", "6", "7", "8" }, Table.Table.Alignment.Left);
		// Row colours apply in row order: row 0 black, row 1 red.
		table.AddRowColor(Color.Black);
		table.AddRowColor(Color.Red);
		Bitmap bmp = new Bitmap(300, 120);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			table.Draw(g);
		}
		// Rows are expected to be the font height plus 4 pixels tall; 4.5 rows down lies inside
		// the last of the five rows.
		float row = table.Font.GetHeight() + 4;
		int black = Color.Black.ToArgb();
		// Column lines at 0, at a third of the width and at the right edge, down all five rows.
		foreach (int x in new[] { 0, 100, 299 })
			Assert.Equal(black, bmp.GetPixel(x, (int)(row * 4.5f)).ToArgb());
		Assert.NotEqual(black, bmp.GetPixel(200, (int)(row * 4.5f)).ToArgb());
		// Row 1 is drawn in its own colour, in its own row of each column.
		for (int x0 = 0; x0 < 300; x0 += 100)
		{
			// Looks for reddish pixels in row 1 near the left of each third: at 0 and 100 are the
			// starts of the two columns, while 200 is mid-column 2, past its short text, and must
			// have none.
			bool red = false;
			for (int x = x0 + 2; x < x0 + 40; x++)
				for (int y = (int)row + 2; y < (int)(2 * row) - 1; y++)
					red |= bmp.GetPixel(x, y).R > 150 && bmp.GetPixel(x, y).G < 100;
			Assert.Equal(x0 != 200, red);
		}
	}

	[Fact]
	public void TableKeepsItsGridWithSpacingAWordWiderThanItsColumnAndAnAdjustedSize()
	{
		Table.Table table = new Table.Table();
		table.Size = new Size(300, 120);
		// With 20 pixels of spacing, the line starting column 2 is expected at x = 120 rather than
		// 100.
		table.HorizontalSpace(20);
		table.AddColoumn(1F, new string[] { "A", "Wordwordwordwordwordword", "2", "3", "4" }, Table.Table.Alignment.Center);
		table.AddColoumn(2F, new string[] { "B", "5", "6", "7", "8" }, Table.Table.Alignment.Center);
		Bitmap bmp = new Bitmap(300, 120);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			table.Draw(g);
		}
		float row = table.Font.GetHeight() + 4;
		// The second column starts after the spacing, where its left line runs down all five rows.
		Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(120, (int)(row * 4.5f)).ToArgb());
		// The word that can't be cut is drawn in its own row.
		Assert.Contains(from x in Enumerable.Range(5, 90) from y in Enumerable.Range((int)row + 2, (int)row - 4)
			select bmp.GetPixel(x, y).GetBrightness(), b => b < 0.5f);
		// The resized control holds all five rows.
		table.Draw(Graphics.FromImage(new Bitmap(300, 120)), true);
		// Draw with true is expected to resize the control so its height fits all five rows of
		// font height plus 4.
		Assert.True(table.Height >= 5 * row);
	}

	[Fact]
	public void VerticalLabelDrawsDownwardsAndFlip180TurnsIt()
	{
		// Each case draws a fresh 40 x 120 label on white; pixels under 0.5 brightness count as
		// ink.
		foreach (bool flip in new[] { false, true })
		{
			VerticalLabel label = new VerticalLabel { Text = "Hi there", Size = new Size(40, 120), Flip180 = flip, BackColor = Color.White };
			Bitmap bmp = new Bitmap(40, 120);
			label.DrawToBitmap(bmp, new Rectangle(0, 0, 40, 120));
			Point[] ink = (from x in Enumerable.Range(0, 40) from y in Enumerable.Range(0, 120)
				where bmp.GetPixel(x, y).GetBrightness() < 0.5f select new Point(x, y)).ToArray();
			// The ink must span more than twice as far down as across, which shows the text runs
			// vertically.
			Assert.True(ink.Max(p => p.Y) - ink.Min(p => p.Y) > 2 * (ink.Max(p => p.X) - ink.Min(p => p.X)));
			// Unturned the text starts at the top along the right edge; turned, at the bottom along the left edge.
			Assert.Equal(flip, ink.Max(p => p.X) < 20);
			// The halves are split at x = 20 and the top band is the first 40 of the 120 rows.
			Assert.Equal(flip, ink.Min(p => p.Y) > 40);
		}
	}
}
