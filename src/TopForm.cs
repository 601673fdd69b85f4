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
            InitializeComponent();
            // Hosted as a child control that fills the main form's top panel.
            TopLevel = false;
            Dock = DockStyle.Fill;
        }

        private void InitializeComponent()
        {
            flpCommunication = new FlowLayoutPanel();
            SuspendLayout();
            // 
            // flpCommunication
            // 
            flpCommunication.Dock = DockStyle.Right;
            flpCommunication.FlowDirection = FlowDirection.RightToLeft;
            flpCommunication.Size = new Size(400, 70);
            // 
            // TopForm
            // 
            BackColor = Color.FromArgb(64, 64, 64);
            Controls.Add(flpCommunication);
            FormBorderStyle = FormBorderStyle.None;
            ResumeLayout(false);
        }
    }
}
