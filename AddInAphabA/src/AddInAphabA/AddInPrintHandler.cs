using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using QMGui;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Text;
namespace AddInAphabA
{
    public class AddInPrintHandler : PrintHandler
    {
        private const string typeTextBox = "TextBox";
        private const string typeLabel = "Label";
        #region private fields declaration
        private Graphics paper;
        private PrintLayout form;

        private int localeId;
        #endregion


        #region Constructor
        public AddInPrintHandler(int LocaleId)
        {
            if (log.IsDebugEnabled) log.DebugFormat("AddInPrintHandler.AddInPrintHandler: ");
            this.form = new PrintLayout(LocaleId);
            this.localeId = LocaleId;
        }
        #endregion

        public PrintLayout PrintLayout
        {
            get { return form; }
        }


        #region Overwritten methods

        public override void Print(PrintPageEventArgs ev)
        {
            // Kept in a field because PrintEngine.Print takes the graphics by ref.
            this.paper = ev.Graphics;
            PrintPage(this.form.LayoutPanel);
            // A fresh layout replaces the printed one, so a later page starts from an unscaled,
            // unmodified form and the earlier scaling and text changes are not applied twice.
            this.form = new PrintLayout(this.localeId);
        }

        private void PrintPage(Control layoutPanel)
        {
            // Scaling, parsing and note repair all happen before PrintEngine.Initialize reads the
            // panel, so the engine sees the final texts.
            ScaleForm(layoutPanel);
            ParseControl(layoutPanel);
            RestoreLineBreaksInNotes(layoutPanel);
            PrintEngine.Initialize(layoutPanel);
            PrintEngine.Print(ref paper, this.left, this.top, this.right, this.bottom);


        }
        #endregion


        /// <summary> 
        /// /returns sorted list that contain all translated texts  
        /// /throws no exceptions
        /// </summary>
        public System.Collections.SortedList TranslatedTexts
        {
            get { return this.dictionary; }
        }

        /// <summary>
        /// The system sometimes cannot find the carriage returns, this method manually converts them into actual carriage return
        /// Restores line breaks in the Note. It's easier to place them in the text, but the line breaks do not survive 
        /// the packaging (serialized and deserialized)
        /// </summary>

        private void RestoreLineBreaksInNotes(Control container)
        {
            // Walks the control tree depth-first and rewrites the encoded line breaks in labels
            // named "textNote".
            int childCount = container.Controls.Count;
            if (childCount == 0)
                return;
            int cntCorrected = 0;
            for (int i = 0; i < childCount; i++)
            {
                Control ctrl = container.Controls[i];
                // Matches on the type name text, so any type whose name contains "Label" passes
                // this test.
                if (ctrl.GetType().ToString().IndexOf(typeLabel) >= 0)
                {
                    Label lb = (System.Windows.Forms.Label)ctrl;
                    if (lb.Name == "textNote")
                    {
                        // The order of replacement does not matter here, since each pattern maps
                        // to one character. For example "a&#xD;&#xA;b" becomes "a\r\nb".
                        lb.Text = lb.Text.Replace("&#xD;", "\r");
                        lb.Text = lb.Text.Replace("&#xA;", "\n");
                        cntCorrected++;
                    }
                    // The counter is local to each call, so it stops only the scan of the current
                    // container after its first note. Notes in sibling containers are still
                    // reached through their own recursive calls.
                    if (cntCorrected == 1)
                        break;
                }
                // Descends into every child, including labels, so notes nested at any depth are
                // reached.
                RestoreLineBreaksInNotes(ctrl);
            }
        }


    }
}
