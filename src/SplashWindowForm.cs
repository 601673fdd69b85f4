using System;
using System.Windows.Forms;

namespace CIM
{
    /// <summary>
    /// The start-up window, which the program does not show; Stop closes it after the given
    /// milliseconds.
    /// </summary>
    public class SplashWindowForm : Form
    {
        private Timer timerClose;

        public SplashWindowForm()
        {
            InitializeComponent();
        }

        public void Stop(int milliseconds)
        {
            timerClose.Interval = milliseconds;
            timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            timerClose.Stop();
            Close();
        }

        private void InitializeComponent()
        {
            timerClose = new Timer();
            // 
            // timerClose
            // 
            timerClose.Tick += timerClose_Tick;
        }
    }
}
