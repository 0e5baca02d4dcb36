/*
 * A fixed-size form that lays out one printable page, with captions, four ZedGraph charts and a
 * benefit table on one panel. The constructor resolves a culture from the locale id, builds the
 * controls and, for cultures other than 0x0409, replaces six captions with localized strings. The
 * value labels start empty, and the Header, Graphs, Tables and LayoutPanel properties hand them
 * out for others to fill and render.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using log4net;
using log4net.Config;

namespace AddInAphabA {
  public class PrintLayout : System.Windows.Forms.Form
  {

    #region Design variables

    private ZedGraph.ZedGraphControl zedResponse;
    private ZedGraph.ZedGraphControl zedBenefit;
    private ZedGraph.ZedGraphControl zedUnaided;
    private ZedGraph.ZedGraphControl zedAided;

    private System.Windows.Forms.Label labelTitle;
    private Table.Table tableBenefit;
    private System.Windows.Forms.Label labelName;
    private System.Windows.Forms.Label textName;
    private System.Windows.Forms.Label labelForm;
    private System.Windows.Forms.Label labelExperience;
    private System.Windows.Forms.Label labelUse;
    private System.Windows.Forms.Label textExperience;
    private System.Windows.Forms.Label textUse;
    private System.Windows.Forms.Label textForm;
    private System.Windows.Forms.Label labelPrinted;
    private System.Windows.Forms.Label textPrinted;
    private System.Windows.Forms.Label labelBirthOfDate;
    private System.Windows.Forms.Label textBirthOfDate;
    private System.Windows.Forms.Label textCopyright;
    private System.Windows.Forms.Label textNote;
    private System.Windows.Forms.Label textNormDisclaimer;
    private System.Windows.Forms.Label textNorms;
    private System.Windows.Forms.Panel layoutPanel;
    private System.ComponentModel.Container components;
    #endregion

    /// <summary>
    /// Resolved once in the constructor and used by InitializeText for every string lookup.
    /// </summary>
    private CultureInfo cultureInfo;
    private static readonly ILog log = LogManager.GetLogger(typeof(PrintLayout));

    /// <summary>
    /// A localeId of 0 means 0x0409, and 0x0816 is remapped to 0x0416. Any other id goes straight
    /// to CultureInfo, which throws for an unknown id before any control exists.
    /// </summary>
    public PrintLayout(int localeId) {

  	  if(log.IsDebugEnabled) {
		    log.DebugFormat("PrintLayout.PrintLayout: ");
      };

      // Take care of the locale-id.
	    if(localeId == 0) {
          cultureInfo = new CultureInfo(0x0409, true);
      }
	    else if(localeId == 0x0816) {
          cultureInfo = new CultureInfo(0x0416, true);
      }
  	  else {
          cultureInfo = new CultureInfo(localeId, true);
      }

      // Must run before the tableBenefit call below, because tableBenefit is created here and is
      // null until then.
      InitializeComponent();

      tableBenefit.HorizontalSpace(0);

      // The designer already sets English captions, so for 0x0409 the string lookup is skipped.
      if(cultureInfo.LCID != 0x0409) {
          InitializeText();
      }
	  }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
        if( disposing ) {
            if(components != null) {
        		    components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Looks strings up by the culture's numeric LCID, so the remapped id is the one used.
    /// </summary>
    private string GetString(string s, CultureInfo info) {
        return QuestionnaireComponents.StringLoader.GetText(s, info.LCID);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// This method is required for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.labelName = new System.Windows.Forms.Label();
      this.labelTitle = new System.Windows.Forms.Label();
      this.labelPrinted = new System.Windows.Forms.Label();
      this.labelForm = new System.Windows.Forms.Label();
      this.labelExperience = new System.Windows.Forms.Label();
      this.labelUse = new System.Windows.Forms.Label();
      this.labelBirthOfDate = new System.Windows.Forms.Label();
      this.textName = new System.Windows.Forms.Label();
      this.textExperience = new System.Windows.Forms.Label();
      this.textUse = new System.Windows.Forms.Label();
      this.textBirthOfDate = new System.Windows.Forms.Label();
      this.textForm = new System.Windows.Forms.Label();
      this.textPrinted = new System.Windows.Forms.Label();
      this.textCopyright = new System.Windows.Forms.Label();
      this.textNote = new System.Windows.Forms.Label();
      this.textNormDisclaimer = new System.Windows.Forms.Label();
      this.textNorms = new System.Windows.Forms.Label();
      this.layoutPanel = new System.Windows.Forms.Panel();
      this.zedAided = new ZedGraph.ZedGraphControl();
      this.zedBenefit = new ZedGraph.ZedGraphControl();
      this.zedResponse = new ZedGraph.ZedGraphControl();
      this.zedUnaided = new ZedGraph.ZedGraphControl();
      this.tableBenefit = new Table.Table();
      this.layoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelName
      // 
      this.labelName.Location = new System.Drawing.Point(0, 76);
      this.labelName.Name = "labelName";
      this.labelName.Size = new System.Drawing.Size(200, 16);
      this.labelName.TabIndex = 4;
      this.labelName.Text = "Name:";
      // 
      // labelTitle
      // 
      this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelTitle.Location = new System.Drawing.Point(0, 12);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Size = new System.Drawing.Size(592, 32);
      this.labelTitle.TabIndex = 6;
      this.labelTitle.Text = "Abbreviated Profile of Hearing Aid Benefit (APHAB)";
      this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // labelPrinted
      // 
      this.labelPrinted.Location = new System.Drawing.Point(176, 44);
      this.labelPrinted.Name = "labelPrinted";
      this.labelPrinted.Size = new System.Drawing.Size(64, 16);
      this.labelPrinted.TabIndex = 8;
      this.labelPrinted.Text = "Printed:";
      // 
      // labelForm
      // 
      this.labelForm.Location = new System.Drawing.Point(471, 76);
      this.labelForm.Name = "labelForm";
      this.labelForm.Size = new System.Drawing.Size(75, 16);
      this.labelForm.TabIndex = 9;
      this.labelForm.Text = "Form:";
      // 
      // labelExperience
      // 
      this.labelExperience.Location = new System.Drawing.Point(0, 108);
      this.labelExperience.Name = "labelExperience";
      this.labelExperience.Size = new System.Drawing.Size(200, 16);
      this.labelExperience.TabIndex = 10;
      this.labelExperience.Text = "Hearing Aid Experience:";
      // 
      // labelUse
      // 
      this.labelUse.Location = new System.Drawing.Point(0, 124);
      this.labelUse.Name = "labelUse";
      this.labelUse.Size = new System.Drawing.Size(200, 16);
      this.labelUse.TabIndex = 11;
      this.labelUse.Text = "Daily Hearing Aid Use:";
      // 
      // labelBirthOfDate
      // 
      this.labelBirthOfDate.Location = new System.Drawing.Point(0, 92);
      this.labelBirthOfDate.Name = "labelBirthOfDate";
      this.labelBirthOfDate.Size = new System.Drawing.Size(200, 16);
      this.labelBirthOfDate.TabIndex = 12;
      this.labelBirthOfDate.Text = "Date of Birth:";
      // 
      // textName
      // 
      this.textName.Location = new System.Drawing.Point(200, 76);
      this.textName.Name = "textName";
      this.textName.Size = new System.Drawing.Size(265, 16);
      this.textName.TabIndex = 13;
      // 
      // textExperience
      // 
      this.textExperience.Location = new System.Drawing.Point(200, 108);
      this.textExperience.Name = "textExperience";
      this.textExperience.Size = new System.Drawing.Size(380, 16);
      this.textExperience.TabIndex = 15;
      // 
      // textUse
      // 
      this.textUse.Location = new System.Drawing.Point(200, 124);
      this.textUse.Name = "textUse";
      this.textUse.Size = new System.Drawing.Size(380, 16);
      this.textUse.TabIndex = 16;
      // 
      // textBirthOfDate
      // 
      this.textBirthOfDate.Location = new System.Drawing.Point(200, 92);
      this.textBirthOfDate.Name = "textBirthOfDate";
      this.textBirthOfDate.Size = new System.Drawing.Size(380, 16);
      this.textBirthOfDate.TabIndex = 17;
      // 
      // textForm
      // 
      this.textForm.Location = new System.Drawing.Point(550, 76);
      this.textForm.Name = "textForm";
      this.textForm.Size = new System.Drawing.Size(30, 16);
      this.textForm.TabIndex = 18;
      // 
      // textPrinted
      // 
      this.textPrinted.Location = new System.Drawing.Point(240, 44);
      this.textPrinted.Name = "textPrinted";
      this.textPrinted.Size = new System.Drawing.Size(200, 16);
      this.textPrinted.TabIndex = 19;
      // 
      // textCopyright
      // 
      this.textCopyright.Location = new System.Drawing.Point(0, 912);
      this.textCopyright.Name = "textCopyright";
      this.textCopyright.Size = new System.Drawing.Size(592, 16);
      this.textCopyright.TabIndex = 20;
      this.textCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // textNote
      // 
      this.textNote.Location = new System.Drawing.Point(0, 140);
      this.textNote.Name = "textNote";
      this.textNote.Size = new System.Drawing.Size(576, 32);
      this.textNote.TabIndex = 21;
      // 
      // textNormDisclaimer
      // 
      this.textNormDisclaimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.textNormDisclaimer.Location = new System.Drawing.Point(0, 944);
      this.textNormDisclaimer.Name = "textNormDisclaimer";
      this.textNormDisclaimer.Size = new System.Drawing.Size(576, 30);
      this.textNormDisclaimer.TabIndex = 36;
      // 
      // textNorms
      // 
      this.textNorms.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.textNorms.Location = new System.Drawing.Point(0, 928);
      this.textNorms.Name = "textNorms";
      this.textNorms.Size = new System.Drawing.Size(336, 16);
      this.textNorms.TabIndex = 35;
      // 
      // layoutPanel
      // 
      this.layoutPanel.Controls.Add(this.textName);
      this.layoutPanel.Controls.Add(this.textUse);
      this.layoutPanel.Controls.Add(this.textBirthOfDate);
      this.layoutPanel.Controls.Add(this.textForm);
      this.layoutPanel.Controls.Add(this.textPrinted);
      this.layoutPanel.Controls.Add(this.textExperience);
      this.layoutPanel.Controls.Add(this.labelForm);
      this.layoutPanel.Controls.Add(this.zedAided);
      this.layoutPanel.Controls.Add(this.textNorms);
      this.layoutPanel.Controls.Add(this.textCopyright);
      this.layoutPanel.Controls.Add(this.zedBenefit);
      this.layoutPanel.Controls.Add(this.zedResponse);
      this.layoutPanel.Controls.Add(this.textNote);
      this.layoutPanel.Controls.Add(this.zedUnaided);
      this.layoutPanel.Controls.Add(this.labelName);
      this.layoutPanel.Controls.Add(this.labelTitle);
      this.layoutPanel.Controls.Add(this.tableBenefit);
      this.layoutPanel.Controls.Add(this.labelPrinted);
      this.layoutPanel.Controls.Add(this.textNormDisclaimer);
      this.layoutPanel.Controls.Add(this.labelExperience);
      this.layoutPanel.Controls.Add(this.labelUse);
      this.layoutPanel.Controls.Add(this.labelBirthOfDate);
      this.layoutPanel.Location = new System.Drawing.Point(0, 0);
      this.layoutPanel.Name = "layoutPanel";
      this.layoutPanel.Size = new System.Drawing.Size(600, 1000);
      this.layoutPanel.TabIndex = 37;
      // 
      // zedAided
      // 
      this.zedAided.Location = new System.Drawing.Point(0, 688);
      this.zedAided.Name = "zedAided";
      this.zedAided.Size = new System.Drawing.Size(304, 224);
      this.zedAided.TabIndex = 0;
      // 
      // zedBenefit
      // 
      this.zedBenefit.Location = new System.Drawing.Point(296, 272);
      this.zedBenefit.Name = "zedBenefit";
      this.zedBenefit.Size = new System.Drawing.Size(304, 640);
      this.zedBenefit.TabIndex = 1;
      // 
      // zedResponse
      // 
      this.zedResponse.Location = new System.Drawing.Point(0, 272);
      this.zedResponse.Name = "zedResponse";
      this.zedResponse.Size = new System.Drawing.Size(304, 200);
      this.zedResponse.TabIndex = 0;
      // 
      // zedUnaided
      // 
      this.zedUnaided.Location = new System.Drawing.Point(0, 464);
      this.zedUnaided.Name = "zedUnaided";
      this.zedUnaided.Size = new System.Drawing.Size(304, 224);
      this.zedUnaided.TabIndex = 1;
      // 
      // tableBenefit
      // 
      this.tableBenefit.DrawBoxedColoumns = false;
      this.tableBenefit.DrawBoxedFirstColoumn = false;
      this.tableBenefit.DrawBoxedFirstRow = false;
      this.tableBenefit.DrawBoxedRows = false;
      this.tableBenefit.DrawLines = true;
      this.tableBenefit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tableBenefit.Location = new System.Drawing.Point(0, 181);
      this.tableBenefit.Name = "tableBenefit";
      this.tableBenefit.Size = new System.Drawing.Size(576, 85);
      this.tableBenefit.TabIndex = 7;
      // 
      // PrintLayout
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(584, 973);
      this.Controls.Add(this.layoutPanel);
      this.MaximumSize = new System.Drawing.Size(600, 1012);
      this.Name = "PrintLayout";
      this.Text = "PrintLayout";
      this.layoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Only the six caption labels change here. The title keeps its designer text, and the value
    /// labels stay empty for the caller to fill.
    /// </summary>
    private void InitializeText() {
      labelName.Text=GetString("strName", cultureInfo);
      labelPrinted.Text=GetString("strPrinted", cultureInfo);
      labelExperience.Text=GetString("strHearingAidExperience", cultureInfo);
      labelUse.Text=GetString("strDailyHearingAidUse", cultureInfo);
      labelBirthOfDate.Text=GetString("strDateOfBirth", cultureInfo);
      labelForm.Text=GetString("strForm", cultureInfo);
    }

    /// <summary>
    /// Builds a new array on every call in a fixed order, so index 0 is textPrinted and index 9 is
    /// textNormDisclaimer. Reordering the entries shifts every index.
    /// </summary>
    public Label[] Header {
      get {
        Label[] ret = {
                            textPrinted,
                            textName,
                            textBirthOfDate,
                            textExperience,
                            textUse,
                            textForm,
                            textCopyright,
                            textNote,
                            textNorms,
                            textNormDisclaimer};
        return ret;
      }
    }

    /// <summary>
    /// The order is fixed at response, unaided, aided, benefit, which differs from the order of the
    /// field declarations.
    /// </summary>
    public ZedGraph.ZedGraphControl [] Graphs {
      get {
        ZedGraph.ZedGraphControl [] ret = { 
                                            zedResponse,
                                            zedUnaided,
                                            zedAided,
                                            zedBenefit  
                                            };
        return ret;
      }
    }

    /// <summary>
    /// Holds just one element, the benefit table.
    /// </summary>
    public Table.Table [] Tables {
      get {
        Table.Table [] ret = {tableBenefit};
        return ret;
      }
    }

    /// <summary>
    /// Exposes the 600 by 1000 panel that holds every control at an absolute position, so it can be
    /// drawn as one page.
    /// </summary>
    public Control LayoutPanel {
      get {
        return layoutPanel;
      }
    }
  }
}
