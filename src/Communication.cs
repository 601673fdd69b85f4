/*
 * Shows a status bitmap centred along the top edge, with the control's Text centred in the space
 * left below it. SetReceive, SetSend and SetError only swap that bitmap. The Image and Text
 * setters skip unchanged values and otherwise repaint through RefreshControl, which moves to the
 * UI thread when called from elsewhere. While no image is set, neither the image nor the text is
 * painted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CIM
{
    public partial class Communication : UserControl
    {
        private Bitmap _image = null;
        private string _text = "";        
        #region [Method]
        public Communication()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_image != null)
            {
                // If the image is wider than the control, x is negative and the image overflows
                // both edges equally.
                int x = (Width - _image.Width) / 2;
                e.Graphics.DrawImage(_image, new Point(x, 0));
                // The text area is everything under the image. For example, a 32-pixel-high image
                // on this 66 x 70 control leaves (0, 32, 66, 38).
                RectangleF layout = new RectangleF(0, _image.Height, Width, Height - _image.Height);
                // RectangleF.IsEmpty is true when the width or height is zero or less, so no text
                // is drawn when the image fills the whole height.
                if (layout.IsEmpty == false)
                {
                    using (StringFormat format = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center })
                    using (SolidBrush brush = new SolidBrush(this.ForeColor))
                        e.Graphics.DrawString(Text, this.Font, brush, layout, format);
                }
            }
        }
        public void SetReceive()
        {
            Image = Properties.Resources.tsbLightReceive_Image;
        }
        public void SetSend()
        {
            Image = Properties.Resources.tsbLightSend_Image;
        }
        public void SetError()
        {
            Image = Properties.Resources.tsbLightError_Image;
        }
        public void RefreshControl()
        {
            // Calls from worker threads are queued with BeginInvoke and return at once; the
            // repaint happens later on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(RefreshControl));
                return;
            }
            this.Refresh();
        }
        #endregion
        #region [Property]
        public Bitmap Image
        {
            get
            {
                return _image;
            }
            set
            {
                // This is a reference comparison, so assigning the same Bitmap instance again does
                // not repaint.
                if (_image == value) return;
                _image = value;
                RefreshControl();
            }
        }
        /// <summary>
        /// The text is kept in its own field, so the base control's text does not change. OnPaint
        /// reads this value.
        /// </summary>
        public override string Text
        {
            get
            {
                return _text;
            }
            set
            {
                if (_text == value) return;
                _text = value;
                RefreshControl();
            }
        }
        #endregion
    }
}
