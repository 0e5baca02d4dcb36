/*
 * Prints an IOIHA questionnaire page. Print picks a form layout by locale, and PrintPage loads the
 * answer XML, may compute a total score, then prepares the layout's controls and hands them to
 * PrintEngine. The score adds up rows Q1 to Q7, mapping choices A to E to 1 to 5, and any
 * unanswered row leaves it empty. InsertScoreValue and RemoveLineBreakInHeader walk the control
 * tree recursively. xmlDoc and scoreValue are reset and filled on each print before the controls
 * are touched.
 */
using QMGui;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using log4net;
using System.Xml;
using QuestionnaireComponents;

namespace PrintHandlerAddIn
{
    public class IOIHAPrintHandler : PrintHandler
    {
        private Graphics paper;
        private int localeID;
        private XmlDocument xmlDoc;
        private const string typeTextBox = "TextBox";
        private const string typeLabel = "Label";
        private string scoreValue = "";

        public IOIHAPrintHandler(int localeID)
        {
            this.localeID = localeID;
        }

        public override void Print(PrintPageEventArgs ev)
        {
            paper = ev.Graphics;
            Control layoutPanel;

            // Locale 1033 gets the form with Q8; every other locale gets the form without it.
            if (this.localeID == 1033)
            {
                IOIHAFormWithQ8 form = new IOIHAFormWithQ8();
                layoutPanel = form.LayoutPanel;
            }
            else
            {
                IOIHAForm form = new IOIHAForm();
                layoutPanel = form.LayoutPanel;
            }

            PrintPage(layoutPanel);
        }

        private void SetScoreValue()
        {
            if (QuestionnaireConfigurationData.Instance.PrintIncludeIOIHAScore == true)
            {
                CalculateScore();
            }
        }

        /// <summary>
        /// Choices are checked from A to E and the first one present wins, so a row holding both B
        /// and D scores 2; 0 means no choice was found.
        /// </summary>
        private int RowScore(int rowNumber)
        {
            if (IsFilledIn("Q" + rowNumber + ".A1.A")) return 1;
            if (IsFilledIn("Q" + rowNumber + ".A1.B")) return 2;
            if (IsFilledIn("Q" + rowNumber + ".A1.C")) return 3;
            if (IsFilledIn("Q" + rowNumber + ".A1.D")) return 4;
            if (IsFilledIn("Q" + rowNumber + ".A1.E")) return 5;
            return 0;
        }

        private bool IsFilledIn(string answer)
        {
            // Matches an element anywhere in the document whose Id attribute equals the answer id,
            // such as Q3.A1.C.
            string scorexpath = "//*[@Id='" + answer + "']";

            if (xmlDoc.SelectNodes(scorexpath).Count > 0) return true;
            return false;
        }

        private void CalculateScore()
        {
            int total = 0;
            // Rows 1 to 7 are scored; all rows answered C gives 7 × 3 = 21. An unanswered row
            // returns early, so scoreValue keeps the empty string PrintPage set.
            for (int i = 1; i < 8; i++)
            {
                int rowValue = RowScore(i);
                if (rowValue == 0) return;

                total = total + rowValue;
            }

            scoreValue = Convert.ToString(total);
        }

        private void InsertScoreValue(Control mainControl)
        {
            int controlsCount = mainControl.Controls.Count;

            if (controlsCount == 0)
            {
                return;
            }

            for (int i = 0; i < controlsCount; i++)
            {
                Control control = mainControl.Controls[i];
                // Type is matched by substring of the full type name, so any type whose name
                // contains TextBox enters this branch.
                if (control.GetType().ToString().IndexOf(typeTextBox) >= 0)
                {
                    TextBox textBox = (TextBox)control;
                    if (textBox.Name == "textBoxScore")
                    {
                        textBox.Text = scoreValue;
                        // This return ends only the current level's loop; enclosing calls keep
                        // scanning their remaining children.
                        return;
                    }
                    InsertScoreValue(textBox);
                }
                else
                {
                    InsertScoreValue(control);
                }
            }
        }

        private void PrintPage(Control layoutPanel)
        {
            try
            {
                // Score failures are logged and swallowed so the form still prints, only without a
                // total. Each print works out its own score, so an earlier total is never printed.
                try
                {
                    scoreValue = "";
                    if (!string.IsNullOrEmpty(this.xmlDataToPrint))
                    {
                        xmlDoc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external DTDs or entities.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(this.xmlDataToPrint);
                        SetScoreValue();
                    }
                }
                catch (Exception ex)
                {
                    log.Error("IOIHAPrintHandler.PrintPage: Problem with Calculate Score. - Print automatically continues.", ex);
                }

                // The score must already be computed here, since InsertScoreValue copies
                // scoreValue into the layout after the other preparation steps.
                ScaleForm(layoutPanel);
                ParseControl(layoutPanel);
                RemoveLineBreakInHeader(layoutPanel);
                InsertScoreValue(layoutPanel);

                PrintEngine.Initialize(layoutPanel);
                PrintEngine.Print(ref this.paper, this.left, this.top, this.right, this.bottom);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("IOIHAPrintHandler.PrintPage: Exception {0}", ex.ToString());
                // Rethrown after logging so the caller still sees the print failure.
                throw;
            }
        }

        /// <summary>
        /// Shrinks text until its measured width fits: each pass cuts the length in proportion to
        /// the overshoot and remeasures. Example: 100 characters measuring 400 px with a 200 px
        /// limit gives 0.5, so 50 characters are kept and measured again. Measuring uses the
        /// Graphics of a temporary Label, both disposed at the end.
        /// </summary>
        public string Trim(string text, Font font, int maxSizeInPixels)
        {
            string retVal = text;
            
            Label lbl = new Label();
            Graphics graphics = lbl.CreateGraphics();
            int size = Convert.ToInt32(graphics.MeasureString(retVal, font).Width);
            double percentage = Convert.ToDouble(maxSizeInPixels) / Convert.ToDouble(size);
            while (percentage < 1)
            {
                // Math.Min forces at least one character off per pass when rounding would keep the
                // length unchanged, so the loop always makes progress.
                int newLength = Math.Min(retVal.Length - 1, Convert.ToInt32(retVal.Length * percentage));
                retVal = retVal.Substring(0, newLength);
                size = Convert.ToInt32(graphics.MeasureString(retVal, font).Width);
                percentage = Convert.ToDouble(maxSizeInPixels) / Convert.ToDouble(size);
            }
            graphics.Dispose();
            lbl.Dispose();

            return retVal;
        }

        private void RemoveLineBreakInHeader(Control mainControl)
        {
            int controlsCount = mainControl.Controls.Count;

            if (controlsCount == 0)
                return;

            int count = 0;
            for (int i = 0; i < controlsCount; i++)
            {
                Control control = mainControl.Controls[i];
                if (control.GetType().ToString().IndexOf(typeLabel) >= 0)
                {
                    Label header = (Label)control;
                    if (header.Name == "labelHeader")
                    {
                        // Carriage returns and line feeds are stripped so the header prints on one
                        // line.
                        header.Text = header.Text.Replace("\r", "");
                        header.Text = header.Text.Replace("\n", "");
                        count++;
                    }
                    // count is local to each call, so this returns only after labelHeader was
                    // cleaned among this level's children; other labels are searched recursively.
                    if (count == 1)
                        return;

                    RemoveLineBreakInHeader(header);
                }
                else
                {
                    RemoveLineBreakInHeader(control);
                }
            }
        }
    }
}
