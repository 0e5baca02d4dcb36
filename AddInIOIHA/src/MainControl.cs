/*
 * Reads questionnaire answer XML, turns each answer letter into a score from 1 to 5 and draws the
 * scores as circles on a seven-column grid. The grid carries hatched reference cells and has
 * wrapped explanatory text below it. DataChanged is the hub: the constructor, the
 * QuestionnaireData setter and UpdateData all call it. It reloads the scores and dates, resets the
 * screen bottom margin, and switches between the graph and a no-norms label based on score index
 * 7. It also renders a print bitmap for the AddInPrintHandler, which every print member forwards
 * to. Painting can take two passes, because drawing the column labels may grow the bottom margin
 * and ask for a repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using log4net;
using QMGui;
using QuestionnaireComponents;
using System.Globalization;
using System.Resources;
using System.Collections;

namespace AddInIOIHA
{
    public class MainControl : UserControl, IQuestionnaireAddIn, IQuestionnairePrintAddIn
    {
        private CultureInfo cultureInfo;
        private AddInPrintHandler printHandler;
        private System.ComponentModel.IContainer components = null;
        private Label labelNoGraph;
        private static readonly ILog log = LogManager.GetLogger(typeof(MainControl));

        public MainControl()
        {
            InitializeComponent();
        }
        public MainControl(int localeID)
        {
            if (log.IsDebugEnabled) log.DebugFormat("MainControl.MainControl: ");

            // Locale 0 falls back to 1033 and 2070 is replaced by 1046; any other ID is used as
            // given. The resulting LCID drives every string lookup.
            if (localeID == 0)
            {
                cultureInfo = new CultureInfo(1033, true);
            }
            else if (localeID == 2070)
            {
                cultureInfo = new CultureInfo(1046, true);
            }
            else {
                cultureInfo = new CultureInfo(localeID, true);
            }
            InitializeComponent();

            // The loop runs over LabelResources, so each Labels array needs at least as many
            // entries.
            for (int i = 0; i < _graphSettings.LabelResources.Length; i++)
            {
                _graphSettings.Labels[i] = GetResource(_graphSettings.LabelResources[i]);
                _printGraphSettings.Labels[i] = GetResource(_printGraphSettings.LabelResources[i]);
            }
            // DataChanged runs here while printHandler is still null, so its print step is
            // skipped. The handler therefore gets no dates or bitmap until a later DataChanged,
            // which Print forces through UpdateData.
            this.DataChanged();

            this.printHandler = new AddInPrintHandler(cultureInfo.LCID);
        }

        /// <summary>
        /// Every visible string comes through this lookup, keyed by resource name and the control's
        /// LCID.
        /// </summary>
        public string GetResource(string strResource)
        {
            return StringLoader.GetText(strResource, cultureInfo.LCID);
        }

        private string xmlData = "";
        /// <summary>
        /// Indices 0 to 6 are the graph columns. Index 7 does not get a column: it picks the
        /// reference pattern and decides whether a graph is shown at all. A value of 0 means no
        /// scored answer.
        /// </summary>
        private int[] _scores = new int[8];
        private string _dateOfHAFitting = "";
        private string _dateOfOutcomeMeasure = "";
        /// <summary>
        /// X is the column (0 to 6) and Y is the row counted from the bottom (0 to 3); DrawCell
        /// flips Y so that row 3 is the top one. This pattern is used when score index 7 is at most
        /// 2.
        /// </summary>
        private Point[] _moderatelySevere2Severe = new Point[]
        {
                    new Point(0,3), new Point(3,3),
            new Point(1,2), new Point(2,2), new Point(3,2), new Point(4,2), new Point(5,2), new Point(6,2),
                            new Point(2,1),                         new Point(5,1),
        };
        /// <summary>
        /// The pattern used when score index 7 is above 2.
        /// </summary>
        private Point[] _none2Moderate = new Point[]
        {
                    new Point(0,3),                                                     new Point(5,3),
            new Point(0,2), new Point(1,2), new Point(2,2), new Point(3,2), new Point(4,2), new Point(5,2), new Point(6,2),
                                            new Point(3,1),
        };

        #region UserControl_Load stuff

        /// <summary>
        /// Screen settings. DataChanged resets their BottomMargin to -1 so the next paint measures
        /// it again.
        /// </summary>
        GraphSettings _graphSettings = new GraphSettings();
        /// <summary>
        /// Settings for the 3000 x 2000 print bitmap. Larger margins and a larger radius keep it
        /// readable at 600 dpi.
        /// </summary>
        GraphSettings _printGraphSettings = new GraphSettings()
        {
            LeftMargin     = 50,
            TopMargin      = 150,
            CircleRadius    = 40,
            Font            = new Font("Microsoft Sans Serif", 7.0F),
        };

        /// <summary>
        /// Created with the control but only added to Controls on Load, which also hooks its Paint
        /// handler.
        /// </summary>
        private PictureBox _graphPictureBox = new PictureBox();

        private void UserControl_Load(object sender, EventArgs e)
        {
            // Add the PictureBox control to the Controls collection.
            _graphPictureBox.Dock               = DockStyle.Fill;
            _graphPictureBox.BackColor          = System.Drawing.Color.White;
            _graphPictureBox.Paint              += new PaintEventHandler(this.GraphPictureBox_Paint);
            _graphPictureBox.BorderStyle        = BorderStyle.Fixed3D;
            this.Controls.Add(_graphPictureBox);
        }
        /// <summary>
        /// When a pass grows the bottom margin, Invalidate queues one more paint. That paint finds
        /// the margin big enough and stops.
        /// </summary>
        private void GraphPictureBox_Paint(object sender, PaintEventArgs e)
        {
            bool redraw = false;
            this.PaintGraphAndText(e.Graphics, _graphPictureBox.Width, _graphPictureBox.Height, _graphSettings, ref redraw);
            if(redraw)
                this._graphPictureBox.Invalidate();
        }

        /// <summary>
        /// The graph gets the top three quarters of the height and the text starts there. For
        /// example, a height of 718 gives 538, and the graph is drawn as if the area were 538 high.
        /// </summary>
        private void PaintGraphAndText(Graphics g, int width, int height, GraphSettings gs, ref bool redraw)
        {
            int verticalOffset = (height * 3) / 4;
            this.PaintGraph(g, width, verticalOffset, gs, ref redraw);     
            this.PaintText(g, width, verticalOffset, gs);
        }

        /// <summary>
        /// The three resource texts are wrapped to the grid width. A blank line separates the
        /// second text from the third.
        /// </summary>
        private void PaintText(Graphics g, int width, int verticalOffset, GraphSettings gs)
        {
            string text1 = GetResource("IOIHANormsText1");
            string text2 = GetResource("IOIHANormsText2");
            string text3 = GetResource("IOIHANormsText3");

            List<string> lines = new List<string>();
            // The lines start at the left margin and end at the right one.
            int textWidth = width - gs.LeftMargin - gs.RightMargin;
            lines.AddRange(this.FitTextToWidth(text1, gs.Font, textWidth, g));
            lines.AddRange(this.FitTextToWidth(text2, gs.Font, textWidth, g));
            lines.Add("");
            lines.AddRange(this.FitTextToWidth(text3, gs.Font, textWidth, g));

            for (int i = 0; i < lines.Count; i++)
            {
                int height = (int)Math.Ceiling(g.MeasureString(lines[i],gs.Font).Height);
                // Line i is placed at i times its own measured height below the offset. Lines of
                // equal height are therefore evenly spaced.
                g.DrawString(lines[i], gs.Font, System.Drawing.Brushes.Black, new System.Drawing.Point(gs.LeftMargin, height * i + verticalOffset));
            }
        }

        /// <summary>
        /// Labels come first, because they may change BottomMargin, which the cell and grid sizes
        /// depend on. Reference cells are drawn next, grid lines over them, and circles last so
        /// they sit on top.
        /// </summary>
        private void PaintGraph(Graphics g, int width, int height, GraphSettings gs, ref bool redraw)
        {
            redraw = false;
            this.DrawXLabel(g, width, height, gs, ref redraw);
            this.DrawYLabel(g, width, height, gs);

            Point[] points = (_scores[7] <= 2 ? _moderatelySevere2Severe : _none2Moderate);
            foreach (var point in points)
            {
                this.DrawCell(point.X, point.Y, g, width, height, gs);
            }
            this.DrawGrid(g, width, height, gs);

            // Only the first seven scores get a column. A score of 0 (no answer) draws no circle.
            for (int i = 0; i < _scores.Length - 1; i++)
            {
                if (_scores[i] > 0)
                    this.DrawCircle(i, _scores[i], g, width, height, gs);
            }
        }


        /// <summary>
        /// Paints into fresh bitmaps until a pass no longer grows the bottom margin. The bitmap is
        /// 100 px taller than the requested height to leave room for the text below. For example,
        /// 3000 x 2000 gives a 3000 x 2100 bitmap with the graph in the top 1500 px.
        /// </summary>
        private Bitmap GraphAsBitmap(int width, int height, int resolution, GraphSettings gs)
        {
            Bitmap bmp = null;
            bool redraw = true;
            while (redraw)
            {
                // The bitmap of a pass that must be painted again is released.
                bmp?.Dispose();
                bmp = new Bitmap(width, height + 100);
                bmp.SetResolution(resolution, resolution);
                using (Graphics g = Graphics.FromImage(bmp))
                    this.PaintGraphAndText(g, width, height, gs, ref redraw);
            }
            return bmp;
        }

        private void DrawGrid(Graphics g, int width, int height, GraphSettings gs)
        {
            // Integer division drops any remainder, so the right edge is derived from seven whole
            // cells instead of the right margin. For example, a width of 838 with 30 px margins
            // gives cells of 111 px and a right edge at 807.
            int cellWidth = (width - gs.LeftMargin - gs.RightMargin) / 7;
            int cellHeight = (height - gs.TopMargin- gs.BottomMargin) / 4;
            int rightMargin = gs.LeftMargin + 7 * cellWidth;
            int bottomMargin = gs.TopMargin + 4 * cellHeight;

            // Outline
            g.DrawLine(Pens.Black, gs.LeftMargin, gs.TopMargin, rightMargin, gs.TopMargin);
            g.DrawLine(Pens.Black, gs.LeftMargin, bottomMargin, rightMargin, bottomMargin);
            g.DrawLine(Pens.Black, gs.LeftMargin, gs.TopMargin, gs.LeftMargin, bottomMargin);
            g.DrawLine(Pens.Black, rightMargin, gs.TopMargin, rightMargin, bottomMargin);

            Pen p = new Pen(System.Drawing.Brushes.Black);
            p.DashStyle = DashStyle.Dash;

            // The dashed verticals run through the column centres, where DrawCircle places its
            // circles.
            for (int i = 0; i < 7; i++)
            {
                g.DrawLine(p, gs.LeftMargin + i * cellWidth + cellWidth / 2, gs.TopMargin, gs.LeftMargin + i * cellWidth + cellWidth / 2, bottomMargin);
            }
            // The horizontals sit on the score levels 5 to 2; the outline supplies the bottom line
            // for score 1. The line at i = 0 is drawn again over the top outline.
            for (int i = 0; i < 4; i++)
            {
                g.DrawLine(p, gs.LeftMargin, gs.TopMargin + i * cellHeight, rightMargin, gs.TopMargin + i * cellHeight);
            }
            p.Dispose();
        }

        private void DrawCell(int x, int y, Graphics g, int width, int height, GraphSettings gs)
        {
            int cellWidth = (width - gs.LeftMargin - gs.RightMargin) / 7;
            int cellHeight = (height - gs.TopMargin - gs.BottomMargin) / 4;
            // Row y spans from the score y+2 line down to the score y+1 line. For example, y = 3
            // fills the band between scores 5 and 4, and y = 0 the band between 2 and 1.
            Rectangle rect = new Rectangle(gs.LeftMargin + x * cellWidth, gs.TopMargin + (3 - y) * cellHeight, cellWidth, cellHeight);
            using (Brush fill = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.BackwardDiagonal, System.Drawing.Color.Black, System.Drawing.Color.LightGreen))
                g.FillRectangle(fill, rect);
        }

        private void DrawCircle(int x, int y, Graphics g, int width, int height, GraphSettings gs)
        {
            int cellWidth = (width - gs.LeftMargin - gs.RightMargin) / 7;
            int cellHeight = (height - gs.TopMargin - gs.BottomMargin) / 4;
            // The centre sits on the column centre and at TopMargin + (5 - score) rows. Score 5
            // lands on the top line and score 1 on the bottom line, four rows down. This matches
            // the 1..5 axis numbers.
            Rectangle rect = new Rectangle(gs.LeftMargin + x * cellWidth + cellWidth / 2 - gs.CircleRadius, gs.TopMargin + (5 - y) * cellHeight - gs.CircleRadius, gs.CircleRadius * 2, gs.CircleRadius * 2);
            g.FillEllipse(System.Drawing.Brushes.DarkBlue, rect);
        }

        /// <summary>
        /// Wraps greedily on single spaces and measures each candidate line with the given
        /// Graphics. A word wider than the width is not split: it gets a line of its own. Empty
        /// text returns an empty array.
        /// </summary>
        private string[] FitTextToWidth(string text, Font font, int width, Graphics g)
        {
            List<string> lines = new List<string>();
            string line = "";
            string[] chunks = text.Split(' ');
            foreach (var chunk in chunks)
            {
                if (string.IsNullOrEmpty(line))
                {
                    line += chunk;
                }
                else
                {
                    if (g.MeasureString(line + " " + chunk, font).Width > width)
                    {
                        lines.Add(line);
                        line = chunk;
                    }
                    else
                    {
                        line = line + " " + chunk;
                    }
                }
            }
            if (!string.IsNullOrEmpty(line))
                lines.Add(line);
            return lines.ToArray();
        }

        private void DrawXLabel(Graphics g, int width, int height, GraphSettings gs, ref bool redraw)
        {
            int cellWidth = (width - gs.LeftMargin - gs.RightMargin) / 7;
            for (int i = 0; i < 7; i++)
            {
                // Each label is wrapped to its own column width.
                string[] text = this.FitTextToWidth(gs.Labels[i], gs.Font, cellWidth, g);

                // Measured on the unwrapped label, so this is the height of one text line.
                int lineheight = (int)Math.Ceiling(g.MeasureString(gs.Labels[i], gs.Font).Height);
                // BottomMargin starts at -1, so the first paint always grows it. It must fit the
                // wrapped label lines plus one circle radius, because a score-1 circle reaches
                // below the bottom grid line. For example, 3 lines of 12 px with radius 10 give
                // 46, so the margin becomes 48.
                if (lineheight * text.Length + gs.CircleRadius > gs.BottomMargin)
                {
                    gs.BottomMargin = lineheight * text.Length + gs.CircleRadius + gs.ExtraBottomSpace;
                    redraw = true;
                }

                for (int j = 0; j < text.Length; j++)
                {
                    int linewidth = (int)g.MeasureString(text[j], gs.Font).Width;
                    // Each line is centred under its column centre. The first line starts one
                    // circle radius below the bottom grid line, which is height minus
                    // BottomMargin.
                    g.DrawString(text[j], gs.Font, System.Drawing.Brushes.Black, new System.Drawing.Point(gs.LeftMargin + i * cellWidth + cellWidth / 2 - linewidth/2, height - gs.BottomMargin + gs.CircleRadius + lineheight * (j ))); 
                }
            }
        }

        private void DrawYLabel(Graphics g, int width, int height, GraphSettings gs)
        {
            int cellHeight = (height - gs.TopMargin - gs.BottomMargin) / 4;

            // The axis title sits at a fixed 5,5 in the top-left corner.
            g.DrawString(GetResource("IOIHAItemScore"), gs.Font, System.Drawing.Brushes.Black,
                                 new System.Drawing.Point(5, 5)); 
            // Numbers 1 to 5 end at the left margin and are vertically centred on their score
            // levels, counting up from the bottom grid line.
            for (int i = 0; i < 5; i++)
            {
                SizeF sz = g.MeasureString((i + 1).ToString(), gs.Font);
                g.DrawString((i + 1).ToString(), gs.Font, System.Drawing.Brushes.Black,
                                 new System.Drawing.Point(gs.LeftMargin - (int)sz.Width,
                                                          height - gs.BottomMargin - i * cellHeight -  (int)sz.Height / 2)); 
            }    
        }

        #endregion

        /// <summary>
        /// A to E map to 1 to 5; anything else maps to 0, which counts as unanswered everywhere
        /// else.
        /// </summary>
        private int LetterToScore(char c)
	    {
            switch(c)
            {
                case 'A' : return 1;
                case 'B' : return 2;
                case 'C' : return 3;
                case 'D' : return 4;
                case 'E' : return 5;
                default: return 0; 
            }
	    }
        /// <summary>
        /// Empty data returns at once, so earlier scores stay in place. Otherwise all eight scores
        /// are cleared before the answers are read.
        /// </summary>
        private void LoadScores()
        {
            if (string.IsNullOrEmpty(this.QuestionnaireData))
            {
                return;
            }
            for (int j = 0; j < 8; j++)
                _scores[j] = 0;

            XmlDocument doc = new XmlDocument();
            // With no resolver, no external resources are loaded while parsing.
            doc.XmlResolver = null;
            doc.LoadXml(this.QuestionnaireData);
            foreach (XmlElement node in doc.GetElementsByTagName("Answer"))
            {
                // first extract section and question (e.g. S1.Q1)
                // then extract the scored value (A, B, .. E)
                string value = node.Attributes[0].InnerText;
                // The second character of the first attribute is taken as a one-digit section
                // number. A non-digit there makes int.Parse throw. For example, a value whose
                // second character is 3 and whose last character is D sets index 2 to 4. A later
                // answer for the same section overwrites an earlier one.
                int section = int.Parse(value.Substring(1, 1)) - 1;
                int scoreValue = this.LetterToScore(value.Last());
                _scores[section] = scoreValue;
            }
        }

        private void LoadDates()
        {
            if (string.IsNullOrEmpty(this.QuestionnaireData))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(this.QuestionnaireData);
            // A record without a date has none: the dates of an earlier record are not kept.
            _dateOfHAFitting = "";
            _dateOfOutcomeMeasure = "";
            foreach (XmlElement node in doc.GetElementsByTagName("Information"))
            {
                // Look for G1.I3 (HA fitting date)
                // and G1.I4 (Outcome Measurement date)
                string question = node.Attributes[0].InnerText;
                string value = node.Attributes[1].InnerText;
                if (question == "G1.I3") _dateOfHAFitting = value;
                if (question == "G1.I4") _dateOfOutcomeMeasure = value;

            }
        }
        /// <summary>
        /// The order matters here. Scores and dates are loaded first, the screen margin is reset,
        /// the graph or the label is shown, and only then is the print handler fed.
        /// </summary>
        private void DataChanged()
        {
            this.LoadScores();
            this.LoadDates();
            _graphSettings.BottomMargin = -1;
            this.labelNoGraph.Text = this.GetResource("strNoNorms");
            // The label is stretched over the whole control so its centred text fills the control.
            this.labelNoGraph.Size = this.Size;
            // Only a scored answer in section 8 turns on the graph.
            if (this._scores[7] != 0)
            {
                this.labelNoGraph.Hide();
                this._graphPictureBox.Show();
            }
            else
            {
                this.labelNoGraph.Show();
                this._graphPictureBox.Hide();
            }
            if (this.printHandler != null)
            {
                this.printHandler.DateOfHAFitting = this._dateOfHAFitting;
                this.printHandler.DateOfOutcomeMeasure = this._dateOfOutcomeMeasure;
                // At 600 dpi, 3000 x 2000 pixels is 5 x 3.33 inches. The bitmap it replaces is released.
                this.printHandler.GraphBitmap?.Dispose();
                // The print settings keep any BottomMargin grown in earlier renders, so here the
                // loop usually ends after one pass.
                this.printHandler.GraphBitmap = this.GraphAsBitmap(3000, 2000, 600, _printGraphSettings);
            }
        }

        #region IQuestionnaireAddIn Members
        
        public string AddInName
        {
            get { return this.GetResource("tbNorms"); }
        }
        /// <summary>
        /// Like the constructor, this maps 2070 to 1046 before looking up the add-in name.
        /// </summary>
        public string AddInNameX(int LCID)
        {
            CultureInfo cult;
            if (LCID == 2070)
            {
                cult = new CultureInfo(1046, true);
            }
            else {
                cult = new CultureInfo(LCID, true);
            }
            return StringLoader.GetText("tbNorms", cult.LCID);
        }
        /// <summary>
        /// The control only reads questionnaire data and produces none, so the setter discards its
        /// value.
        /// </summary>
        public string GeneratedData
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public bool NeedQuestionnaireData
        {
            get { return true; }
        }
        public bool CanGenerateData
        {
            get { return false ; }
        }
        QMGuiPatient IQuestionnaireAddIn.Patient
        {
            get
            {
                return selectedPatient;
            }
            set
            {
                selectedPatient = value;
            }
        }
        QMGuiPatient selectedPatient;
        
        void IQuestionnaireAddIn.SetDictionary(System.Collections.SortedList dictionary)
        {
            this.dictionary = dictionary;
        }
        System.Collections.SortedList dictionary;
        
        public string QuestionnaireData
        {
            get
            {
                return this.xmlData;
            }
            set
            {
                // Each assignment reparses the XML and renders a new print bitmap.
                this.xmlData = value;
                this.DataChanged();
            }
        }
        public void UpdateData()
        {
            this.DataChanged();
            // Passing true also repaints child controls, including the graph box.
            this.Invalidate(true);
        }
        #endregion

        #region IQuestionnairePrintAddIn Members

        /// <summary>
        /// One dictionary is stored both here and in the print handler.
        /// </summary>
        void IQuestionnairePrintAddIn.SetDictionary(System.Collections.SortedList dictionary)
        {
            ((IQuestionnaireAddIn)this).SetDictionary(dictionary);
            printHandler.SetDictionary(dictionary);
        }
        public void AreaBounds(int left, int top, int right, int bottom)
        {
            printHandler.AreaBounds( left, top, right, bottom);
        }
        public void Print(System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // The control is refreshed first, so the handler prints the current dates and bitmap.
            this.UpdateData();
            printHandler.Print( ev);
        }
        public IPrintEngine PrintEngine 
        { 
            get
            {
                return printHandler.PrintEngine;
            }
            set
            {
                printHandler.PrintEngine = value;
            }
        }
        QMGuiPatient IQuestionnairePrintAddIn.Patient 
        {
            get
            {
                return printHandler.Patient;
            }
            // The patient is stored both here and in the print handler; the getter reads the
            // handler's copy.
            set
            {
                ((IQuestionnaireAddIn)this).Patient = value;
                printHandler.Patient = value;
            }
        }
        public string Xml 
        {
            get
            {
                return printHandler.Xml;
            }
            // Setting QuestionnaireData runs DataChanged, which refreshes the handler's dates and
            // bitmap before the handler receives the same XML.
            set
            {
                ((IQuestionnaireAddIn)this).QuestionnaireData = value;
                printHandler.Xml = value;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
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
        /// The placeholder text is replaced by DataChanged. Load is hooked here so that the graph
        /// box gets added.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNoGraph = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelNoGraph
            // 
            this.labelNoGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoGraph.Location = new System.Drawing.Point(0, 0);
            this.labelNoGraph.Name = "labelNoGraph";
            this.labelNoGraph.Size = new System.Drawing.Size(204, 101);
            this.labelNoGraph.TabIndex = 0;
            this.labelNoGraph.Text = "<strNoNorms>";
            this.labelNoGraph.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(20, 20);
            this.AutoScrollMinSize = new System.Drawing.Size(100, 100);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelNoGraph);
            this.Name = "MainControl";
            this.Size = new System.Drawing.Size(838, 718);
            this.Load += new System.EventHandler(this.UserControl_Load);
            this.ResumeLayout(false);

        }
    }
    /// <summary>
    /// Mutable: painting raises BottomMargin in place. Labels and LabelResources run in parallel,
    /// and their order gives the column and score index.
    /// </summary>
    public class GraphSettings
    {
        /// <summary>
        /// These margins are in pixels of the surface being drawn on.
        /// </summary>
        public int LeftMargin = 30;
        public int RightMargin = 30;
        public int TopMargin = 30;
        /// <summary>
        /// -1 is below any needed margin, so the first label pass always grows it and requests a
        /// redraw.
        /// </summary>
        public int BottomMargin = -1;
        
        /// <summary>
        /// Extra pixels added each time BottomMargin is grown.
        /// </summary>
        public int ExtraBottomSpace = 2;

        public int CircleRadius = 10;

        public System.Drawing.Font Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F);

        /// <summary>
        /// English defaults. The MainControl constructor replaces each of them with the resource
        /// string for the same index.
        /// </summary>
        public string[] Labels = new string[]
        {
            "Daily Use",
            "Benefit",
            "Residual Activity Limitations",
            "Satisfaction",
            "Residual Participation Restrictions",
            "Impact on Others",
            "Quality of Life",
        };
        /// <summary>
        /// Seven keys, one for each drawn column.
        /// </summary>
        public string[] LabelResources = new string[]
        {
            "IOIHADailyUse",
            "IOIHABenefit",
            "IOIHAResidualActivityLimitations",
            "IOIHASatisfaction",
            "IOIHAResidualParticipationRestrictions",
            "IOIHAImpactonOthers",
            "IOIHAQualityofLife",
        };
    }
}
