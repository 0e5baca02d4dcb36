using System.Windows.Forms;

namespace QMGui
{
	/// <summary>
	/// A check box of a print layout whose Tag names the answer that ticks it.
	/// </summary>
	public class CheckBoxWithTag : CheckBox
	{
	}
}
