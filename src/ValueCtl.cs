using System;
using System.Drawing;
using System.Windows.Forms;

namespace CIM
{
    /// <summary>
    /// A name and its value in one row. With UseWrite, a double click asks for a new value and
    /// raises EditValue with it.
    /// </summary>
    public class ValueCtl : UserControl
    {
        private readonly Label _lblName = new Label();
        private readonly Label _lblValue = new Label();

        public event Action<ValueCtl, string> EditValue;

        public ValueCtl()
        {
            _lblName.Dock = DockStyle.Left;
            Resize += (s, e) => _lblName.Width = Width / 2;
            _lblName.TextAlign = ContentAlignment.MiddleLeft;
            _lblValue.Dock = DockStyle.Fill;
            _lblValue.TextAlign = ContentAlignment.MiddleRight;
            _lblValue.BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(_lblValue);
            Controls.Add(_lblName);

            // Clicks on the labels count as clicks on the control, where the forms listen.
            _lblName.Click += (s, e) => OnClick(e);
            _lblValue.Click += (s, e) => OnClick(e);
            _lblValue.DoubleClick += (s, e) => Edit();
        }

        public string ValueName
        {
            get { return _lblName.Text; }
            set { _lblName.Text = value; }
        }

        public string Value
        {
            get { return _lblValue.Text; }
            set { _lblValue.Text = value; }
        }

        public bool UseWrite { get; set; }

        private void Edit()
        {
            if (!UseWrite) return;

            using (var form = new Form { Text = ValueName, Width = 260, Height = 110, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var text = new TextBox { Text = Value, Dock = DockStyle.Top };
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(text);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(this) == DialogResult.OK) EditValue?.Invoke(this, text.Text);
            }
        }
    }
}
