using System;
using System.Drawing;
using System.Drawing.Drawing2D;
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
			float scale = Math.Min((right - left) / (float)layout.Width, (bottom - top) / (float)layout.Height);
			GraphicsState state = g.Save();
			GraphicsUnit unit = g.PageUnit;
			// The bounds are in hundredths of an inch. Mono's printer graphics draw text in points
			// whatever the page unit, so the layout is drawn in points.
			g.PageUnit = GraphicsUnit.Point;
			g.TranslateTransform(left * .72f, top * .72f);
			g.ScaleTransform(scale * .72f, scale * .72f);
			DrawControl(g, layout);
			g.Restore(state);
			g.PageUnit = unit;
		}

		/// <summary>
		/// Draws the control in its own coordinates, then its children back to front (the first in
		/// Controls lies on top).
		/// </summary>
		private void DrawControl(Graphics g, Control control)
		{
			Rectangle bounds = new Rectangle(0, 0, control.Width - 1, control.Height - 1);
			Brush brush = new SolidBrush(control.ForeColor);
			if (control is CheckBox)
			{
				int size = Math.Min(13, Math.Min(control.Width, control.Height) - 1);
				g.DrawRectangle(Pens.Black, 0, 0, size, size);
				if (((CheckBox)control).Checked)
				{
					g.DrawLines(new Pen(Color.Black, size / 6f), new PointF[] { new PointF(size * .2f, size * .5f), new PointF(size * .45f, size * .75f), new PointF(size * .8f, size * .2f) });
				}
				g.DrawString(control.Text, control.Font, brush, size + 2, 0);
			}
			else if (control is Label || control is TextBox)
			{
				StringFormat format = new StringFormat();
				if (control is Label)
				{
					// ContentAlignment: one bit per cell, rows of three bits spaced four apart.
					int align = (int)((Label)control).TextAlign;
					format.Alignment = (align & 0x111) != 0 ? StringAlignment.Near : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
					format.LineAlignment = align < 0x10 ? StringAlignment.Near : align < 0x100 ? StringAlignment.Center : StringAlignment.Far;
				}
				else if (((TextBox)control).BorderStyle != BorderStyle.None)
				{
					g.DrawRectangle(Pens.Black, bounds);
				}
				g.DrawString(control.Text, control.Font, brush, new RectangleF(1, 1, control.Width - 2, control.Height - 2), format);
			}
			else if (control is PictureBox)
			{
				if (((PictureBox)control).Image != null)
				{
					g.DrawImage(((PictureBox)control).Image, 0, 0, control.Width, control.Height);
				}
			}
			else if (control is Panel)
			{
				if (((Panel)control).BorderStyle != BorderStyle.None)
				{
					g.DrawRectangle(Pens.Black, bounds);
				}
				g.IntersectClip(new Rectangle(0, 0, control.Width, control.Height));
				for (int i = control.Controls.Count - 1; i >= 0; i--)
				{
					Control child = control.Controls[i];
					GraphicsState state = g.Save();
					g.TranslateTransform(child.Left, child.Top);
					DrawControl(g, child);
					g.Restore(state);
				}
			}
			else
			{
				// Graphs, tables and any other control draw themselves.
				Bitmap bitmap = new Bitmap(control.Width, control.Height);
				control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
				g.DrawImage(bitmap, 0, 0, control.Width, control.Height);
			}
		}
	}
}
