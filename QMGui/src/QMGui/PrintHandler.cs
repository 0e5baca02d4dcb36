using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using log4net;

namespace QMGui
{
	/// <summary>
	/// Base of the questionnaires' print handlers: fills a print layout from the record and has the
	/// print engine draw it into the area bounds.
	/// </summary>
	public abstract class PrintHandler : IQuestionnairePrintAddIn
	{
		protected static readonly ILog log = LogManager.GetLogger(typeof(PrintHandler));

		protected int left, top, right, bottom;
		protected SortedList dictionary;
		protected string xmlDataToPrint;

		public abstract void Print(PrintPageEventArgs ev);

		public void AreaBounds(int left, int top, int right, int bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		public void SetDictionary(SortedList dictionary)
		{
			this.dictionary = dictionary;
		}

		public string Xml
		{
			get { return xmlDataToPrint; }
			set { xmlDataToPrint = value; }
		}

		public IPrintEngine PrintEngine { get; set; }

		public QMGuiPatient Patient { get; set; }

		/// <summary>
		/// Fits the layout to the print area.
		/// </summary>
		protected void ScaleForm(Control layout)
		{
			float factor = System.Math.Min((right - left) / (float)layout.Width, (bottom - top) / (float)layout.Height);
			layout.Scale(new SizeF(factor, factor));
			ScaleFonts(layout, factor);
		}

		/// <summary>
		/// Children first, so a child that inherits its parent's font is scaled from the unscaled one.
		/// </summary>
		private void ScaleFonts(Control control, float factor)
		{
			foreach (Control child in control.Controls)
			{
				ScaleFonts(child, factor);
			}
			control.Font = new Font(control.Font.FontFamily, control.Font.Size * factor, control.Font.Style, control.Font.Unit);
		}

		/// <summary>
		/// Fills the layout's controls from the translated texts, the record and the patient.
		/// </summary>
		protected void ParseControl(Control control)
		{
			foreach (Control child in control.Controls)
			{
				if (child is CheckBoxWithTag && child.Tag is string)
				{
					((CheckBoxWithTag)child).Checked = SelectPublicXml(((string)child.Tag).Split('~')[1]) != null;
				}
				else
				{
					child.Text = ParseText(child.Text);
				}
				ParseControl(child);
			}
		}

		/// <summary>
		/// Replaces a token of the form source~key[~attribute]; any other text stays as it is.
		/// </summary>
		private string ParseText(string text)
		{
			string[] token = text.Split('~');
			switch (token[0])
			{
				case "replace":
					return (string)dictionary[token[1]];
				case "publicXml":
					XmlElement element = SelectPublicXml(token[1]) as XmlElement;
					return element == null ? "" : element.GetAttribute(token[2]);
				case "moduleServer":
					return Patient == null ? "" : Patient.FirstName + " " + Patient.LastName;
				default:
					return text;
			}
		}

		private XmlNode SelectPublicXml(string xpath)
		{
			if (string.IsNullOrEmpty(xmlDataToPrint))
			{
				return null;
			}
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(xmlDataToPrint);
			return xmlDoc.SelectSingleNode(xpath);
		}
	}
}
