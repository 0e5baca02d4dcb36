using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace Table {
    public class Table : System.Windows.Forms.UserControl {
        private System.ComponentModel.Container components;
        public enum Alignment {Center=0, Left=1};

        private ArrayList coloumns; // arraylist of strings[]
        private ArrayList rowColors; // arraylist colors;
        private ArrayList widths; // arraylist of float
        private ArrayList alignments; // arraylist of Alignment

        private bool drawLines = true;
        private bool drawBoxedFirstRow = false;
        private bool drawBoxedFirstColoumn = false;
        private bool drawBoxedColoumns = false;
        private bool drawBoxedRows = false;

        private int horizontalSpace = 0;

        public Table() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            coloumns = new ArrayList();
            rowColors = new ArrayList();
            widths = new ArrayList();
            alignments = new ArrayList();

            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Table_Paint);
        }


        public void HorizontalSpace(int space) {
            horizontalSpace = space;
        }

        /// <summary>
        /// size is a share of the control width, not pixels. strings holds the header first, then
        /// the cells, and the first null ends the column.
        /// </summary>
        public void AddColoumn(float size, String[] strings, Table.Alignment alignment) {
            coloumns.Add(strings);
            widths.Add((size));
            alignments.Add(alignment);
        }

        public void AddRowColor(Color color) {
            rowColors.Add(color);
        }
        

        /// <summary>
        /// Clears all four lists together. Columns, widths and alignments are read by the same
        /// index c, so they must stay the same length.
        /// </summary>
        public void Clear() {
            coloumns.Clear();
            rowColors.Clear();
            widths.Clear();
            alignments.Clear();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        
        /// <summary>
        /// Draws a multiline String that doesn't fit in one line. when does't fit it cuts the string and draws on the next line
        /// </summary>
        public float DrawMultilineLabel(Graphics g, RectangleF rect, String drawText, SolidBrush drawBrush, float h, Alignment alignment){
            SizeF size;
            Font font = this.Font;

            size = g.MeasureString(drawText, font);
            // The 2-pixel margin must match the loop test below and the centring offset, or
            // centred text shifts against the measured width.
            // A text with no space can't be cut and is drawn on one line even when it doesn't fit.
            if (size.Width > rect.Width - 2 && drawText.IndexOf(' ') >= 0) { // it doesn't fit, recursive call
                String str1 = drawText;
                String str2 = drawText;
                while (size.Width > rect.Width - 2 && str1.IndexOf(' ') >= 0) {
                    // Cuts the last word, re-measures, and keeps the remainder in str2; str2 skips
                    // the one space at the cut. A first word that is still too wide goes on its
                    // own line.
                    str1 = str1.Substring(0, str1.LastIndexOf(' '));
                    size = g.MeasureString(str1, font);
                    str2 = drawText.Substring(str1.Length+1);
                };
                // The returned h is threaded into the second call so the remaining text starts on
                // the line after the first part.
                h = DrawMultilineLabel(g, rect, str1, drawBrush, h, alignment);
                return DrawMultilineLabel(g, rect, str2, drawBrush, h, alignment);
            }

            // h is advanced by one font height before drawing, so the first line lands one line
            // below the h passed in, and the returned h is the baseline of the last line drawn.
            g.DrawString(drawText, font, drawBrush, rect.X + (alignment == Alignment.Left ? 0 : (rect.Width - 2 - size.Width)/2), h += this.Font.GetHeight());
            return h;
        }

        public void Draw(System.Drawing.Graphics g) {
            Draw(g, false);
        }

        /// <summary>
        /// Draws the table in a Graphics object
        /// </summary>
        public void Draw(System.Drawing.Graphics g, bool adjustSize) {

            // Row height is one font line plus 4 pixels. The taller value worked out below is only
            // used to size the control and is reset before drawing.
            float height = this.Font.GetHeight()+4;

            // calculate height to work out the height of the box
            foreach (string[] s in coloumns) {
                // Single-entry columns never raise the height, and a null entry ends a column as
                // it does in every pass below.
                if (s.Length > 1) {
                    int k = 0;
                    float totalHeight = 0;
                    while (k < s.Length && s[k] != null) {
                        totalHeight += this.Font.GetHeight() + 4;
                        k++;
                    }
                    if (totalHeight > height) {
                        height = totalHeight;
                    }
                }
            }

            if (adjustSize) {
                // Each column gets a fixed 100 pixels, whatever its width share.
                this.Size = new Size(coloumns.Count * 100, (int)(height+2));
            }
            # region GDI drawing
            Pen p = new Pen(ForeColor);

            height = this.Font.GetHeight() + 4;

            float x = 0;
            float y = 0;
            int i = 0;
            int c = 0;
            float width;
            Alignment alignment;
            // scale is pixels per unit of width share, so the columns together fill the control.
            float scale = 0;
            foreach (float w in widths) scale += w;
            scale = this.Width / scale;
            foreach (string[] s in coloumns)
            {
                i = 0;
                width = ((float)widths[c]);
                alignment = ((Alignment)(alignments[c]));
                foreach (String drawString in s) {
                    if (drawString == null) break;
                    if (drawLines && (drawBoxedColoumns || ((drawBoxedFirstRow) && i == 0) || (drawBoxedFirstColoumn && c == 0)))
                        using (SolidBrush fill = new SolidBrush(BackColor))
                            g.FillRectangle(fill, x, height * i, scale * width, height);

                    i++;
                }
                x += ((float)widths[c]) * scale + horizontalSpace;
                c++;
            }

            if (drawLines) {
                // Vertical lines run down the rows of each column, on both sides of its spacing.
                y = 0;
                x = 0;
                c = 0;

                foreach (string[] s in coloumns) {
                    y = height * s.Length;
                    width = ((float)widths[c]);
                    g.DrawLine(p, x, 0, x, y);
                    x += scale * width;
                    g.DrawLine(p, x - 1, 0, x - 1, y);
                    x += horizontalSpace;
                    c++;
                }
                g.DrawLine(p, 0, 0, 0, y);

                x = 0;
                y = 0;

                // draw horizontal lines
                c = 0;
                foreach (string[] s in coloumns) {
                    i = 0;
                    width = ((float)widths[c]);
                    foreach (String drawString in s) {
                        if (drawString == null) break;
                        // y here counts rows as a float index, reset per column. The border checks
                        // skip lines that a boxed mode draws itself.
                        if (drawLines && !drawBoxedRows && (!drawBoxedFirstColoumn || c != 0) && (!drawBoxedFirstRow || y != 0))
                            g.DrawLine(p, x, height * (y ), x + width * scale, height * (y ));
                        // The bottom line is drawn only after the last non-null entry, whether the
                        // array ends there or a null follows.
                        if (i == s.Length - 1 || s[i + 1] == null) {
                            if (drawLines && !drawBoxedRows && (!drawBoxedFirstColoumn || c != 0) && (!drawBoxedFirstRow || y != 0))
                                g.DrawLine(p, x, height * (y + 1), x + width * scale, height * (y + 1));
                        }
                        i++;
                        y++;
                    }

                    y = 0;
                    x += scale * width + horizontalSpace;
                    c++;
                }
            }


            x = 0; y = 0;

            // draw boxed coloumns
            c = 0;
            foreach(string[] s in coloumns){
                i = 0;
                width = ((float)widths[c]);

                if(drawBoxedColoumns) {
                    // DrawRectangle takes right and bottom edges, not sizes, so x plus the scaled
                    // width is passed as the right edge.
                    DrawRectangle(g, p, x, 0, x+width * scale, height*(s.Length));
                }
                c++;
                x += scale * width + horizontalSpace;
            }

            x = 0;
	        c = 0;
            // draw boxed first coloumns
            foreach(string[] s in coloumns) {
                i = 0;
                width = ((float)widths[c]);

                if(drawBoxedFirstColoumn && c == 0) {
                    // Width here goes in as the right edge. This is only correct because the first
                    // column starts at x 0.
                    DrawRectangle(g, p, x, 0, width * scale, height);
                }
                c++;
                x += scale * width + horizontalSpace;
            }

            x = 0;
	        c = 0;
            // draw boxed rows
            foreach(string[] s in coloumns) {
	            i = 0;
	            width = ((float)widths[c]);

                foreach(String drawString in s) {
		            if(drawString == null) break;
                    if(drawBoxedRows) {
			            DrawRectangle(g, p, x, height*(i ), x+width * scale, height*(i + 1));
                    }
                    i++;
                }
                c++;
                x += scale * width + horizontalSpace;
            }

            x = 0;
	        c = 0;
            // draw boxed first row
            foreach(string[] s in coloumns) {
	            i = 0;
	            width = ((float)widths[c]);

                foreach(String drawString in s) {
		            if(drawString == null) break;
                    if(drawBoxedFirstRow && i == 0) {
			            DrawRectangle(g, p, x, height*(i + 0), x+width * scale, height);
                    }
                    i++;
                }
                c++;
                x += scale * width + horizontalSpace;
            }
            
            RectangleF rect = new RectangleF(0,0,0,0);
            rect.Width = scale;

            // draws the text
            x = 0;
            y = 0;
	        float h;
	        c = 0;
            foreach(string[] s in coloumns) {
                i = 0;
                width = ((float)widths[c]);
                foreach(String drawString in s) {
		            if(drawString == null) break;
                    try {
                        // setting the text, first one starting at the middle, the rest with the coloumn's alignment
                        // Row i takes its colour from AddRowColor, else ForeColor.
                        SolidBrush sb = new SolidBrush(i < rowColors.Count ? (Color)rowColors[i] : ForeColor);

                        // Entry 0 of each column is the header and is drawn as one line centred in
                        // the column. Later entries wrap inside the column, with their own alignment.
                        if (i != 0 && widths.Count != 0) {
                            rect.Width = width * scale - 1;
                            rect.X = (x);
                            rect.Y = (height * i);

                            // DrawMultilineLabel adds one line height before drawing, so the first
                            // line lands at rect.Y.
                            h = rect.Y - this.Font.GetHeight();
                        
                            h = DrawMultilineLabel(g, rect, drawString, sb, h, ((Alignment)alignments[c]));
                        } 
                        else g.DrawString(drawString, Font, sb, x + (width * scale - g.MeasureString(drawString, Font).Width) / 2, (y));
                        sb.Dispose();

                        
                    } catch {}
                    i++;
                    y += height;
                }
		        c++;
                x += scale*width + horizontalSpace;
                y = 0;
            }
            p.Dispose();


            #endregion

        }

        /// <summary>
        /// x and y are the top-left corner, right and bottom the right and bottom edges. The box is
        /// inset 1 pixel so it stays inside the fill.
        /// </summary>
        private void DrawRectangle(System.Drawing.Graphics g, Pen p, float x, float y, float right, float bottom) {
            g.DrawLine(p, x+1, y+1, right-1, y+1);
            g.DrawLine(p, x+1, bottom - 1, right-1, bottom-1);
            g.DrawLine(p, x+1, y+1, x + 1, bottom-1);
            g.DrawLine(p, right-1, y+1, right-1, bottom-1);
        }

        private void Table_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            Draw(e.Graphics, false);
        }

        public bool DrawLines {
            get { return drawLines; }
            set { drawLines = value; }
        }
        public bool DrawBoxedColoumns {
            get { return drawBoxedColoumns; }
            set { drawBoxedColoumns = value; }
        }
        public bool DrawBoxedFirstRow {
            get { return drawBoxedFirstRow; }
            set { drawBoxedFirstRow = value; }
        }
        public bool DrawBoxedRows {
            get { return drawBoxedRows; }
            set { drawBoxedRows = value; }
        }
        public bool DrawBoxedFirstColoumn {
            get { return drawBoxedFirstColoumn; }
            set { drawBoxedFirstColoumn = value; }
        }
    }
}
