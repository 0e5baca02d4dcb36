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
			// The text reads from top to bottom; Flip180 turns it to read from bottom to top.
			e.Graphics.TranslateTransform(bFlip ? 0 : Width, bFlip ? Height : 0);
			e.Graphics.RotateTransform(bFlip ? 270 : 90);
			e.Graphics.DrawString(Text, Font, new System.Drawing.SolidBrush(ForeColor), new System.Drawing.RectangleF(0, 0, Height, Width));
		}

		#endregion

	#region properties

	/// <summary>
	/// Shown in the designer's Appearance category; false by default.
	/// </summary>
	[Description("When this parameter is true the VLabel flips at 180 degrees."),
	 Category("Appearance")
	]
	public bool Flip180 
	{
		get { return (bFlip);}
		set { bFlip = value; }
	}

	#endregion
}
