using System.Drawing;
using System.Windows.Forms;

namespace QMGui
{
	/// <summary>
	/// Draws a filled print layout into the area of a page.
	/// </summary>
	public class PrintEngine : IPrintEngine
	{
		private Control layout;

		public void Initialize(Control layoutControl)
		{
			layout = layoutControl;
		}

		public void Print(ref Graphics g, int left, int top, int right, int bottom)
		{
		}
	}
}
