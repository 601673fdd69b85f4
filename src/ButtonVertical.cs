/*
 * Paints a button as a stack of one-colour horizontal bands inside a margin of Space pixels,
 * starting 125 levels lighter than BackColor and getting darker toward the bottom. OnPaint lets
 * the base button paint first, then DrawBackground lays the bands and centred Text over it, and
 * DrawString draws the caption last. When m_bVertical is set, that caption comes from
 * m_strVerticalText, turned into a path and rotated by the shared m_matrix. Changing Space queues
 * a repaint.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CIM
{
    public class ButtonVertical : Button
    {
        #region [Field]
        /// <summary>
        /// Brightness lost per band step, multiplied by nAdjustment for short buttons.
        /// </summary>
        protected const float m_darkness = 1.8F;
        /// <summary>
        /// Inset in pixels on every side of the band area.
        /// </summary>
        protected int m_nSpace = 3;
        public bool m_bVertical = false;
        public string m_strVerticalText = "";
        private Matrix m_matrix = new Matrix();
        #endregion
        #region [Method]
        public ButtonVertical()
        {
            // A 270-degree turn about the origin maps (x, y) to (y, -x), so text that runs
            // rightward ends up running upward.
            m_matrix.RotateAt(270, new PointF(0, 0));
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics grfx = pevent.Graphics;

            DrawBackground(grfx);
            DrawString(grfx);
        }
        void DrawBackground(Graphics grfx)
        {
            BtnNormal(grfx);

            StringFormat strformat = new StringFormat();
            Rectangle rect = this.ClientRectangle;
            rect.Location = new Point(rect.Location.X, rect.Location.Y);
            strformat.Alignment = strformat.LineAlignment = StringAlignment.Center;
            using (Brush textBrush = new SolidBrush(Color.FromArgb(ForeColor.A, ForeColor)))
                grfx.DrawString(Text, Font, textBrush, rect, strformat);
        }
        void BtnNormal(Graphics grfx)
        {
            int nLevel = 125;
            int nAdjustment = 1;
            // One band per 250 pixels of height. For buttons shorter than 250 pixels this gives 0,
            // so the case below is taken.
            int nHeight = (this.ClientSize.Height / 250);

            if (nHeight == 0)
            {
                // Short button: every band is 1 pixel high and the darkening step grows. For
                // example, a height of 100 gives nAdjustment 2, so each 1-pixel band is 3.6 levels
                // darker than the one above it.
                nAdjustment = (int)(250.0 / this.ClientSize.Height);
                nHeight = 1;
            }

            // With a height of 100 and nHeight 1, this gives 101 bands. At k = 100 each channel
            // would be base + 125 - 360, which the clamps below raise to 0.
            int nCount = (this.ClientSize.Height / nHeight + 1);
            
            for (int k = 0; k < nCount; k++)
            {
                int red = (int)(this.BackColor.R + nLevel - k * m_darkness * nAdjustment);
                int green = (int)(this.BackColor.G + nLevel - k * m_darkness * nAdjustment);
                int blue = (int)(this.BackColor.B + nLevel - k * m_darkness * nAdjustment);

                // Color.FromArgb throws for channel values outside 0 to 255, so each channel is
                // clamped first.
                if (red > 255) red = 255; else if (red < 0) red = 0;
                if (green > 255) green = 255; else if (green < 0) green = 0;
                if (blue > 255) blue = 255; else if (blue < 0) blue = 0;
                Color FillColor = Color.FromArgb(BackColor.A, red, green, blue);
                // The last band is cut off at the bottom margin, keeps its own top and ends the
                // drawing; with no height left nothing more is drawn.
                int nTop = m_nSpace + (k * nHeight);
                // With a height of 100 and Space 3, band k = 94 gives 0 pixels of height and
                // returns. The last band drawn is k = 93, whose 1 pixel ends at y = 97, 3 pixels
                // above the bottom.
                if (nHeight + (k * nHeight) > this.Height - (m_nSpace * 2))
                {
                    nHeight = this.Height - ((m_nSpace * 2) + (k * nHeight));
                    if (nHeight < 1) return;
                    nCount = k + 1;
                }
                using (SolidBrush brush = new SolidBrush(FillColor))
                    grfx.FillRectangle(brush, m_nSpace, nTop, this.Width - (m_nSpace * 2), nHeight);
            }
        }
        void DrawString(Graphics grfx)
        {
            if (m_bVertical)
            {
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;

                GraphicsPath path = new GraphicsPath();
                // The start point (-Height/2, Width/2) becomes (Width/2, Height/2) after the
                // rotation, which is the centre of the button. For example, on a 40 x 120 button,
                // (-60, 20) becomes (20, 60).
                path.AddString(m_strVerticalText, Font.FontFamily, (int)(Font.Style), Font.Size, new PointF(Height / 2 * -1, Width / 2), strFormat);
                path.Transform(m_matrix);

                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    grfx.FillPath(brush, path);
            }
            else
            {
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;

                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    grfx.DrawString(Text, Font, brush, new RectangleF(0, 0, Width, Height), strFormat);
            }
        }
        #endregion

        #region [Property]
        public int Space
        {
            get
            {
                return m_nSpace;
            }

            set
            {
                m_nSpace = value;

                // Before the handle exists, the value is only stored, and the first paint reads
                // it. After that, the repaint is queued through BeginInvoke so the setter can be
                // called from any thread.
                if (IsHandleCreated) BeginInvoke(new MethodInvoker(Refresh));
            }
        }
        #endregion
    }
}
