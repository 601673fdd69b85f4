/*
 * Runs the main window's lifecycle and an idle-logout watcher. On load it initializes MainSystem
 * and exits the application if that fails. Otherwise it installs an AutoLogOutMessageFilter with a
 * 600000 ms (ten-minute) timeout, and the expiry of that timeout logs the user out. On close it
 * asks for confirmation unless init failed. It then removes the filter, sets EventKillThread, logs
 * the exit and kills the process. While LoginState is true, the filter restarts a one-shot timer
 * on each key or mouse message, so the timeout counts from the last input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace CIM
{
    public partial class MainForm : Form
    {
        public SplashWindowForm splashWindow = new SplashWindowForm();

        private bool _sysInitFail;

        public AutoLogOutMessageFilter m_msgFilter = null;

        public MainForm()
        {
            InitializeComponent();
            dockPanel1.Theme = new DockTheme.StandInTheme();
            // MainSystem uses this reference to reach the panels and as the owner of its error
            // box, so it must be set before Load runs InitSystem.
            MainSystem.MainForm = this;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The flag set on failure lets FormClosing skip the exit prompt when Application.Exit
            // closes the form.
            if (MainSystem.Instance.InitSystem() == false)
            {
                _sysInitFail = true;
                Application.Exit();
                return;
            }

            // 600000 ms is ten minutes without input before LogInTimeOut fires.
            m_msgFilter = new AutoLogOutMessageFilter(600000);
            m_msgFilter.LogInTimeOut += new Action(m_msgFilter_LogInTimeOut);

            // The filter is registered for the whole application, so each message on this thread's
            // loop passes through PreFilterMessage.
            Application.AddMessageFilter(m_msgFilter);

            this.Text = String.Format("CIM[{0}] LastBuildTime[{1}]", MainSystem.Instance.EqpName, Lib.BuildDateTime);
            // Outside simulation mode the window is centered and maximized; simulation mode, whose
            // field starts true, uses a fixed 1300 by 1100 size.
            if (MainSystem.simulationMode == false)
            {
                this.CenterToScreen();
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.Size = new Size(1300, 1100);
            }
        }

        private void MainForm_FormShown(object sender, EventArgs e)
        {
            splashWindow.Stop(1000);
        }

        /// <summary>
        /// Called on a thread-pool thread by the System.Threading.Timer, not on the UI thread.
        /// </summary>
        private void m_msgFilter_LogInTimeOut()
        {
            try
            {
                User.Instance.LogOut();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a failed init no prompt appears; answering No cancels the close and leaves
            // everything running.
            if(_sysInitFail == false)
            {
                if (MessageBox.Show("Do you want to terminate CIM?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { e.Cancel = true; return; }
            }

            try
            {
                if (m_msgFilter != null)
                    Application.RemoveMessageFilter(m_msgFilter);

                // EventKillThread is a manual-reset event, so it stays set for any thread that
                // waits on it afterwards.
                MainSystem.EventKillThread.Set(); 
            }
            catch (SystemException ex)
            {
                MessageBox.Show(ex.ToString());
            }

            LogManager.Instance.WriteSystemLog("System", "Normal", "", "CIM Exit..");

            try
            {
                Application.ExitThread();
                // Kill ends the process immediately after ExitThread, so no code after this point
                // runs.
                Process.GetCurrentProcess().Kill();
            }
            catch (System.ComponentModel.Win32Exception wEx)
            {
                MessageBox.Show(wEx.ToString());

            }

        }
    }

    // 타이머를 이용하여 지정 시간동안 사용자 입력이 없는 경우 로그인 시간 종료.
    public class AutoLogOutMessageFilter : IMessageFilter
    {
        /// <summary>
        /// Win32 message numbers for key and mouse input that count as user activity.
        /// </summary>
        private const int WM_KEYDOWN        = 0x0100;
        private const int WM_LBUTTONDOWN    = 0x0201;
        private const int WM_LBUTTONUP      = 0x0202;
        private const int WM_LBUTTONDBLCLK  = 0x0203;
        private const int WM_RBUTTONDOWN    = 0x0204;
        private const int WM_MOUSEMOVE      = 0x0200;

        /// <summary>
        /// Timeout in milliseconds; 0 keeps the timer stopped, and the constructor replaces the
        /// 120000 default.
        /// </summary>
        private int m_nTimeoutInterval = 120000;

        System.Threading.Timer m_timer = null;
        bool m_bLoginState = false;

        public event Action LogInTimeOut = null;

        public AutoLogOutMessageFilter(int nTimeoutInterval)
        {
            // The empty handler keeps LogInTimeOut non-null, so Timer_Tick can invoke it without a
            // null check.
            LogInTimeOut += () => { };
            m_nTimeoutInterval = nTimeoutInterval;
            // This constructor leaves the timer idle until Change is called, from LoginState,
            // Interval or an input message.
            m_timer = new System.Threading.Timer(new System.Threading.TimerCallback(Timer_Tick));
        }

        public void Timer_Tick(object state)
        {
            LogInTimeOut();
        }

        /// <summary>
        /// On an activity message while logged in with a nonzero interval, restarts the countdown
        /// as a one-shot timer with an Infinite period; otherwise stops it.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN
                || m.Msg == WM_LBUTTONDOWN
                || m.Msg == WM_LBUTTONDBLCLK
                || m.Msg == WM_RBUTTONDOWN
                || m.Msg == WM_MOUSEMOVE
            )
            {
                if (m_bLoginState == true && m_nTimeoutInterval != 0)
                    m_timer.Change(m_nTimeoutInterval, System.Threading.Timeout.Infinite);
                else
                    m_timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }

            // Returning false passes every message on to its control, so the filter only observes
            // input.
            return false;

        }

        public bool LoginState
        {
            get
            {
                return m_bLoginState;
            }
            set
            {
                // Logging in starts a full countdown, and logging out stops the timer.
                if (m_bLoginState == value)
                    return;

                m_bLoginState = value;

                if (m_bLoginState == true && m_nTimeoutInterval != 0)
                    m_timer.Change(m_nTimeoutInterval, System.Threading.Timeout.Infinite);
                else
                    m_timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);


            }
        }

        public int Interval
        {
            get
            {
                return m_nTimeoutInterval;
            }
            set
            {
                // A new interval takes effect at once and restarts the countdown if the user is
                // logged in.
                if (m_nTimeoutInterval == value)
                    return;

                m_nTimeoutInterval = value;

                if (m_bLoginState == true && m_nTimeoutInterval != 0)
                    m_timer.Change(m_nTimeoutInterval, System.Threading.Timeout.Infinite);
                else
                    m_timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                
            }
        }
    }

}
