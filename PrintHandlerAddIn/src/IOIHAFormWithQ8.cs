using System.Drawing;
using System.Windows.Forms;
using QMGui;

namespace PrintHandlerAddIn
{
	/// <summary>
	/// The IOIHAForm layout plus question 8, printed for locale 1033. Question 8 goes below
	/// question 7 in the same form (a headline band and a row of five answer cells), and the notes
	/// move down by its height. It is never part of the score.
	/// </summary>
	public class IOIHAFormWithQ8 : IOIHAForm
	{
		private const int q8Height = 105;

		public IOIHAFormWithQ8()
		{
			LayoutPanel.Controls["panelNotesHeadline"].Top += q8Height;
			LayoutPanel.Controls["panelNotes"].Top += q8Height;
			LayoutPanel.Height += q8Height;

			Label labelHeadline8 = new Label();
			labelHeadline8.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular);
			labelHeadline8.Bounds = new Rectangle(0, 803, 650, 44);
			labelHeadline8.Text = "replace~TextString48";
			LayoutPanel.Controls.Add(labelHeadline8);

			Panel panelContents8 = new Panel();
			panelContents8.Bounds = new Rectangle(0, 850, 653, 55);
			LayoutPanel.Controls.Add(panelContents8);
			string letters = "ABCDE";
			for (int i = 0; i < letters.Length; i++)
			{
				Panel panel = new Panel();
				panel.Bounds = new Rectangle(10 + 120 * i, 0, 118, 54);
				Label label = new Label();
				label.Font = new Font("Trebuchet MS", 7.75F, FontStyle.Regular);
				label.Bounds = new Rectangle(0, 0, 118, 42);
				label.Text = "replace~TextString" + (49 + i);
				label.TextAlign = ContentAlignment.TopCenter;
				CheckBoxWithTag checkBox = new CheckBoxWithTag();
				checkBox.Name = "checkBox8" + letters[i];
				checkBox.Font = new Font("Trebuchet MS", 7.0F);
				checkBox.Bounds = new Rectangle(55, 40, 10, 23);
				checkBox.Tag = @"publicXml~/Questionnaire/UserInput/Questions/Question[@Id='Q8']/Answers/Answer[@Id='Q8.A1." + letters[i] + "']~Value";
				panel.Controls.Add(label);
				panel.Controls.Add(checkBox);
				panelContents8.Controls.Add(panel);
			}
		}
	}
}
