/*
 * Drives an embedded bottom button bar: most buttons show forms held by MainSystem, one exits the
 * application, and one writes a pause value through MasterPLC's Booth. A one-second timer, started
 * on Load, relabels that state button from the Booth's RxIsPuase flag, so its text can lag a click
 * by up to a second.
 */
using System;
using System.Windows.Forms;

namespace CIM
{
    public partial class BottomForm : System.Windows.Forms.Form
    {
        System.Windows.Forms.Timer timerRefresh = new System.Windows.Forms.Timer();
        
        public BottomForm()
        {
            InitializeComponent();
            // A form must not be top-level to be hosted inside another control; Dock Fill then
            // stretches it over its host.
            TopLevel = false;
            Dock = DockStyle.Fill;
        }

        private void BottomForm_Load(object sender, EventArgs e)
        {
            timerRefresh.Interval = 1000;              // 1 sec interval ^^
            timerRefresh.Tick += new EventHandler(TimerRefreshForm);
            timerRefresh.Start();
        }

        private void TimerRefreshForm(object myObject, EventArgs myEventArgs)
        {
            btnEqpState.Text = MasterPLC.Instance.Booth.RxIsPuase ? "Pause" : "Resume";
        }

        private void btnLayout_Click(object sender, EventArgs e)
        {
            MainSystem.LayoutForm.Show();
        }

        private void btnOutput_Click(object sender, EventArgs e)
        {
            MainSystem.OutputForm.Show();
        }

        private void btnAlarmInfo_Click(object sender, EventArgs e)
        {

        }

        private void btnGemData_Click(object sender, EventArgs e)
        {
            MainSystem.HostGemForm.Show();
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnGlassInfo_Click(object sender, EventArgs e)
        {
            
        }

        private void btnEqpState_Click(object sender, EventArgs e)
        {
            // Writes 0 when RxIsPuase is true and 1 otherwise to word 1; the button text changes
            // only on the next timer tick.
            MasterPLC.Instance.Booth.ReserveWord(1,  MasterPLC.Instance.Booth.RxIsPuase ? 0 : 1);
        }
    }
}
