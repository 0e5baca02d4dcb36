/*
 * Printing contract: set up from a layout control, print within given Graphics bounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QMGui
{
	public interface IPrintEngine
	{
		void Initialize(Control layoutControl);

		void Print(ref Graphics g, int left, int top, int right, int bottom);
	}
}
