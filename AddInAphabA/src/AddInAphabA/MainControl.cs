/*
 * Shows and prints the results of a filled-in questionnaire. The host passes in the answer XML, an
 * AphabAnalyzer computes scores, benefit, response values and normative percentiles, and this
 * control turns them into ZedGraph panes and Table grids. The host sets the dictionary, the
 * patient and the questionnaire data before calling UpdateData, which analyzes, fills the header
 * labels and the graph titles, then rebuilds every graph and table. The norm buttons only change
 * currentSelectedNorm and redraw from data already analyzed. Printing runs UpdateData again, fills
 * the print handler's header labels, graphs and table, and lets AddInPrintHandler render the page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using ZedGraph;
using Table;
using System.Globalization;
using System.Drawing.Printing;

using QuestionnaireComponents;
using QMGui;
using log4net;



namespace AddInAphabA
{
    using Norm = AphabAnalyzer.Norm;

    /// <summary>
    /// Summary description for MainControl.
    /// </summary>
    public class MainControl : UserControl, IQuestionnaireAddIn, IQuestionnairePrintAddIn
    {
        #region Constants
        //Information Components
        const string idAudiologist = "G1.I1";
        /// <summary>
        /// Each id is matched against the Id attribute of an Information element in the
        /// questionnaire XML by QueryInformationXml. A missing element reads as an empty string.
        /// </summary>
        const string idNotes = "G1.I2";
        const string idDate1 = "G1.I3";
        const string idDate2 = "G1.I4";
        /// <summary>
        /// When the idHearingAid entry reads "True" (case-insensitive), the control switches from
        /// unaided/aided labelling to a comparison of two hearing aids. The entries idHearingAid1
        /// and idHearingAid2 then supply the names of the two aids.
        /// </summary>
        const string idAidedUnaided = "G1.I5";
        const string idHearingAid = "G1.I6";
        const string idConditionsToTest = "G1.I7";
        const string idHearingAid1 = "G1.I14";
        const string idHearingAid2 = "G1.I15";

        // additional questions
        const string idExperience = "Q25";
        /// <summary>
        /// Prefixes of the Answer ids for the two extra questions. GetAdditionalAnswerXml returns
        /// the first full answer id that starts with one of them, and the print header maps that id
        /// to a translated text.
        /// </summary>
        const string idUse = "Q26";

        #endregion

        #region Private Variables

        // main objects
        private AphabAnalyzer theAphabAnalyzer = new AphabAnalyzer();
        /// <summary>
        /// Culture for every GetString lookup on screen and in print. The constructor sets it from
        /// the host's locale id. AddInName and GetNormType use the thread culture instead.
        /// </summary>
        private CultureInfo cultureInfo;

        //forms objects and helpful variables
        private ZedGraph.ZedGraphControl zedUnaidedScore;
        private ZedGraph.ZedGraphControl zedUnaidedResponses;
        private ZedGraph.ZedGraphControl zedAidedScore;
        private ZedGraph.ZedGraphControl zedAidedResponses;
        private ZedGraph.ZedGraphControl zedSubscaleScores;
        private ZedGraph.ZedGraphControl zedBenefit;
        private Table.Table tableUnaided;
        private Table.Table tableAided;
        private Table.Table tableBenefit;
        /// <summary>
        /// Printed as is in header slot 5 of the print layout.
        /// </summary>
        private string formId = "A";

        /// <summary>
        /// Captions for the first and second patient score graphs, such as the unaided and aided
        /// mode or the two hearing-aid names. UpdateHeaderAndGraphText sets them, so until
        /// UpdateData has run the titles show an empty caption in the parentheses.
        /// </summary>
        private string strPatientScoreMode1 = "";
        private string strPatientScoreMode2 = "";
        /// <summary>
        /// Titles of the benefit pane, set by UpdateHeaderAndGraphText for the current mode and
        /// read by BenefitGraph.
        /// </summary>
        private string benefitPaneTitle = "";
        private string benefitPaneXTitle = "";
        private string benefitPaneYTitle = "";
        /// <summary>
        /// Marker text drawn at every benefit point. It takes the "D" table heading in hearing-aid
        /// mode and the "B" heading otherwise.
        /// </summary>
        private string benefitLetter = "";
        /// <summary>
        /// One color per normative curve, indexed by the curve's position as returned by the
        /// analyzer. Printed panes use gray instead.
        /// </summary>
        private System.Drawing.Color[] normColors = new Color[] {Color.FromArgb(0,128,128), Color.FromArgb(0,0,128), Color.FromArgb(128,0,0),
                                  Color.FromArgb(128,0,128), Color.FromArgb(0,128,0), Color.FromArgb(255,0,255), Color.FromArgb(0,0,255) };
        // dictionary holds a copy of the filled questionnaire, we need
        // the numerical parts to provide a proper formatted print layout
        SortedList dictionary;

        /// <summary>
        /// Holds the print layout, the translated texts, the print-side patient and the print
        /// engine. It is created in the constructor with the control's culture LCID.
        /// </summary>
        AddInPrintHandler printHandler;

        // the patient, to provide patient data
        QMGui.QMGuiPatient _patient;

        /// <summary>
        /// Norm that every graph, table and label is built against. It starts as WDRC and only the
        /// four norm buttons change it.
        /// </summary>
        private AphabAnalyzer.Norm currentSelectedNorm;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.TextBox textBirthDate;
        private System.Windows.Forms.TextBox textAudiologist;
        private System.Windows.Forms.TextBox textDate1;
        private System.Windows.Forms.TextBox textDate2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelUnaidedTable;
        private System.Windows.Forms.Label labelAidedTable;
        private System.Windows.Forms.RadioButton radioUnaidedAided;
        private System.Windows.Forms.RadioButton radioHearingAids;
        private System.Windows.Forms.Button buttonLinear;
        private System.Windows.Forms.Button buttonYoung;
        private System.Windows.Forms.Button buttonElderly;
        private System.Windows.Forms.Button buttonWDRC;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label textCopyright;
        private System.Windows.Forms.Label textNormDisclaimer;
        private System.Windows.Forms.Label labelNormType;
        private System.Windows.Forms.GroupBox groupBox3;

        /// <summary>
        /// Logger named after this class. It is used only for debug traces in the constructor.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        #endregion
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Constructor
        /// <summary>
        /// The locale id picks the culture. A value of 0 becomes 1033, 2070 is served by 1046, and
        /// any other id is used as given. The second argument, true, lets user overrides of the
        /// culture apply.
        /// </summary>
        public MainControl(int localeID)
        {
            if (log.IsDebugEnabled) {
                log.DebugFormat("MainControl.MainControl: ");
            }

            if (localeID == 0) {
                cultureInfo = new System.Globalization.CultureInfo(1033, true);
            } else if (localeID == 2070) {
                cultureInfo = new System.Globalization.CultureInfo(1046, true);
            } else {
                cultureInfo = new System.Globalization.CultureInfo(localeID, true);
            }

            //
            // Required for Windows Form Designer support
            //
              this.InitializeComponent();
                                  
            // The Aphab table font is logged only after InitializeComponent, because tableUnaided
            // does not exist before that.
            if (log.IsDebugEnabled) {
              log.DebugFormat("MainControl.MainControl: Aphab {0} {1}",
                  tableUnaided.Font.FontFamily,
                  tableUnaided.Font.Size);
            }
            
            // Runs after InitializeComponent because it writes into the controls created there.
            // InitializeText sets labelNormType to the "others" text, and the lines below replace
            // it with the WDRC version.
            InitializeText();
            printHandler = new AddInPrintHandler(cultureInfo.LCID);
            // WDRC is the default norm: its button is highlighted and the labels are set for the
            // unaided/aided mode. UpdateHeaderAndGraphText later changes the labels if hearing-aid
            // mode applies.
            SetButtonColor(buttonWDRC);
            currentSelectedNorm = Norm.WDRC;
            labelUnaidedTable.Text = GetString("strComparedToWDRCUnaided", cultureInfo);
            labelAidedTable.Text = GetString("strComparedToWDRCAided", cultureInfo);
            labelNormType.Text = GetString("strNormStandardWDRC", cultureInfo);
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here. Child controls are disposed by the
            // base UserControl.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
          this.buttonLinear = new System.Windows.Forms.Button();
          this.buttonYoung = new System.Windows.Forms.Button();
          this.buttonElderly = new System.Windows.Forms.Button();
          this.textName = new System.Windows.Forms.TextBox();
          this.textBirthDate = new System.Windows.Forms.TextBox();
          this.textAudiologist = new System.Windows.Forms.TextBox();
          this.textDate1 = new System.Windows.Forms.TextBox();
          this.textDate2 = new System.Windows.Forms.TextBox();
          this.label1 = new System.Windows.Forms.Label();
          this.label2 = new System.Windows.Forms.Label();
          this.label3 = new System.Windows.Forms.Label();
          this.label4 = new System.Windows.Forms.Label();
          this.label5 = new System.Windows.Forms.Label();
          this.radioUnaidedAided = new System.Windows.Forms.RadioButton();
          this.radioHearingAids = new System.Windows.Forms.RadioButton();
          this.groupBox1 = new System.Windows.Forms.GroupBox();
          this.groupBox3 = new System.Windows.Forms.GroupBox();
          this.buttonWDRC = new System.Windows.Forms.Button();
          this.labelUnaidedTable = new System.Windows.Forms.Label();
          this.labelAidedTable = new System.Windows.Forms.Label();
          this.labelNormType = new System.Windows.Forms.Label();
          this.textCopyright = new System.Windows.Forms.Label();
          this.textNormDisclaimer = new System.Windows.Forms.Label();
          this.tableAided = new Table.Table();
          this.tableBenefit = new Table.Table();
          this.zedUnaidedScore = new ZedGraph.ZedGraphControl();
          this.zedUnaidedResponses = new ZedGraph.ZedGraphControl();
          this.zedAidedScore = new ZedGraph.ZedGraphControl();
          this.zedAidedResponses = new ZedGraph.ZedGraphControl();
          this.zedSubscaleScores = new ZedGraph.ZedGraphControl();
          this.zedBenefit = new ZedGraph.ZedGraphControl();
          this.tableUnaided = new Table.Table();
          this.groupBox1.SuspendLayout();
          this.groupBox3.SuspendLayout();
          this.SuspendLayout();
          // 
          // buttonLinear
          // 
          resources.ApplyResources(this.buttonLinear, "buttonLinear");
          this.buttonLinear.Name = "buttonLinear";
          this.buttonLinear.Click += new System.EventHandler(this.buttonLinear_Click);
          // 
          // buttonYoung
          // 
          this.buttonYoung.BackColor = System.Drawing.SystemColors.HighlightText;
          resources.ApplyResources(this.buttonYoung, "buttonYoung");
          this.buttonYoung.Name = "buttonYoung";
          this.buttonYoung.UseVisualStyleBackColor = false;
          this.buttonYoung.Click += new System.EventHandler(this.buttonYoung_Click);
          // 
          // buttonElderly
          // 
          resources.ApplyResources(this.buttonElderly, "buttonElderly");
          this.buttonElderly.Name = "buttonElderly";
          this.buttonElderly.Click += new System.EventHandler(this.buttonElderly_Click);
          // 
          // textName
          // 
          resources.ApplyResources(this.textName, "textName");
          this.textName.Name = "textName";
          // 
          // textBirthDate
          // 
          resources.ApplyResources(this.textBirthDate, "textBirthDate");
          this.textBirthDate.Name = "textBirthDate";
          // 
          // textAudiologist
          // 
          resources.ApplyResources(this.textAudiologist, "textAudiologist");
          this.textAudiologist.Name = "textAudiologist";
          // 
          // textDate1
          // 
          resources.ApplyResources(this.textDate1, "textDate1");
          this.textDate1.Name = "textDate1";
          // 
          // textDate2
          // 
          resources.ApplyResources(this.textDate2, "textDate2");
          this.textDate2.Name = "textDate2";
          // 
          // label1
          // 
          resources.ApplyResources(this.label1, "label1");
          this.label1.Name = "label1";
          // 
          // label2
          // 
          resources.ApplyResources(this.label2, "label2");
          this.label2.Name = "label2";
          // 
          // label3
          // 
          resources.ApplyResources(this.label3, "label3");
          this.label3.Name = "label3";
          // 
          // label4
          // 
          resources.ApplyResources(this.label4, "label4");
          this.label4.Name = "label4";
          // 
          // label5
          // 
          resources.ApplyResources(this.label5, "label5");
          this.label5.Name = "label5";
          // 
          // radioUnaidedAided
          // 
          resources.ApplyResources(this.radioUnaidedAided, "radioUnaidedAided");
          this.radioUnaidedAided.Name = "radioUnaidedAided";
          // 
          // radioHearingAids
          // 
          resources.ApplyResources(this.radioHearingAids, "radioHearingAids");
          this.radioHearingAids.Name = "radioHearingAids";
          // 
          // groupBox1
          // 
          this.groupBox1.Controls.Add(this.radioHearingAids);
          this.groupBox1.Controls.Add(this.radioUnaidedAided);
          resources.ApplyResources(this.groupBox1, "groupBox1");
          this.groupBox1.Name = "groupBox1";
          this.groupBox1.TabStop = false;
          // 
          // groupBox3
          // 
          this.groupBox3.Controls.Add(this.buttonLinear);
          this.groupBox3.Controls.Add(this.buttonYoung);
          this.groupBox3.Controls.Add(this.buttonElderly);
          this.groupBox3.Controls.Add(this.buttonWDRC);
          resources.ApplyResources(this.groupBox3, "groupBox3");
          this.groupBox3.Name = "groupBox3";
          this.groupBox3.TabStop = false;
          // 
          // buttonWDRC
          // 
          resources.ApplyResources(this.buttonWDRC, "buttonWDRC");
          this.buttonWDRC.Name = "buttonWDRC";
          this.buttonWDRC.Click += new System.EventHandler(this.buttonWDRC_Click);
          // 
          // labelUnaidedTable
          // 
          resources.ApplyResources(this.labelUnaidedTable, "labelUnaidedTable");
          this.labelUnaidedTable.Name = "labelUnaidedTable";
          // 
          // labelAidedTable
          // 
          resources.ApplyResources(this.labelAidedTable, "labelAidedTable");
          this.labelAidedTable.Name = "labelAidedTable";
          // 
          // labelNormType
          // 
          resources.ApplyResources(this.labelNormType, "labelNormType");
          this.labelNormType.Name = "labelNormType";
          // 
          // textCopyright
          // 
          resources.ApplyResources(this.textCopyright, "textCopyright");
          this.textCopyright.Name = "textCopyright";
          // 
          // textNormDisclaimer
          // 
          resources.ApplyResources(this.textNormDisclaimer, "textNormDisclaimer");
          this.textNormDisclaimer.Name = "textNormDisclaimer";
          // 
          // tableAided
          // 
          this.tableAided.BackColor = System.Drawing.SystemColors.Window;
          this.tableAided.DrawBoxedColoumns = true;
          this.tableAided.DrawBoxedFirstColoumn = false;
          this.tableAided.DrawBoxedFirstRow = true;
          this.tableAided.DrawBoxedRows = false;
          this.tableAided.DrawLines = true;
          resources.ApplyResources(this.tableAided, "tableAided");
          this.tableAided.Name = "tableAided";
          // 
          // tableBenefit
          // 
          this.tableBenefit.BackColor = System.Drawing.SystemColors.Window;
          this.tableBenefit.DrawBoxedColoumns = true;
          this.tableBenefit.DrawBoxedFirstColoumn = false;
          this.tableBenefit.DrawBoxedFirstRow = false;
          this.tableBenefit.DrawBoxedRows = true;
          this.tableBenefit.DrawLines = true;
          resources.ApplyResources(this.tableBenefit, "tableBenefit");
          this.tableBenefit.Name = "tableBenefit";
          // 
          // zedUnaidedScore
          // 
          resources.ApplyResources(this.zedUnaidedScore, "zedUnaidedScore");
          this.zedUnaidedScore.Name = "zedUnaidedScore";
          // 
          // zedUnaidedResponses
          // 
          resources.ApplyResources(this.zedUnaidedResponses, "zedUnaidedResponses");
          this.zedUnaidedResponses.Name = "zedUnaidedResponses";
          // 
          // zedAidedScore
          // 
          resources.ApplyResources(this.zedAidedScore, "zedAidedScore");
          this.zedAidedScore.Name = "zedAidedScore";
          // 
          // zedAidedResponses
          // 
          resources.ApplyResources(this.zedAidedResponses, "zedAidedResponses");
          this.zedAidedResponses.Name = "zedAidedResponses";
          // 
          // zedSubscaleScores
          // 
          resources.ApplyResources(this.zedSubscaleScores, "zedSubscaleScores");
          this.zedSubscaleScores.Name = "zedSubscaleScores";
          // 
          // zedBenefit
          // 
          resources.ApplyResources(this.zedBenefit, "zedBenefit");
          this.zedBenefit.Name = "zedBenefit";
          // 
          // tableUnaided
          // 
          this.tableUnaided.BackColor = System.Drawing.SystemColors.Window;
          this.tableUnaided.DrawBoxedColoumns = true;
          this.tableUnaided.DrawBoxedFirstColoumn = false;
          this.tableUnaided.DrawBoxedFirstRow = true;
          this.tableUnaided.DrawBoxedRows = false;
          this.tableUnaided.DrawLines = true;
          resources.ApplyResources(this.tableUnaided, "tableUnaided");
          this.tableUnaided.Name = "tableUnaided";
          // 
          // MainControl
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
          this.Controls.Add(this.textNormDisclaimer);
          this.Controls.Add(this.textCopyright);
          this.Controls.Add(this.labelNormType);
          this.Controls.Add(this.tableAided);
          this.Controls.Add(this.tableBenefit);
          this.Controls.Add(this.textName);
          this.Controls.Add(this.textBirthDate);
          this.Controls.Add(this.textAudiologist);
          this.Controls.Add(this.textDate1);
          this.Controls.Add(this.textDate2);
          this.Controls.Add(this.label1);
          this.Controls.Add(this.label2);
          this.Controls.Add(this.label3);
          this.Controls.Add(this.labelUnaidedTable);
          this.Controls.Add(this.labelAidedTable);
          this.Controls.Add(this.label4);
          this.Controls.Add(this.label5);
          this.Controls.Add(this.zedUnaidedScore);
          this.Controls.Add(this.zedUnaidedResponses);
          this.Controls.Add(this.zedAidedScore);
          this.Controls.Add(this.zedAidedResponses);
          this.Controls.Add(this.zedSubscaleScores);
          this.Controls.Add(this.zedBenefit);
          this.Controls.Add(this.tableUnaided);
          this.Controls.Add(this.groupBox1);
          this.Controls.Add(this.groupBox3);
          this.Name = "MainControl";
          this.groupBox1.ResumeLayout(false);
          this.groupBox3.ResumeLayout(false);
          this.ResumeLayout(false);
          this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Looks up a localized string by key and the culture's LCID through StringLoader. Any
        /// exception is swallowed, so a missing key or culture gives an empty label instead of an
        /// error.
        /// </summary>
        private string GetString(string s, CultureInfo info)
        {
            string str = "";
            try
            {
                str = StringLoader.GetText(s, info.LCID);
            }
            catch (Exception)
            {
            }
            return str;
        }

        /// <summary>
        /// Gives every designer control its text in the chosen culture, using the control name plus
        /// ".Text" as the key. This replaces whatever ApplyResources set in InitializeComponent.
        /// </summary>
        void InitializeText()
        {
            this.buttonWDRC.Text = GetString("buttonWDRC.Text", cultureInfo);
            this.buttonLinear.Text = GetString("buttonLinear.Text", cultureInfo);
            this.buttonYoung.Text = GetString("buttonYoung.Text", cultureInfo);
            this.buttonElderly.Text = GetString("buttonElderly.Text", cultureInfo);
            this.textName.Text = GetString("textName.Text", cultureInfo);
            this.textBirthDate.Text = GetString("textBirthDate.Text", cultureInfo);
            this.textAudiologist.Text = GetString("textAudiologist.Text", cultureInfo);
            this.textDate1.Text = GetString("textDate1.Text", cultureInfo);
            this.textDate2.Text = GetString("textDate2.Text", cultureInfo);
            this.label1.Text = GetString("label1.Text", cultureInfo);
            this.label2.Text = GetString("label2.Text", cultureInfo);
            this.label3.Text = GetString("label3.Text", cultureInfo);
            this.label4.Text = GetString("label4.Text", cultureInfo);
            this.label5.Text = GetString("label5.Text", cultureInfo);
            this.radioUnaidedAided.Text = GetString("radioUnaidedAided.Text", cultureInfo);
            this.radioHearingAids.Text = GetString("radioHearingAids.Text", cultureInfo);
            this.groupBox1.Text = GetString("groupBox1.Text", cultureInfo);
            this.groupBox3.Text = GetString("groupBox3.Text", cultureInfo);
            this.labelUnaidedTable.Text = GetString("labelUnaidedTable.Text", cultureInfo);
            this.labelAidedTable.Text = GetString("labelAidedTable.Text", cultureInfo);

            // The norm label starts with the non-WDRC text. The constructor then overrides it,
            // because WDRC is the initial norm.
            this.labelNormType.Text = GetString("strNormStandardOthers", cultureInfo);


            // Extra text.
            this.textCopyright.Text = GetString("textCopyright.Text", cultureInfo);
            this.textNormDisclaimer.Text = GetString("textNormDisclaimer.Text", cultureInfo);
        }
        #region QMGUI.IQuestionnaireAddIn
        /// <summary>
        /// Uses the thread's current culture, not the culture given to the constructor, so the name
        /// follows the host's UI language.
        /// </summary>
        public string AddInName {
            get {
                return GetString("strAddinName", Thread.CurrentThread.CurrentCulture);
            }
        }

        // Returns the name of the addin AphabA in a certain culture
        public string AddInNameX(int LCID) {
          // Unlike the constructor, this maps only 2070 to 1046. A locale id of 0 goes straight to
          // CultureInfo.
          System.Globalization.CultureInfo Culture;

          if (LCID == 2070)
            Culture = new System.Globalization.CultureInfo(1046, true);
          else
            Culture = new System.Globalization.CultureInfo(LCID, true);

          return GetString("strAddinName", Culture);
        }

        /// <summary>
        /// Both flags are constant: the add-in always wants the questionnaire XML and can always
        /// produce analysis XML.
        /// </summary>
        public bool NeedQuestionnaireData {
            get { return true; }
        }

        public bool CanGenerateData {
            get { return true; }
        }

        /// <summary>
        /// The XML is kept only inside the analyzer. QueryXml and GetAdditionalAnswerXml search
        /// this same string, so setting it changes what all header and label lookups return.
        /// </summary>
        public string QuestionnaireData {
            get {
                return theAphabAnalyzer.XmlData;
            }
            set {
                theAphabAnalyzer.XmlData = value;
            }
        }

        /// <summary>
        /// Order matters. Analyze must run before anything reads scores. UpdateHeaderAndGraphText
        /// sets the mode captions and benefit titles that the graphs use in their titles. The
        /// graphs need a Graphics object for AxisChange, so a temporary one is created for this
        /// control and disposed afterwards.
        /// </summary>
        public void UpdateData() {
            theAphabAnalyzer.Analyze();
            UpdateHeaderAndGraphText();
            using (Graphics g = this.CreateGraphics())
                UpdateGraphs(g);
            // Invalidating with true repaints the child graph and table controls too, not just
            // this control.
            this.Invalidate(true);
        }

        /// <summary>
        /// Each read runs Analyze again, so the XML reflects the data at the moment of the read.
        /// </summary>
        public string GeneratedData {
            get {
                theAphabAnalyzer.Analyze();
                return theAphabAnalyzer.GetAnalysisXml();
            }
        }

        /// <summary>
        /// Screen-side patient, used by LoadNoahValue. The print interface has its own Patient,
        /// which sets both this field and the print handler's patient.
        /// </summary>
        QMGui.QMGuiPatient IQuestionnaireAddIn.Patient {
            get {
                return _patient;
            }
            set {
                _patient = value;
            }
        }

        void IQuestionnaireAddIn.SetDictionary(SortedList dictionary) {
          this.dictionary = dictionary;
        }
        #endregion

        /// <summary>
        /// Updates the header information at top of main control
        /// </summary>
        private void UpdateHeaderAndGraphText() {
            string strCopyrightKey = "TextString93";
            // copyright key, used for printing
            textCopyright.Text = (string) (dictionary[strCopyrightKey]);
            // The norm disclaimer is filled only for cultures other than 1033. For 1033 the label
            // keeps the text InitializeText gave it.
            if (cultureInfo.LCID != 1033) {
                textNormDisclaimer.Text = GetString("strNormDisclaimer", cultureInfo);
            }
            this.textName.Text = this.LoadNoahValue("Name");
            this.textAudiologist.Text = this.QueryInformationXml(idAudiologist);
            this.textBirthDate.Text = this.LoadNoahValue("DateOfBirth");
            this.textDate1.Text = this.QueryInformationXml(idDate1);
            this.textDate2.Text = this.QueryInformationXml(idDate2);

            // Hearing-aid mode: the two score graphs are captioned with the aid names, and the
            // benefit graph shows a difference instead of a benefit.
            if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                radioHearingAids.Checked = true;

                string strHA1 = this.QueryInformationXml(idHearingAid1);
                string strHA2 = this.QueryInformationXml(idHearingAid2);
                // If neither aid is named, the generic "hearing aids" caption and the default
                // names are used.
                if ((strHA1.Length == 0) && (strHA2.Length == 0)) {
                    radioHearingAids.Text = GetString("strHearingAids", cultureInfo);
                    strPatientScoreMode1 = GetString("strHearingAid1", cultureInfo);
                    strPatientScoreMode2 = GetString("strHearingAid2", cultureInfo);
                }
                else {
                    // Add default value to missing entry
                    if (strHA1.Length == 0) {
                        // A missing name gets the default text. That default is used untruncated
                        // both in the caption and in the radio text.
                        strHA1 = GetString("strHearingAid1", cultureInfo);
                        strPatientScoreMode1 = strHA1;
                    }
                    else {
                        // A supplied name is shortened by FormatString for the graph caption only.
                        // The radio text below keeps the full name, e.g. "Aid1 / Aid2".
                        strPatientScoreMode1 = FormatString(strHA1);
                    }


                    if (strHA2.Length == 0) {
                        strHA2 = GetString("strHearingAid2", cultureInfo);
                        strPatientScoreMode2 = strHA2;
                    }
                    else {
                        strPatientScoreMode2 = FormatString(strHA2);
                    }

                    radioHearingAids.Text = strHA1 + " / " + strHA2;
                }
                // The benefit pane shows the difference letter, and its x-axis title combines the
                // subscales heading with "letter - difference" on a second line.
                benefitLetter = GetString("strTableD", cultureInfo);
                benefitPaneTitle = GetString("strDifference", cultureInfo);
                benefitPaneXTitle = GetString("strSubscales", cultureInfo) + "\n" + benefitLetter + " - " + GetString("strDifference", cultureInfo);
                benefitPaneYTitle = GetString("strDifferenceScores", cultureInfo);
                // In hearing-aid mode both table labels get the same text for each norm, while
                // unaided/aided mode can give the two tables different texts.
                if (currentSelectedNorm == Norm.WDRC) {
                    labelUnaidedTable.Text = GetString("strComparedToWDRCWearers", cultureInfo);
                    labelAidedTable.Text = GetString("strComparedToWDRCWearers", cultureInfo);
                }
                if (currentSelectedNorm == Norm.Young) {
                    labelUnaidedTable.Text = GetString("strComparedToYoungHearingAid", cultureInfo);
                    labelAidedTable.Text = GetString("strComparedToYoungHearingAid", cultureInfo);
                }
                if (currentSelectedNorm == Norm.Elderly) {
                    labelUnaidedTable.Text = GetString("strComparedToElderlyHearingAid", cultureInfo);
                    labelAidedTable.Text = GetString("strComparedToElderlyHearingAid", cultureInfo);
                }
                if (currentSelectedNorm == Norm.Linear) {
                    labelUnaidedTable.Text = GetString("strComparedToRegularWearers", cultureInfo);
                    labelAidedTable.Text = GetString("strComparedToRegularWearers", cultureInfo);
                }
            }
            else {
                // Unaided/aided mode: the captions become the unaided and aided mode names, and
                // the benefit pane uses the "B" letter and the benefit texts.
                radioUnaidedAided.Checked = true;
                radioHearingAids.Text                 = GetString("strHearingAids", cultureInfo);
                strPatientScoreMode1                 = GetString("strModeUNAIDED", cultureInfo);
                strPatientScoreMode2                 = GetString("strModeAIDED", cultureInfo);
                benefitLetter                         = GetString("strTableB", cultureInfo);
                benefitPaneTitle                         = GetString("strBenefit", cultureInfo);
                benefitPaneXTitle                         = GetString("strSubscales", cultureInfo) + "\n" + benefitLetter + " - " + GetString("strBenefit", cultureInfo);
                benefitPaneYTitle                         = GetString("strBenefitScores", cultureInfo);
                if (currentSelectedNorm == Norm.WDRC) {
                    labelUnaidedTable.Text = GetString("strComparedToWDRCUnaided", cultureInfo);
                    labelAidedTable.Text = GetString("strComparedToWDRCAided", cultureInfo);
                }
                if (currentSelectedNorm == Norm.Young) {
                    labelUnaidedTable.Text = GetString("strComparedToYoungUnAidedAided", cultureInfo);
                    labelAidedTable.Text = GetString("strComparedToYoungUnAidedAided", cultureInfo);
                }
                if (currentSelectedNorm == Norm.Elderly) {
                    labelUnaidedTable.Text = GetString("strComparedToElderlyUnAidedAided", cultureInfo);
                    labelAidedTable.Text = GetString("strComparedToElderlyUnAidedAided", cultureInfo);
                }
                // Only WDRC and Linear give the unaided and aided tables different labels. Young
                // and Elderly use one shared text.
                if (currentSelectedNorm == Norm.Linear) {
                    labelUnaidedTable.Text = GetString("strComparedToLinearUnaided", cultureInfo);
                    labelAidedTable.Text = GetString("strComparedToLinearAided", cultureInfo);
                }
            }
        }

        /// <summary>
        /// Caps a name at 13 characters for graph captions. A 20-character name keeps its first 11
        /// characters plus "..", while names of 14 characters or fewer are returned unchanged.
        /// </summary>
        private string FormatString(string strToFormat) {
            if (strToFormat.Length > 14) {
                return strToFormat.Substring(0, 11) + "..";
            }
            return strToFormat;
        }
        /// <summary>
        /// A tighter cap for the narrow benefit table columns. Names over 10 characters become
        /// their first 8 characters plus "..", e.g. a 12-character name gives 10 characters in
        /// total.
        /// </summary>
        private string FormatBenefitTableString(string strToFormat) {
            if (strToFormat.Length > 10) {
                return strToFormat.Substring(0, 8) + "..";
            }
            return strToFormat;
        }
        /// <summary>
        /// Load information from Noah Server Module
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        private string LoadNoahValue(string query) {
            // Unknown queries, and any query without a patient, give an empty string.
            string returnVal = "";
            switch (query) {
                case "Name":
                    if (_patient == null) {
                        return returnVal;

                    }

                    // The name is filled only when both first and last names are non-empty. A
                    // patient with only one name gives an empty field on screen, although the
                    // print header prints either part.
                    if ((_patient.FirstName.Length > 0) && (_patient.LastName.Length > 0)) {
                        returnVal = _patient.FirstName + " ";
                        returnVal += _patient.LastName;
                    }
                    break;

                case "DateOfBirth":
                  if (_patient == null) {
                    return returnVal;
                  }
                  DateTime birthDate = _patient.BirthDate;
                  // A birth date of 30 December 1899, or DateTime.MinValue, is shown as empty. Any
                  // other date is formatted by QuestionnaireDate using the dictionary's date
                  // texts.
                  if ((birthDate.Day == 30) && (birthDate.Month == 12) && (birthDate.Year == 1899)){
                    returnVal = "";
                  }
                  else if (birthDate == DateTime.MinValue) {
                    returnVal = "";
                  }
                  else {
                    returnVal = new QuestionnaireDate(dictionary).ConstructDate(birthDate.Day,
                                                                                birthDate.Month,
                                                                                birthDate.Year);
                  }
                  break;
            }
            return returnVal;
        }

        /// <summary>
        /// Return the value for an element with a specific id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string QueryInformationXml(string id) {

            // Searches the raw questionnaire XML text for an Information element with this Id.
            return QueryXml("Information", id);
        }


        /// <summary>
        /// Matches the element name, one whitespace, Id="id", one whitespace, Value="..." in that
        /// exact order, and captures the value up to the next quote. Only the first match is
        /// returned, or "" if there is none.
        /// </summary>
        private string QueryXml(string elementName, string id) {

            // The quote after the id in the pattern keeps "G1.I1" from matching the element
            // "G1.I14".
            Regex r = new Regex(elementName + "\\sId=\"" + id + "\"\\sValue=\"(.*?)\"");
            foreach (Match m in r.Matches(theAphabAnalyzer.XmlData)) {
                return m.Groups["1"].Value;
            }
            return "";
        }
        private string GetAdditionalAnswerXml(string strId) {
            // Captures the whole Id of the first Answer element whose id starts with strId, e.g.
            // "Q25.A1.C". Later answers with the same prefix are ignored.
            Regex r = new Regex("Answer\\sId=\"(" + strId + ".*?)\"");
            foreach (Match m in r.Matches(theAphabAnalyzer.XmlData)) {
                return m.Groups["1"].Value;
            }
            return "";
        }

        /// <summary>
        /// Highlights the pressed norm button and resets the other three to the normal control
        /// color, so only one button appears selected.
        /// </summary>
        private void SetButtonColor(Button button) {
            Button[] ButtonGroup = new System.Windows.Forms.Button[]{this.buttonWDRC,
                                  this.buttonElderly, this.buttonLinear, this.buttonYoung};
            for (int n = 0; n < 4; n++) {
                if (ButtonGroup[n] == button)
                    ButtonGroup[n].BackColor = Color.FromKnownColor(KnownColor.HighlightText);
                else
                    ButtonGroup[n].BackColor = Color.FromKnownColor(KnownColor.Control);
            }
        }

        #region Button clicks
        /// <summary>
        /// Each norm button sets the norm and redraws the graphs and tables from the existing
        /// analysis without calling Analyze again. It then sets the table labels for the current
        /// mode and the norm label.
        /// </summary>
        private void buttonLinear_Click(object sender, System.EventArgs e) {
            SetButtonColor((Button)sender);
            currentSelectedNorm = AphabAnalyzer.Norm.Linear;
            // UpdateGraphs reads currentSelectedNorm, so the norm must be assigned first.
            using (Graphics g = this.CreateGraphics())
                UpdateGraphs(g);
            if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                labelUnaidedTable.Text = GetString("strComparedToRegularWearers", cultureInfo);
                labelAidedTable.Text = GetString("strComparedToRegularWearers", cultureInfo);
            }
            else {
                labelUnaidedTable.Text = GetString("strComparedToLinearUnaided", cultureInfo);
                labelAidedTable.Text = GetString("strComparedToLinearAided", cultureInfo);
            }
            // Every norm except WDRC shows the shared "others" norm text. Only buttonWDRC_Click
            // sets the WDRC text.
            labelNormType.Text = GetString("strNormStandardOthers", cultureInfo);
            this.Invalidate(true);
        }

        /// <summary>
        /// Same sequence as buttonLinear_Click, for the Young norm. In unaided/aided mode both
        /// tables share one label.
        /// </summary>
        private void buttonYoung_Click(object sender, System.EventArgs e) {
            SetButtonColor((Button)sender);
            currentSelectedNorm = AphabAnalyzer.Norm.Young;
            using (Graphics g = this.CreateGraphics())
                UpdateGraphs(g);
            if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                labelUnaidedTable.Text = GetString("strComparedToYoungHearingAid", cultureInfo);
                labelAidedTable.Text = GetString("strComparedToYoungHearingAid", cultureInfo);
            }
            else {
                labelUnaidedTable.Text = GetString("strComparedToYoungUnAidedAided", cultureInfo);
                labelAidedTable.Text = GetString("strComparedToYoungUnAidedAided", cultureInfo);
            }
            labelNormType.Text = GetString("strNormStandardOthers", cultureInfo);
            this.Invalidate(true);
        }

        /// <summary>
        /// Same sequence for the Elderly norm, with one shared label per mode.
        /// </summary>
        private void buttonElderly_Click(object sender, System.EventArgs e) {
            SetButtonColor((Button)sender);
            currentSelectedNorm = AphabAnalyzer.Norm.Elderly;
            using (Graphics g = this.CreateGraphics())
                UpdateGraphs(g);
            if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                labelUnaidedTable.Text = GetString("strComparedToElderlyHearingAid", cultureInfo);
                labelAidedTable.Text = GetString("strComparedToElderlyHearingAid", cultureInfo);
            }
            else {
                labelUnaidedTable.Text = GetString("strComparedToElderlyUnAidedAided", cultureInfo);
                labelAidedTable.Text = GetString("strComparedToElderlyUnAidedAided", cultureInfo);
            }
            labelNormType.Text = GetString("strNormStandardOthers", cultureInfo);
            this.Invalidate(true);
        }

        /// <summary>
        /// Same sequence for the WDRC norm. It is the only norm whose unaided/aided labels differ
        /// per table and whose norm label is the WDRC one.
        /// </summary>
        private void buttonWDRC_Click(object sender, System.EventArgs e) {
            SetButtonColor((Button)sender);
            currentSelectedNorm = AphabAnalyzer.Norm.WDRC;
            using (Graphics g = this.CreateGraphics())
                UpdateGraphs(g);
            if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                labelUnaidedTable.Text = GetString("strComparedToWDRCWearers", cultureInfo);
                labelAidedTable.Text = GetString("strComparedToWDRCWearers", cultureInfo);
            }
            else {
                labelUnaidedTable.Text = GetString("strComparedToWDRCUnaided", cultureInfo);
                labelAidedTable.Text = GetString("strComparedToWDRCAided", cultureInfo);
            }
            labelNormType.Text = GetString("strNormStandardWDRC", cultureInfo);
            this.Invalidate(true);
        }
        #endregion
        #region Printing
        /// <summary>
        /// Reads the print handler's patient rather than the screen-side field. Each name part is
        /// added only if it is not null, so a missing first name leaves just the last name.
        /// </summary>
        private string GetNameFromModuleServer() {
            string printName = "";
            if (printHandler.Patient != null) {
                if (printHandler.Patient.FirstName != null) {
                    printName = printHandler.Patient.FirstName + " ";
                }
                if (printHandler.Patient.LastName != null) {
                  printName += printHandler.Patient.LastName;
                }
            }
            return printName;
        }

        /// <summary>
        /// Applies the same empty-date rules as the screen's DateOfBirth, but formats through the
        /// print handler's translated texts.
        /// </summary>
        private string GetBirthDateFromModuleServer() {
            string printDate = "";
            if (printHandler.Patient != null) {
                DateTime birthDate = printHandler.Patient.BirthDate; 
                if ((birthDate.Day == 30) && (birthDate.Month == 12) && (birthDate.Year == 1899)){
                    printDate = "";
                }
                else if (birthDate == DateTime.MinValue) {
                    printDate = "";
                }
                else {
                    // The date is built from day, month and year alone, so the time of day plays
                    // no part.
                    printDate = new QuestionnaireDate(printHandler.TranslatedTexts).ConstructDate(birthDate.Day,
                                                                                                  birthDate.Month,
                                                                                                  birthDate.Year);
                }
            }
            return printDate;
        }

        /// <summary>
        /// The print header's date is the current local date, formatted with the print handler's
        /// translated texts.
        /// </summary>
        private string GetDate() {
            DateTime now = DateTime.Now;
            return new QuestionnaireDate(printHandler.TranslatedTexts).ConstructDate(now.Day,
                                                                                     now.Month,
                                                                                     now.Year);
        }

        /// <summary>
        /// Maps the five possible answer ids of the experience question to text keys. An unmatched
        /// or empty id gives the empty key, and GetTranslatedText turns that into "".
        /// </summary>
        private string GetTextFromExperienceXml(string strExperienceXml) {
            string retVal = "";
            if (strExperienceXml == "Q25.A1.A") {
                retVal = "TextString60";
            }
            else if (strExperienceXml == "Q25.A1.B") {
                retVal = "TextString61";
            }
            else if (strExperienceXml == "Q25.A1.C") {
                retVal = "TextString62";
            }
            else if (strExperienceXml == "Q25.A1.D") {
                retVal = "TextString63";
            }
            else if (strExperienceXml == "Q25.A1.E") {
                retVal = "TextString64";
            }
            // Resolves the chosen key through the print handler's translated texts.
            return GetTranslatedText(retVal);
        }

        /// <summary>
        /// Does the same as GetTextFromExperienceXml for the usage question, mapping its answers A
        /// to E onto a second block of text keys.
        /// </summary>
        private string GetTextFromUseXml(string strUseXml) {
            string retVal = "";
            if (strUseXml == "Q26.A1.A") {
                retVal = "TextString65";
            }
            else if (strUseXml == "Q26.A1.B") {
                retVal = "TextString66";
            }
            else if (strUseXml == "Q26.A1.C") {
                retVal = "TextString67";
            }
            else if (strUseXml == "Q26.A1.D") {
                retVal = "TextString68";
            }
            else if (strUseXml == "Q26.A1.E") {
                retVal = "TextString69";
            }
            return GetTranslatedText(retVal);
        }

        /// <summary>
        /// Looks up a key in the print handler's sorted text list by index. An empty id returns ""
        /// without touching the list.
        /// </summary>
        private string GetTranslatedText(string id) {
            if (id != "") {
                SortedList sortedList = printHandler.TranslatedTexts;
                int index = sortedList.IndexOfKey(id);
                return (string)sortedList.GetByIndex(index);
            }
            return "";
        }

        public void UpdatePrintingHeader(System.Windows.Forms.Label[] header) {
            header[0].Text = GetDate();
            header[1].Text = GetNameFromModuleServer();
            header[2].Text = GetBirthDateFromModuleServer();
            // Reads the answer id to the experience question straight from the XML, then turns it
            // into a printable text.
            string strExperienceXml = GetAdditionalAnswerXml(idExperience);
            header[3].Text = GetTextFromExperienceXml(strExperienceXml);
            string strUseXml = GetAdditionalAnswerXml(idUse);
            header[4].Text = GetTextFromUseXml(strUseXml);
            header[5].Text = formId;
            header[6].Text = GetTranslatedText("TextString93");
            header[7].Text = this.QueryInformationXml(idNotes);
            header[8].Text = GetNormType;
            // Slot 9 is written only for cultures other than 1033, so for 1033 it keeps whatever
            // text it already had.
            if (cultureInfo.LCID != 1033) {
                header[9].Text = GetString("strNormDisclaimer", cultureInfo);
            }
        }

        /// <summary>
        /// Returns the norm name for the print header. WDRC selects one text key and the other
        /// three norms share another. The lookup uses the thread culture.
        /// </summary>
        public string GetNormType {
            get {
                if (currentSelectedNorm == Norm.WDRC) {
                    return GetString("strNorms2005", Thread.CurrentThread.CurrentCulture);
                }
                return GetString("strNorms", Thread.CurrentThread.CurrentCulture);
            }
        }

        /// <summary>
        /// Print graphs use base dimension 5, as on screen: ZedGraph scales fonts by the pane size
        /// over the base dimension, so the print panes, about the size of the screen ones, need the
        /// same. Slot 1 is the unaided score graph and slot 2 the aided one.
        /// </summary>
        public void UpdatePrintingGraphs(ZedGraph.ZedGraphControl[] graphs, Table.Table[] tables, System.Drawing.Graphics g) {
            double newDimension = 5;

            // Slot 0 is the response graph with both curves, because forPrinting makes
            // ResponseGraph draw unaided and aided together. Slot 3 is the benefit graph with the
            // norm name appended to its title.
            ResponseGraph(g, graphs[0], true, true, newDimension);
            PatientScoreGraph(g, graphs[1], false, true, newDimension);
            PatientScoreGraph(g, graphs[2], true, true, newDimension);
            BenefitGraph(g, graphs[3], true, newDimension);

            // Only the first print table is filled, with the print format of the benefit table.
            BenefitTableForPrint(tables[0]);
        }
        #endregion
        /// <summary>
        /// Rebuilds all six on-screen graphs and the three tables from the analyzer's current
        /// results and the selected norm. It does not call Analyze, so scores change only after
        /// UpdateData.
        /// </summary>
        public void UpdateGraphs(Graphics g) {
            double newDimension = 5;

            // Each score graph is followed by its normative table, one pair for unaided and one
            // for aided.
            PatientScoreGraph(g, zedUnaidedScore, false, false, newDimension);
            PatientScoreTable(false);
            PatientScoreGraph(g, zedAidedScore, true, false, newDimension);
            PatientScoreTable(true);
            // On screen each response graph shows one curve: the unaided one in
            // zedUnaidedResponses and the aided one in zedAidedResponses.
            ResponseGraph(g, zedUnaidedResponses, false, false, newDimension);
            ResponseGraph(g, zedAidedResponses, true, false, newDimension);
            // The benefit graph reads the benefit titles set by UpdateHeaderAndGraphText, and
            // BenefitTable reads the hearing-aid names again from the XML.
            SubscaleScoreGraph(g, zedSubscaleScores);
            BenefitGraph(g, zedBenefit, false, newDimension);
            BenefitTable(tableBenefit);
            this.Invalidate(true);
        }

        /// <summary>
        /// Builds the on-screen benefit table. Each inner array is one column: index 0 holds the
        /// row headings, and each later column holds a subscale label, its item count, the two
        /// scores and the benefit or difference. The first data column is the global one.
        /// </summary>
        public void BenefitTable(Table.Table t) {
            string[][] matrix = null;
            string strHA1 = QueryInformationXml(idHearingAid1);
            string strHA2 = QueryInformationXml(idHearingAid2);
            // Missing aid names fall back to the short table headings. Supplied names are cut by
            // FormatBenefitTableString to fit the column.
            if (strHA1.Length == 0) {
                strHA1 = GetString("strTableH1", cultureInfo);
            }
            else {
                strHA1 = FormatBenefitTableString(strHA1);
            }
            if (strHA2.Length == 0) {
                strHA2 = GetString("strTableH2", cultureInfo);
            }
            else {
                strHA2 = FormatBenefitTableString(strHA2);
            }

            // In hearing-aid mode the rows are headed by the two aid names and the difference
            // letter. Otherwise they are headed by the unaided, aided and benefit letters.
            if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                matrix = new string[][]  {
                  new string[]{"",GetString("strNoOfItems", cultureInfo),strHA1, strHA2, GetString("strTableD", cultureInfo)},
                  new string[]{GetString("strTableGBL", cultureInfo),"","","",""},
                  new string[]{GetString("strTableEC", cultureInfo),"","","",""},
                  new string[]{GetString("strTableRV", cultureInfo),"","","",""},
                  new string[]{GetString("strTableBN", cultureInfo),"","","",""},
                  new string[]{GetString("strTableAV", cultureInfo),"","","",""}
                };
            }
            else {
                matrix = new string[][]  {
                  new string[]{"",GetString("strNoOfItems", cultureInfo),GetString("strTableU", cultureInfo), GetString("strTableA", cultureInfo),GetString("strTableB", cultureInfo)},
                  new string[]{GetString("strTableGBL", cultureInfo),"","","",""},
                  new string[]{GetString("strTableEC", cultureInfo),"","","",""},
                  new string[]{GetString("strTableRV", cultureInfo),"","","",""},
                  new string[]{GetString("strTableBN", cultureInfo),"","","",""},
                  new string[]{GetString("strTableAV", cultureInfo),"","","",""}
                };
            }


            // Row j of the benefit matrix holds the first score, the second score and the benefit,
            // and column i runs over the global value followed by the subscales. The global column
            // is skipped by the print table.
            double[,] matrixValues = theAphabAnalyzer.GetBenefitMatrix();
            double[] numberOfItems = theAphabAnalyzer.GetNumberOfItems();
            
            
            //Fill the numbers in the table
            for (int j = 0; j < AphabAnalyzer.NumberOfSubscales; j++) {
              // Item counts start in column 2, so the global column gets no count. A count of 5
              // shows as "5/6".
              matrix[j+2][1] = String.Format("{0}/6", numberOfItems[j]);
            }

            // Fills the three value rows for the global column and each subscale. Scores are
            // fractions shown as percentages with one decimal, so 0.423 becomes "42.3".
            for (int i = 0; i < 5; i++) {
              //Count if two or more items were above ZERO => valid matrix element
              int count = 0;
              for (int j = 0; j < 3; j++) {
                string myString = "-";
                // A score that is zero or below is shown as "-" and is not counted.
                if (j < 2) {
                  if (matrixValues[j, i] > 0) {
                    count = count + 1;
                    myString = String.Format("{0:0.0}", 100 * matrixValues[j, i]);
                  }
                }
                else {
                  // The benefit is shown only when both scores of that column were above zero. For
                  // example, scores 0.40 and 0.25 give a count of 2 and the benefit is printed,
                  // while a score of 0 for either leaves "-".
                  if (count == 2) {
                    myString = String.Format("{0:0.0}", 100 * matrixValues[j, i]);
                  }
                }
                // Values land in entries 2 to 4 of the column for index i+1, leaving entry 0 for
                // the label and entry 1 for the item count.
                matrix[i+1][j+2] = myString;
              }
            }

            //Sätt in siffrorna i rutnätet
            t.Clear();
            // Table.Clear comes first so repeated updates do not append columns. The boxing flags
            // are set again after clearing.
            t.DrawBoxedColoumns = true;
            t.DrawBoxedRows = true;
            // The heading column is wider (3) than the data columns (2).
            t.AddColoumn(3F, matrix[0], Table.Table.Alignment.Left);

            for(int i = 1; i < matrix.Length; i++)
                t.AddColoumn(2F, matrix[i], Table.Table.Alignment.Left);

            // The five colors are added in the order of each column's five entries. The green and
            // blue entries carry the two scores, matching the bar colors in SubscaleScoreGraph,
            // and the red entry the benefit, matching the red benefit curve.
            t.AddRowColor(Color.Black);
            t.AddRowColor(Color.Black);
            t.AddRowColor(Color.Green);
            t.AddRowColor(Color.Blue);
            t.AddRowColor(Color.Red);                    
        }

        /// <summary>
        /// Update table with benefit information. Format special for printing
        /// </summary>
        /// <param name="t"></param>
        public void BenefitTableForPrint(Table.Table t) {
            // The print version leaves out the global column, so the matrix has one heading column
            // plus the subscale columns. Aid names are cut with the wider FormatString limit.
            string[][] matrix;
            string strHA1 = QueryInformationXml(idHearingAid1);
            string strHA2 = QueryInformationXml(idHearingAid2);

            // Missing aid names fall back to the generic hearing-aid texts, not the short table
            // headings used on screen.
            if (strHA1.Length == 0) {
                strHA1 = GetString("strHearingAid1", cultureInfo);
            }
            else {
                strHA1 = FormatString(strHA1);
            }
            if (strHA2.Length == 0) {
                strHA2 = GetString("strHearingAid2", cultureInfo);
            }
            else {
                strHA2 = FormatString(strHA2);
            }

            if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                matrix = new string[][]  {
                      new string[]{"",GetString("strNoOfItems", cultureInfo),strHA1, strHA2,GetString("strTableD", cultureInfo)},
                      new string[]{GetString("strTableEC", cultureInfo),"","","",""},
                      new string[]{GetString("strTableRV", cultureInfo),"","","",""},
                      new string[]{GetString("strTableBN", cultureInfo),"","","",""},
                      new string[]{GetString("strTableAV", cultureInfo),"","","",""}
                    };
            }
            else {
                // In unaided/aided mode the heading column starts with the subscales heading
                // instead of an empty cell, and uses full words instead of letters.
                matrix = new string[][]  {
                      new string[]{GetString("strSubscales", cultureInfo),GetString("strNoOfItems", cultureInfo),GetString("strUnaided", cultureInfo),GetString("strAided", cultureInfo),GetString("strBenefit", cultureInfo)},
                      new string[]{GetString("strTableEC", cultureInfo),"","","",""},
                      new string[]{GetString("strTableRV", cultureInfo),"","","",""},
                      new string[]{GetString("strTableBN", cultureInfo),"","","",""},
                      new string[]{GetString("strTableAV", cultureInfo),"","","",""}
                    };
            }


            double[,] matrixValues = theAphabAnalyzer.GetBenefitMatrix();
            double[] numberOfItems = theAphabAnalyzer.GetNumberOfItems();
            // Without the global column, subscale j's count goes into column j+1.
            for (int j = 0; j < AphabAnalyzer.NumberOfSubscales; j++) {
                matrix[j + 1][1] = String.Format("{0}/6", numberOfItems[j]);
            }
            // Starting at i = 1 skips matrix column 0 (global). The same rules as on screen apply:
            // "-" for a score at or below zero, and a benefit only when both scores are above
            // zero.
            for (int i = 1; i < 5; i++) {
              //Count if two or more items were above ZERO => valid matrix element
              int count = 0;
              for (int j = 0; j < 3; j++) {
                string myString = "-";
                if (j < 2) {
                  if (matrixValues[j, i] > 0) {
                    count = count + 1;
                    myString = String.Format("{0:0.0}", 100 * matrixValues[j, i]);
                  }
                }
                else {
                  if (count == 2) {
                    myString = String.Format("{0:0.0}", 100 * matrixValues[j, i]);
                  }
                }
                // Matrix column i here lines up with column i of the benefit matrix, because
                // column 0 of the printed matrix is the heading column.
                matrix[i][j+2] = myString;
              }
            }

            // The print table draws no lines, and every column, the heading column included, has
            // width 1.
            t.Clear();
            t.DrawLines = false;

            // Only the heading column is centered. The data columns are left-aligned.
            t.AddColoumn(1F, matrix[0], Table.Table.Alignment.Center);

            for (int i = 1; i < matrix.Length; i++)
                t.AddColoumn(1F, matrix[i], Table.Table.Alignment.Left);
        }

        /// <summary>
        /// Fills the unaided or aided norm table with two columns per subscale: the percentile of
        /// normal users reporting fewer problems and the percentile of those reporting more.
        /// </summary>
        public void PatientScoreTable(bool aided) {
          // Percentiles come from the analyzer for the selected norm and for aided or unaided
          // scoring. Entry i belongs to subscale i.
          double[] percentile = theAphabAnalyzer.GetNormativePercentiles(currentSelectedNorm, aided);

            Table.Table t;
            string[] normativeMore = new String[5];
            string[] normativeFew = new String[5];
            // Index 0 of each column array holds its heading, and the subscale values follow from
            // index 1.
            if (aided)
                t = this.tableAided;
            else
                t = this.tableUnaided;

            normativeFew[0] = GetString("strReportingFewerProblems", cultureInfo);
            normativeMore[0] = GetString("strReportingMoreProblems", cultureInfo);

            for (int i = 0; i < AphabAnalyzer.NumberOfSubscales; i++) {
              // The extremes are shown as open ranges. A percentile of 0 gives "< 5" fewer and ">
              // 95" more, and 100 gives the reverse.
              if (percentile[i] == 0) {
                normativeFew[i + 1] = "< 5";
                normativeMore[i + 1] = "> 95";
              }
              else if (percentile[i] == 100) {
                normativeFew[i + 1] = "> 95";
                normativeMore[i + 1] = "< 5";
              }
              else {
                // Otherwise "more" is the complement of "fewer": 37.5 gives "37.5" and "62.5".
                // Each value carries a trailing line break.
                normativeFew[i + 1] = String.Format("{0:0.0}\r\n", percentile[i]);
                normativeMore[i + 1] = String.Format("{0:0.0}\r\n", 100 - percentile[i]);
              }
            }

            // The first column holds the subscale headings in the same order as the subscale
            // values in the other two columns.
            t.Clear();
            t.AddColoumn(1F, new String[] { GetString("strSubscale", cultureInfo), GetString("strTableEC", cultureInfo), GetString("strTableRV", cultureInfo), GetString("strTableBN", cultureInfo), GetString("strTableAV", cultureInfo) }, Table.Table.Alignment.Left);
            t.AddColoumn(1F, normativeFew, Table.Table.Alignment.Left);
            t.AddColoumn(1F, normativeMore, Table.Table.Alignment.Left);
        }

        /// <summary>
        /// Builds a fresh GraphPane sized to the target control with the normative percentile
        /// curves for the selected norm, then adds the patient's subscale scores as a red line with
        /// an "S" at each point. The finished pane replaces the control's pane.
        /// </summary>
        public void PatientScoreGraph(Graphics g, ZedGraph.ZedGraphControl control, bool aided, bool forPrinting, double dimension) {
            GraphPane myPane;
            // Scores are in percent of problems, one per subscale, on the 0 to 109 y axis set
            // below.
            double[] scoreArray = theAphabAnalyzer.GetScores(aided);

            string strTitle = "";
            // The title joins the patient score text, the mode caption set by
            // UpdateHeaderAndGraphText (second caption for aided, first for unaided) and the norm
            // name.
            if (aided) {
                if (currentSelectedNorm == Norm.WDRC)
                    strTitle = GetString("strPatientScores", cultureInfo) + " (" + strPatientScoreMode2 + ") - " + GetString("strNormWDRC", cultureInfo);
                else if (currentSelectedNorm == Norm.Linear)
                    strTitle = GetString("strPatientScores", cultureInfo) + " (" + strPatientScoreMode2 + ") - " + GetString("strNormLinear", cultureInfo);
                else if (currentSelectedNorm == Norm.Elderly)
                    strTitle = GetString("strPatientScores", cultureInfo) + " (" + strPatientScoreMode2 + ") - " + GetString("strNormElderly", cultureInfo);
                else if (currentSelectedNorm == Norm.Young)
                    strTitle = GetString("strPatientScores", cultureInfo) + " (" + strPatientScoreMode2 + ") - " + GetString("strNormYoung", cultureInfo);
            }
            else {
                if (currentSelectedNorm == Norm.WDRC)
                    strTitle = GetString("strPatientScores", cultureInfo) + " (" + strPatientScoreMode1 + ") - " + GetString("strNormWDRC", cultureInfo);
                else if (currentSelectedNorm == Norm.Linear)
                    strTitle = GetString("strPatientScores", cultureInfo) + " (" + strPatientScoreMode1 + ") - " + GetString("strNormLinear", cultureInfo);
                else if (currentSelectedNorm == Norm.Elderly)
                    strTitle = GetString("strPatientScores", cultureInfo) + " (" + strPatientScoreMode1 + ") - " + GetString("strNormElderly", cultureInfo);
                else if (currentSelectedNorm == Norm.Young)
                    strTitle = GetString("strPatientScores", cultureInfo) + " (" + strPatientScoreMode1 + ") - " + GetString("strNormYoung", cultureInfo);
            }

            // The pane rectangle comes from the control's current size, so it must be rebuilt
            // after a resize.
            myPane = new GraphPane(new RectangleF(0, 0, control.Width, control.Height), strTitle, GetString("strSubscales", cultureInfo), GetString("strPctOfProblems", cultureInfo));
            // Row labels
            string[] stringLabels = new String[4];
            stringLabels[0] = GetString("strTableEC", cultureInfo);
            stringLabels[1] = GetString("strTableRV", cultureInfo);
            stringLabels[2] = GetString("strTableBN", cultureInfo);
            stringLabels[3] = GetString("strTableAV", cultureInfo);
            // Define: Set to true if scorearray is zeroed.

            bool isZero = true;
            // All-zero scores are replaced by ones so the curve has points to lay out, and the
            // curve is then hidden below.
            for (int i = 0; i < scoreArray.Length; i++) {
                if (scoreArray[i] != 0) isZero = false;
            }
            // If scorearray is zeroed, set it to 1 to be able to show it
            if (isZero) scoreArray = new double[] { 1, 1, 1, 1 };
            LineItem patientCurve;
            NormativeCurve normativeCurve;
            // The counter fetches normative curves one by one until the analyzer returns null. It
            // also picks each curve's color from normColors.
            int curveCounter = 0;
            AphabAnalyzer.Norm norm = currentSelectedNorm;

            // In hearing-aid mode the aided norm curves are used for both graphs, because the two
            // graphs then compare two aids rather than unaided and aided.
            bool hearingAidMode = String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0;
            while (null != (normativeCurve = theAphabAnalyzer.GetNormativeCurve(norm, hearingAidMode ? true : aided, curveCounter))) {
                Color nColor;
                // Printed panes draw every norm curve in gray. On screen each curve takes the next
                // color in normColors.
                if (forPrinting) nColor = Color.Gray;
                else nColor = normColors[curveCounter];

                patientCurve = myPane.AddCurve("" + normativeCurve.Id, null, normativeCurve.Points, nColor, SymbolType.Diamond);
                // Each norm curve is labeled with its id as a whole percent, e.g. an id of 95
                // gives " 95%". The label is left-aligned at x = 4 and the curve's fourth point,
                // so it sits beside the last subscale.
                TextObj l1 = new TextObj(" " + Convert.ToString((int)(normativeCurve.Id)) + "%", 4, (float)normativeCurve.Points[3]);
                l1.FontSpec.FontColor = nColor;
                l1.Location.AlignH = AlignH.Left;
                l1.Location.AlignV = AlignV.Center;
                l1.FontSpec.Fill.IsVisible = false;
                l1.FontSpec.Border.IsVisible = false;
                myPane.GraphObjList.Add(l1);

                curveCounter++;
            }

            // The patient curve is added after the norm curves and drawn thicker in red.
            patientCurve = myPane.AddCurve("PatientScore", null, scoreArray, Color.Red, SymbolType.Diamond);
            patientCurve.Line.Width = 2F;

            // Make the scores invisible when everything is zeroed.
            if (isZero) {
                patientCurve.Line.IsVisible = false;
                patientCurve.Symbol.IsVisible = false;
            }
            else {
                // One red "S" is centered on each score. Its x position is i+1 because text-axis
                // ordinals start at 1.
                for (int i = 0; i < AphabAnalyzer.NumberOfSubscales; i++) {
                    TextObj l1 = new TextObj("S", i + 1F, (float)scoreArray[i]);
                    l1.FontSpec.FontColor = Color.Red;
                    l1.FontSpec.Size = 20;
                    l1.Location.AlignH = AlignH.Center;
                    l1.Location.AlignV = AlignV.Center;
                    l1.FontSpec.Fill.IsVisible = false;
                    l1.FontSpec.Border.IsVisible = false;
                    myPane.GraphObjList.Add(l1);
                }
            }
            // Printed graphs have no pane border.
            if (forPrinting) {
                myPane.Border.IsVisible = false;
            }
            // A text x axis lets the four subscale labels stand in for ordinals 1 to 4.
            myPane.XAxis.Scale.TextLabels = stringLabels;
            myPane.XAxis.Type = AxisType.Text;
            myPane.XAxis.Scale.FontSpec.Angle = 0;
            // The base dimension is passed in by the caller, and ZedGraph scales font sizes
            // against it.
            myPane.BaseDimension = (float)dimension;

            // The maximum of 109 puts space above 100 with major steps of 10, so a 100% score and
            // its "S" are not on the top edge.
            myPane.YAxis.Scale.Max = 109;
            myPane.YAxis.Scale.Min = 0;
            myPane.YAxis.Scale.MajorStep = 10;
            myPane.Legend.IsVisible = false;
            myPane.AxisChange(g);
            control.GraphPane = myPane; //
        }

        /// <summary>
        /// Builds the per-item response chart: the 24 item positions on x and the answer categories
        /// on a text y axis. On screen it shows the unaided or the aided responses with "X" marks,
        /// and when printing it shows both with mode letters.
        /// </summary>
        public void ResponseGraph(Graphics g, ZedGraph.ZedGraphControl control, bool aided, bool forPrinting, double dimension) {
            GraphPane myPane;
            // Both arrays are read every time, because printing draws both.
            double[] responseArray = theAphabAnalyzer.Responses(true);
            double[] unaidedResponseArray = theAphabAnalyzer.Responses(false);

            // The y-axis labels are the "none" entry followed by the letters A to G.
            myPane = new GraphPane(new RectangleF(0, 0, control.Width, control.Height), GetString("strResponsesUsingFormA", cultureInfo), GetString("strItems", cultureInfo), GetString("strResponses", cultureInfo));
            // Row labels
            string[] stringLabels = new String[8];
            stringLabels[0] = GetString("strShortForNone", cultureInfo);
            stringLabels[1] = GetString("strLabelGraphA", cultureInfo);
            stringLabels[2] = GetString("strLabelGraphB", cultureInfo);
            stringLabels[3] = GetString("strLabelGraphC", cultureInfo);
            stringLabels[4] = GetString("strLabelGraphD", cultureInfo);
            stringLabels[5] = GetString("strLabelGraphE", cultureInfo);
            stringLabels[6] = GetString("strLabelGraphF", cultureInfo);
            stringLabels[7] = GetString("strLabelGraphG", cultureInfo);

            // The non-short-circuit | only combines two bools here. The aided line is drawn when
            // aided is set or when printing.
            if (aided | forPrinting) {
                LineItem AidedCurve = myPane.AddCurve("Aided Curve", null, responseArray, Color.Black, SymbolType.HDash);
                AidedCurve.Symbol.IsVisible = false;
                // The response values are plotted as they are, not by their index on the text axis.
                AidedCurve.IsOverrideOrdinal = true;
            }
            // The unaided line is drawn for an unaided screen graph or when printing, so a print
            // shows both lines.
            if (!aided | forPrinting) {
                LineItem UnaidedCurve = myPane.AddCurve("Unaided Curve", null, unaidedResponseArray, Color.Black, SymbolType.HDash);
                UnaidedCurve.Symbol.IsVisible = false;
                UnaidedCurve.IsOverrideOrdinal = true;
            }
            // On screen only the first pass runs, marking the requested array with "X". When
            // printing, both passes run and each one flips aided.
            for (int i = 0; i < 2; i++) {
                string aidedMark = "X";
                if (!forPrinting) {
                    if (i == 1) break;
                }
                else {
                    // Called for printing with aided = true, the first pass marks the unaided
                    // values with the unaided letter (or the first aid's mark) and the second pass
                    // marks the aided values with the aided letter (or the second aid's mark).
                    aided = !aided;
                    if (aided) {
                        if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                            aidedMark = GetString("strMarkHAid2", cultureInfo);
                        }
                        else {
                            aidedMark = GetString("strTableA", cultureInfo);
                        }
                    }
                    else {
                        if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                            aidedMark = GetString("strMarkHAid1", cultureInfo);
                        }
                        else {
                            aidedMark = GetString("strTableU", cultureInfo);
                        }
                    }
                }

                // The array follows the current value of aided, which the print branch may have
                // flipped.
                double[] array;
                if (aided) array = responseArray;
                else array = unaidedResponseArray;

                // The loop takes exactly 24 response values from the array, one per item, and
                // places each mark at x = j+1.
                for (int j = 0; j < 24; j++) {
                    TextObj l1 = new TextObj(aidedMark, j + 1F, (float)array[j]);
                    l1.FontSpec.Angle = 0;
                    // Items the analyzer reports as reversed get red marks, and all others get
                    // black ones.
                    if (theAphabAnalyzer.IsReversed(j)) l1.FontSpec.FontColor = Color.Red;
                    else l1.FontSpec.FontColor = Color.Black;
                    l1.Location.AlignH = AlignH.Center;
                    l1.Location.AlignV = AlignV.Center;
                    l1.FontSpec.Fill.IsVisible = false;
                    l1.FontSpec.Border.IsVisible = false;
                    myPane.GraphObjList.Add(l1);
                }
            }
            // The print title names what each mark stands for: in hearing-aid mode the two aid
            // names (cut by FormatString, or the default mode names), and otherwise the
            // unaided/aided text.
            if (forPrinting) {
                myPane.Border.IsVisible = false;
                if (String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) {
                    string strHA1 = QueryInformationXml(idHearingAid1);
                    string strHA2 = QueryInformationXml(idHearingAid2);

                    if (strHA1.Length == 0) {
                        strHA1 = GetString("strModeHEARINGAID1", cultureInfo);
                    }
                    else {
                        strHA1 = FormatString(strHA1);
                    }
                    if (strHA2.Length == 0) {
                        strHA2 = GetString("strModeHEARINGAID2", cultureInfo);
                    }
                    else {
                        strHA2 = FormatString(strHA2);
                    }
                    // For example, aids named "Alpha" and "Beta" give the title "O - Alpha  X -
                    // Beta".
                    myPane.Title.Text = String.Format("O - {0}  X - {1}", strHA1, strHA2);
                }
                else
                    myPane.Title.Text = GetString("strUnaidedAided", cultureInfo);
            }

            // The y axis is a text axis with vertical labels. The response lines override ordinal
            // placement, so their values are placed directly on it.
            myPane.YAxis.Scale.TextLabels = stringLabels;
            myPane.YAxis.Type = AxisType.Text;
            myPane.YAxis.Scale.FontSpec.Angle = 90;


            // The x range covers the 24 item positions exactly.
            myPane.XAxis.Scale.Max = 24;
            myPane.XAxis.Scale.Min = 1;
            myPane.YAxis.Scale.MajorStep = 1;
            myPane.BaseDimension = (float)dimension;
            myPane.Legend.IsVisible = false;
            myPane.AxisChange(g);
            control.GraphPane = myPane; // 
        }

        /// <summary>
        /// Builds the benefit graph, or the difference graph in hearing-aid mode, on a -100 to 100
        /// axis. It adds benefit norm curves only for the Linear and WDRC norms outside hearing-aid
        /// mode, then draws the patient's values as red line segments broken where a value is
        /// missing.
        /// </summary>
        public void BenefitGraph(Graphics g, ZedGraph.ZedGraphControl control, bool forPrinting, double dimension) {
            GraphPane myPane;
            // One benefit value per subscale. Titles, axis titles and the point marker come from
            // the fields set by UpdateHeaderAndGraphText.
            double[] benefitArray = theAphabAnalyzer.GetBenefit();

            myPane = new GraphPane(new RectangleF(0, 0, control.Width, control.Height), benefitPaneTitle, benefitPaneXTitle, benefitPaneYTitle);
            // Row labels
            string[] benefitTextLabels = new String[4];
            benefitTextLabels[0] = GetString("strTableEC", cultureInfo);
            benefitTextLabels[1] = GetString("strTableRV", cultureInfo);
            benefitTextLabels[2] = GetString("strTableBN", cultureInfo);
            benefitTextLabels[3] = GetString("strTableAV", cultureInfo);
            // An all-zero set is replaced by 0.1 values. Whether a point is drawn depends only on
            // IsValueSupplied, not on this check.
            bool isZero = true;
            for (int i = 0; i < benefitArray.Length; i++) {
                if (benefitArray[i] != 0) isZero = false;
            }
            // If scorearray is zeroed, set it to 0.1 to be able to show it
            if (isZero)
                benefitArray = new double[] { 0.1, 0.1, 0.1, 0.1 };

            NormativeCurve normativeCurve;
            int normCurveCounter = 0;
            // In hearing-aid mode no norm curves are drawn, and the Elderly and Young norms have
            // no benefit norm either.
            bool hearingAidMode = String.Compare(QueryInformationXml(idHearingAid), "True", true) == 0;
            // The Linear norm uses the analyzer's Benefit norm curves, with the same coloring and
            // "%" labels as the score graphs.
            if (currentSelectedNorm == Norm.Linear && !hearingAidMode) {
                while (null != (normativeCurve = theAphabAnalyzer.GetNormativeCurve(Norm.Benefit, false, normCurveCounter))) {
                    Color nColor;
                    if (forPrinting) nColor = Color.Gray;
                    else nColor = normColors[normCurveCounter];

                    myPane.AddCurve("" + normativeCurve.Id, null, normativeCurve.Points, nColor, SymbolType.Diamond);
                    TextObj l1 = new TextObj(" " + Convert.ToString((int)(normativeCurve.Id)) + "%", 4, (float)normativeCurve.Points[3]);
                    l1.FontSpec.FontColor = nColor;
                    l1.Location.AlignH = AlignH.Left;
                    l1.Location.AlignV = AlignV.Center;
                    l1.FontSpec.Fill.IsVisible = false;
                    l1.FontSpec.Border.IsVisible = false;
                    myPane.GraphObjList.Add(l1);
                    normCurveCounter++;
                }
            }
            // The WDRC norm uses the WDRCBenefit curves.
            if (currentSelectedNorm == Norm.WDRC && !hearingAidMode) {
                while (null != (normativeCurve = theAphabAnalyzer.GetNormativeCurve(Norm.WDRCBenefit, false, normCurveCounter))) {
                    Color nColor;
                    if (forPrinting) nColor = Color.Gray;
                    else nColor = normColors[normCurveCounter];

                    myPane.AddCurve("" + normativeCurve.Id, null, normativeCurve.Points, nColor, SymbolType.Diamond);
                    TextObj l1 = new TextObj(" " + Convert.ToString((int)(normativeCurve.Id)) + "%", 4, (float)normativeCurve.Points[3]);
                    l1.FontSpec.FontColor = nColor;
                    l1.Location.AlignH = AlignH.Left;
                    l1.Location.AlignV = AlignV.Center;
                    l1.FontSpec.Fill.IsVisible = false;
                    l1.FontSpec.Border.IsVisible = false;
                    myPane.GraphObjList.Add(l1);
                    normCurveCounter++;
                }
            }
            // Handle missing benefit
            PointPairList patientScore = new PointPairList();
            // Points are collected into the current segment while a value is supplied. A missing
            // value closes that segment, so the line does not bridge the gap.
            for (int i = 0; i < benefitArray.Length; i++) {

                // Index 2 selects the benefit row, matching row 2 of the benefit matrix used by
                // the tables.
                if (theAphabAnalyzer.IsValueSupplied(i, 2)) {
                    patientScore.Add(i + 1, benefitArray[i]);
                }
                else {
                    // Missing benefit
                    if (i > 0) {
                        // For example, with values at subscales 1, 2 and 4 and subscale 3 missing,
                        // this draws a segment from x = 1 to 2 here, and the loop-end block draws
                        // x = 4 alone. A gap at the first subscale has nothing to close yet.
                        LineItem myCurve1 = myPane.AddCurve("Benefit", patientScore, Color.Red, SymbolType.HDash);
                        myCurve1.Line.Width = 2F;
                        // Add symbol
                        for (int j = 0; j < patientScore.Count; j++) {
                            TextObj l1 = new TextObj(benefitLetter, (float)patientScore[j].X, (float)patientScore[j].Y);
                            l1.FontSpec.FontColor = Color.Red;
                            l1.FontSpec.Size = 20;
                            l1.Location.AlignH = AlignH.Center;
                            l1.Location.AlignV = AlignV.Center;
                            l1.FontSpec.Fill.IsVisible = false;
                            l1.FontSpec.Border.IsVisible = false;
                            myPane.GraphObjList.Add(l1);
                        }
                        // Create new empty list
                        patientScore = new PointPairList();
                    }
                }
            }
            // Draws the final open segment, with the benefit letter centered on each of its
            // points.
            if (patientScore.Count > 0) {
                LineItem myCurve1 = myPane.AddCurve("Benefit", patientScore, Color.Red, SymbolType.HDash);
                myCurve1.Line.Width = 2F;
                // Add symbol
                for (int j = 0; j < patientScore.Count; j++) {
                    TextObj l1 = new TextObj(benefitLetter, (float)patientScore[j].X, (float)patientScore[j].Y);
                    l1.FontSpec.FontColor = Color.Red;
                    l1.FontSpec.Size = 20;
                    l1.Location.AlignH = AlignH.Center;
                    l1.Location.AlignV = AlignV.Center;
                    l1.FontSpec.Fill.IsVisible = false;
                    l1.FontSpec.Border.IsVisible = false;
                    myPane.GraphObjList.Add(l1);
                }
            }


            // The four subscale headings label ordinals 1 to 4, matching the i+1 x values of the
            // points.
            myPane.XAxis.Scale.TextLabels = benefitTextLabels;

            myPane.XAxis.Type = AxisType.Text;
            myPane.XAxis.Scale.FontSpec.Angle = 0;
            myPane.BaseDimension = (float)dimension;

            // The screen uses major steps of 20 across -100 to 100.
            myPane.YAxis.Scale.MajorStep = 20;
            myPane.YAxis.Scale.Max = 100;
            myPane.YAxis.Scale.Min = -100;
            myPane.Legend.IsVisible = false;
            myPane.AxisChange(g);
            // For print the pane loses its border, the major step becomes 10 after AxisChange, and
            // the norm name is appended to the title. The screen title carries no norm name.
            if (forPrinting) {
                myPane.Border.IsVisible = false;
                myPane.YAxis.Scale.MajorStep = 10;
                if (currentSelectedNorm == Norm.WDRC)
                    myPane.Title.Text += " - " + GetString("strNormWDRC", cultureInfo);
                else if (currentSelectedNorm == Norm.Linear)
                    myPane.Title.Text += " - " + GetString("strNormLinear", cultureInfo);
                else if (currentSelectedNorm == Norm.Elderly)
                    myPane.Title.Text += " - " + GetString("strNormElderly", cultureInfo);
                else if (currentSelectedNorm == Norm.Young)
                    myPane.Title.Text += " - " + GetString("strNormYoung", cultureInfo);

            }


            control.GraphPane = myPane; // 
        }

        /// <summary>
        /// Draws the unaided (green) and aided (blue) subscale scores as bars side by side.
        /// All-zero sets are replaced by 0.1 and hidden, so a missing condition shows no bars while
        /// the axes keep their layout.
        /// </summary>
        public void SubscaleScoreGraph(Graphics g, ZedGraph.ZedGraphControl control) {
            GraphPane myPane;
            // Unlike the other graphs this one ignores the selected norm and has no print variant.
            double[] scoreArray = theAphabAnalyzer.GetScores(false);
            double[] aidedScoreArray = theAphabAnalyzer.GetScores(true);

            myPane = new GraphPane(new RectangleF(0, 0, control.Width, control.Height), GetString("strSubscaleScores", cultureInfo), GetString("strSubscales", cultureInfo), GetString("strPctOfProblems", cultureInfo));
            // Row labels
            string[] stringLabels = new String[4];
            stringLabels[0] = GetString("strTableEC", cultureInfo);
            stringLabels[1] = GetString("strTableRV", cultureInfo);
            stringLabels[2] = GetString("strTableBN", cultureInfo);
            stringLabels[3] = GetString("strTableAV", cultureInfo);

            // Define: Set to true if scorearray is zeroed.
            bool isZero = true;
            bool aidedIsZero = true;
            for (int i = 0; i < scoreArray.Length; i++) {
                if (scoreArray[i] != 0) isZero = false;
                if (aidedScoreArray[i] != 0) aidedIsZero = false;
            }
            // If scorearray is zeroed, set it to 0.1 to be able to show it
            if (isZero) scoreArray = new double[] { 0.1, 0.1, 0.1, 0.1 };
            if (aidedIsZero) aidedScoreArray = new double[] { 0.1, 0.1, 0.1, 0.1 };

            // The bar colors match the green and blue score rows of the on-screen benefit table.
            CurveItem curve = myPane.AddBar("SubscaleScore unaided", null, scoreArray, Color.Green);
            CurveItem aidedCurve = myPane.AddBar("SubscaleScore aided", null, aidedScoreArray, Color.Blue);

            // Make the scores invisible when everything is zeroed.
            if (isZero) {
                curve.IsVisible = false;
            }
            // Make the scores invisible when everything is zeroed.
            if (aidedIsZero) {
                aidedCurve.IsVisible = false;
            }


            // Tics between the labels center each subscale heading under its bar pair.
            myPane.XAxis.MajorTic.IsBetweenLabels = true;
            myPane.XAxis.Scale.TextLabels = stringLabels;
            myPane.XAxis.Type = AxisType.Text;


            myPane.YAxis.Scale.Max = 100;
            myPane.YAxis.Scale.Min = 0;
            myPane.BaseDimension = 5;
            myPane.Legend.IsVisible = false;
            myPane.AxisChange(g);
            control.GraphPane = myPane; // 
        }
        #region QuestionnairePrintAddIn
        void IQuestionnairePrintAddIn.SetDictionary(SortedList dictionary) {
          // We need to set dictionary in both the main control AND in the printhandler
          ((IQuestionnaireAddIn) this).SetDictionary(dictionary);

          // Note that the printHandler object is NOT a UserControl object
          printHandler.SetDictionary(dictionary);
        }

        /// <summary>
        /// Print area bounds are handed to the print handler as given.
        /// </summary>
        public void AreaBounds(int left, int top, int right, int bottom) {
            printHandler.AreaBounds(left, top, right, bottom);
        }

        /// <summary>
        /// Runs the whole screen update first so the analysis and the captions are current. It then
        /// fills the print header and print graphs, drawing on the page's Graphics for axis layout,
        /// before the handler prints.
        /// </summary>
        public void Print(System.Drawing.Printing.PrintPageEventArgs ev) {
            // UpdateData also redraws the on-screen graphs, so printing refreshes the visible
            // control too.
            UpdateData();
            // Update printing version of text
            UpdatePrintingHeader(printHandler.PrintLayout.Header);
            // The print layout's arrays must hold at least four graphs and one table.
            UpdatePrintingGraphs(printHandler.PrintLayout.Graphs, printHandler.PrintLayout.Tables, ev.Graphics);
            // Print 
            printHandler.Print(ev);
        }

        /// <summary>
        /// Property defined in the IQuestionnairePrintAddIn interface (inherits from IQuestionnaireAddIn)
        /// The value is held by the print handler.
        /// </summary>
        public IPrintEngine PrintEngine {
            // Delegates to the print handler, which holds the value.
            get { return printHandler.PrintEngine; }
            set { printHandler.PrintEngine = value; }
        }

        /// <summary>
        /// IQuestionnairePrintAddIn Interface (inherits from IQuestionnaireAddIn) (See that for full documentation)
        /// The patient property is defined to set the patient for the class to enable inclusion of patient data
        /// in the print output.
        /// </summary>
        QMGui.QMGuiPatient IQuestionnairePrintAddIn.Patient {
            get {
                return printHandler.Patient;
            }
            // Setting the print patient also sets the screen patient, so LoadNoahValue and the
            // print header read the same person.
            set {
                ((IQuestionnaireAddIn) this).Patient = value;
                printHandler.Patient = value;
            }
        }
        /// <summary>
        /// The getter returns the print handler's copy of the XML. The setter passes the value both
        /// to the analyzer, through QuestionnaireData, and to the print handler.
        /// </summary>
        public string Xml {
            get {
                return printHandler.Xml;
            }
            set {
                ((IQuestionnaireAddIn) this).QuestionnaireData = value;
                // The analyzer receives the XML first, so the label lookups and the analysis see
                // it before printing starts.
                printHandler.Xml = value;
            }
        }
        #endregion

    }
}
