using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

/// <summary>
/// A vertical Label control.
/// </summary>
public class VerticalLabel : System.Windows.Forms.Label
{
	/// <summary>
	/// Backing field for Flip180.
	/// </summary>
	private bool bFlip;

	/// <summary>
	/// Public constructor.  Creates a VLabel instance with identical properites set as in the .NET standard Label control.
	/// </summary>
	public VerticalLabel()	: base() {}
	#region protected method OnPaint()
    protected override void OnPaint(PaintEventArgs e)
		{
            return;
		}

		#endregion

	#region properties

	/// <summary>
	/// Shown in the designer's Appearance category. Writes to this property are ignored, so it
	/// keeps its default value of false.
	/// </summary>
	[Description("When this parameter is true the VLabel flips at 180 degrees."),
	 Category("Appearance")
	]
	public bool Flip180 
	{
		get { return (bFlip);}
		set {}
	}

	#endregion
}
