namespace AddInIOIHA
{
    using log4net;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Globalization;
    using System.Resources;
    using System.Reflection;

    public class PrintLayout : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Resources.ResourceManager resourceManager;
        private System.Windows.Forms.Label label1;
        private CultureInfo cultureInfo;
        private Label labelName;
        private Label textName;
        private Label textDateOfOutcomeMeasure;
        private Label labelDateOfOutcomeMeasure;
        private Label textDateOfHAFitting;
        private Label labelDateOfHAFitting;
        private PictureBox pictureBoxGraph;
        private Label labelTitle;
        private Panel layoutPanel;
        private static readonly ILog log = LogManager.GetLogger(typeof(PrintLayout));

        public PrintLayout(int localeId, String name, String dateOfHAFitting, String dateOfOutcomeMeasure, Bitmap graphBitmap)
        {
            
            if (log.IsDebugEnabled) log.DebugFormat("PrintLayout.PrintLayout: ");

            if (localeId == 0)
            {
                cultureInfo = new CultureInfo(1033, true);
            }
            else if (localeId == 2070)
            {
                cultureInfo = new CultureInfo(1046, true);
            }
            else
            {
                cultureInfo = new CultureInfo(localeId, true);
            }
            resourceManager = new ResourceManager("AddInIOIHA.StringTable", this.GetType().Assembly);
            InitializeComponent();
            if (cultureInfo.LCID != 1033)
            {
                this.InitializeText();
            }
            this.textName.Text = name;
            this.textDateOfHAFitting.Text = dateOfHAFitting;
            this.textDateOfOutcomeMeasure.Text = dateOfOutcomeMeasure;
            this.pictureBoxGraph.Image = graphBitmap;
        }

       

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

        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.textDateOfOutcomeMeasure = new System.Windows.Forms.Label();
            this.labelDateOfOutcomeMeasure = new System.Windows.Forms.Label();
            this.textDateOfHAFitting = new System.Windows.Forms.Label();
            this.labelDateOfHAFitting = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.layoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.Controls.Add(this.labelTitle);
            this.layoutPanel.Controls.Add(this.pictureBoxGraph);
            this.layoutPanel.Controls.Add(this.textDateOfOutcomeMeasure);
            this.layoutPanel.Controls.Add(this.labelDateOfOutcomeMeasure);
            this.layoutPanel.Controls.Add(this.textDateOfHAFitting);
            this.layoutPanel.Controls.Add(this.labelDateOfHAFitting);
            this.layoutPanel.Controls.Add(this.textName);
            this.layoutPanel.Controls.Add(this.labelName);
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Size = new System.Drawing.Size(600, 550);
            this.layoutPanel.TabIndex = 37;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(11, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(561, 42);
            this.labelTitle.TabIndex = 23;
            this.labelTitle.Text = "INTERNATIONAL OUTCOME INVENTORY – HEARING AIDS (IOI-HA)";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.Location = new System.Drawing.Point(11, 143);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new System.Drawing.Size(561, 393);
            this.pictureBoxGraph.TabIndex = 22;
            this.pictureBoxGraph.TabStop = false;
            // 
            // textDateOfOutcomeMeasure
            // 
            this.textDateOfOutcomeMeasure.Location = new System.Drawing.Point(243, 111);
            this.textDateOfOutcomeMeasure.Name = "textDateOfOutcomeMeasure";
            this.textDateOfOutcomeMeasure.Size = new System.Drawing.Size(258, 16);
            this.textDateOfOutcomeMeasure.TabIndex = 21;
            // 
            // labelDateOfOutcomeMeasure
            // 
            this.labelDateOfOutcomeMeasure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateOfOutcomeMeasure.Location = new System.Drawing.Point(74, 111);
            this.labelDateOfOutcomeMeasure.Name = "labelDateOfOutcomeMeasure";
            this.labelDateOfOutcomeMeasure.Size = new System.Drawing.Size(163, 16);
            this.labelDateOfOutcomeMeasure.TabIndex = 20;
            this.labelDateOfOutcomeMeasure.Text = "Date of outcome measure:";
            // 
            // textDateOfHAFitting
            // 
            this.textDateOfHAFitting.Location = new System.Drawing.Point(243, 80);
            this.textDateOfHAFitting.Name = "textDateOfHAFitting";
            this.textDateOfHAFitting.Size = new System.Drawing.Size(258, 16);
            this.textDateOfHAFitting.TabIndex = 19;
            // 
            // labelDateOfHAFitting
            // 
            this.labelDateOfHAFitting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateOfHAFitting.Location = new System.Drawing.Point(74, 80);
            this.labelDateOfHAFitting.Name = "labelDateOfHAFitting";
            this.labelDateOfHAFitting.Size = new System.Drawing.Size(163, 16);
            this.labelDateOfHAFitting.TabIndex = 18;
            this.labelDateOfHAFitting.Text = "Date of HA fitting:";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(243, 51);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(258, 16);
            this.textName.TabIndex = 13;
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(74, 51);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(163, 16);
            this.labelName.TabIndex = 4;
            this.labelName.Text = "Name:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(84, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hello World - IOIHA Print";
            // 
            // PrintLayout
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(584, 910);
            this.Controls.Add(this.layoutPanel);
            this.MaximumSize = new System.Drawing.Size(600, 1012);
            this.Name = "PrintLayout";
            this.Text = "PrintLayout";
            this.layoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.ResumeLayout(false);

        }
        private void InitializeText()
        {
            this.labelTitle.Text = resourceManager.GetString("labelTitle.Text", cultureInfo);
            this.labelName.Text = resourceManager.GetString("labelName.Text", cultureInfo);
            this.labelDateOfHAFitting.Text = resourceManager.GetString("labelDateOfHAFitting.Text", cultureInfo);
            this.labelDateOfOutcomeMeasure.Text = resourceManager.GetString("labelDateOfOutcomeMeasure.Text", cultureInfo);
        }

        public Control LayoutPanel
        {
            get
            {
                return layoutPanel;
            }
        }
    }
}
