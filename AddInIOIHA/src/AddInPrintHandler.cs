/*
 * Prints one result page. Print builds a fresh PrintLayout from the patient name and from the
 * dates and graph bitmap held in this handler's properties. It then hands that layout's panel to
 * the inherited print engine. Those properties have to be set before Print runs, or the page shows
 * empty date fields and no graph.
 */
using System.Collections.Generic;
using log4net;
using System.Drawing.Printing;
using QMGui;
using System.Windows.Forms;
using QuestionnaireComponents;
using System.Collections;
using System.Resources;
using System.Drawing;
 
 
namespace AddInIOIHA
{
    public class AddInPrintHandler : PrintHandler
    {
        private System.Drawing.Graphics paper;
        private PrintLayout form;
        private int localeId;

        public AddInPrintHandler(int LocaleId)
        {
            
            if (log.IsDebugEnabled) log.DebugFormat("AddInPrintHandler.AddInPrintHandler: ");
            
            form = new PrintLayout(LocaleId, GetNameFromModuleServer(), this.DateOfHAFitting, this.DateOfOutcomeMeasure, this.GraphBitmap);
            localeId = LocaleId;
        }

        public System.Drawing.Bitmap GraphBitmap { get; set; }
        public string DateOfHAFitting { get; set; }
        public string DateOfOutcomeMeasure { get; set; }

        public PrintLayout PrintLayout
        {
            get { return form; }
        }
        public override void Print(System.Drawing.Printing.PrintPageEventArgs ev)
        {
            this.paper = ev.Graphics;
            // A new layout is built on every call, so it picks up the current patient name, dates
            // and bitmap. The output is always a single page.
            PrintLayout form = new PrintLayout(localeId, GetNameFromModuleServer(), this.DateOfHAFitting, this.DateOfOutcomeMeasure, this.GraphBitmap);
            Control layoutPanel = form.LayoutPanel;
            ev.HasMorePages = false;
            this.PrintPage(layoutPanel);
        }
        /// <summary>
        /// Joins the first and last names with a space. A first name alone gives that name plus a
        /// trailing space, and no patient gives an empty string.
        /// </summary>
        private string GetNameFromModuleServer()
        {
           
            string name = "";
            if (this.Patient != null)
            {
                if (this.Patient.FirstName != null)
                {
                    name = this.Patient.FirstName + " ";
                }
                if (this.Patient.LastName != null)
                {
                    name += this.Patient.LastName;
                }
            }
            return name;
        }

        /// <summary>
        /// The panel is scaled and parsed before the engine is initialized with it. It is then
        /// printed into the left, top, right and bottom bounds held by the base class.
        /// </summary>
        private void PrintPage(Control layoutPanel)
        {
           
            this.ScaleForm(layoutPanel);
            this.ParseControl(layoutPanel);
            this.PrintEngine.Initialize(layoutPanel);
            this.PrintEngine.Print(ref this.paper, this.left, this.top, this.right, this.bottom);
        }

        /// <summary>
        /// Exposes the dictionary stored through the base class's SetDictionary.
        /// </summary>
        public System.Collections.SortedList TranslatedTexts
        {
            get
            {
                return this.dictionary;
            }
        }
    }
}
