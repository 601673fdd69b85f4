using System.Drawing;
using System.Windows.Forms;

namespace CIM
{
    /// <summary>
    /// The top panel of the main window; the communication lights go into flpCommunication.
    /// </summary>
    public class TopForm : Form
    {
        public FlowLayoutPanel flpCommunication;

        public TopForm()
        {
            flpCommunication = new FlowLayoutPanel
            {
                Dock = DockStyle.Right,
                Width = 400,
                FlowDirection = FlowDirection.RightToLeft,
            };
            Controls.Add(flpCommunication);
            BackColor = Color.FromArgb(64, 64, 64);
            FormBorderStyle = FormBorderStyle.None;
            // Hosted as a child control that fills the main form's top panel.
            TopLevel = false;
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// The window shown while the program starts; Stop closes it after the given milliseconds.
    /// </summary>
    public class SplashWindowForm : Form
    {
        private readonly Timer _timer = new Timer();

        public SplashWindowForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            _timer.Tick += (s, e) => { _timer.Stop(); Close(); };
        }

        public void Stop(int milliseconds)
        {
            _timer.Interval = milliseconds;
            _timer.Start();
        }
    }

    /// <summary>
    /// Asks for an ID and a password and logs in with them; a refused login says so and stays
    /// open.
    /// </summary>
    public class LoginForm : Form
    {
        public TextBox txtID = new TextBox();
        public TextBox txtPassword = new TextBox { UseSystemPasswordChar = true };
        public Button btnLogin = new Button { Text = "LogIn" };

        public LoginForm()
        {
            Text = "LogIn";
            ClientSize = new Size(260, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;

            Controls.Add(new Label { Text = "ID", Location = new Point(10, 15), Width = 70 });
            Controls.Add(new Label { Text = "Password", Location = new Point(10, 45), Width = 70 });
            txtID.SetBounds(90, 12, 160, 22);
            txtPassword.SetBounds(90, 42, 160, 22);
            btnLogin.SetBounds(90, 80, 160, 28);
            Controls.AddRange(new Control[] { txtID, txtPassword, btnLogin });
            AcceptButton = btnLogin;

            btnLogin.Click += btnLogin_Click;
        }

        public void btnLogin_Click(object sender, System.EventArgs e)
        {
            if (User.Instance.LogIn(txtID.Text, txtPassword.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(this, "Login failed. Check the ID and the password.", "LogIn");
            }
        }
    }
}
