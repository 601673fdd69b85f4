/*
 * Acts as the single system unit that starts the application. InitSystem initializes the recipe
 * manager and MasterPLC, places the fixed and docked forms into MainForm, and starts the host GEM
 * passive connection and its state loop. It then starts the MasterPLC thread and builds the
 * undefined-alarm item. The form instances are static and are created when the class is first
 * used. MainForm itself must be assigned before InitSystem runs. ProcessControlState stores a new
 * control state in the host's status variable and triggers the matching host event.
 */
using Semi.Gem.Item;
using Semi.Gem.State;
using Semi.Gem.Secs;
using System;
using Semi.Secs.Items;
using Semi.Secs.Messages;
using System.Threading;
using System.Windows.Forms;

namespace CIM
{
    internal class MainSystem : Unit
    {
        #region Singleton & Constructor
        private static object _sync = new object();
        private static MainSystem _instance = null;

        public static MainSystem Instance
        {
            get
            {
                if (_instance != null) return _instance;

                lock (_sync)
                {
                    if (_instance == null) _instance = new MainSystem();
                }

                return _instance;
            }
        }

        #endregion

        #region Additional Variable Definition.
        /// <summary>
        /// Starts true; MainForm_Load gives the window a fixed size while this is true.
        /// </summary>
        public static bool simulationMode = true;

        public static int simulationModeType = 1;

        public enum SimulationModeType { CIMAuto = 2 }

        /// <summary>
        /// Lock object taken by the pausing, paused and resume methods.
        /// </summary>
        private object syncScState = new object();
        #endregion

        #region Properties.
        #region Form.
        /// <summary>
        /// Assigned by the MainForm constructor, and read by DockingLayoutForm and by InitSystem's
        /// error box.
        /// </summary>
        public static MainForm MainForm { get; set; }
        public static BottomForm BottomForm { get; private set; } = new BottomForm();
        public static TopForm TopForm { get; private set; } = new TopForm();
        public static RightForm RightForm { get; private set; } = new RightForm();

        public static LayoutForm LayoutForm { get; private set; } = new LayoutForm();
        public static OutputForm OutputForm { get; private set; } = new OutputForm();

        public static HostGemForm HostGemForm { get; private set; } = new HostGemForm();
        public static TerminalMsgForm TerminalMsgForm { get; private set; } = new TerminalMsgForm();
        public static BoothForm BoothForm { get; set; }

        public static EFEMPIOForm EFEMPIOForm { get; set; }
        public static WarningForm WarningForm { get; set; }
        #endregion
        #endregion

        /// <summary>
        /// Shared alarm item that InitSystem turns into the undefined alarm; its properties throw
        /// until then.
        /// </summary>
        public static AlarmItem alarm = new AlarmItem();

        /// <summary>
        /// Starts unsignalled; MainForm_FormClosing sets it during shutdown.
        /// </summary>
        public static ManualResetEvent EventKillThread = new ManualResetEvent(false);
        #region Constructor.
        private MainSystem()
        {
            UnitId = "System";
            // log4net reads its settings from the application config file once, when the singleton
            // is built.
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// If any step throws, shows a message box and returns false. The remaining steps are
        /// skipped, and earlier ones are not undone.
        /// </summary>
        public bool InitSystem()
        {
            try
            {
                RecipeManager.Instance.InitRecipeManager();
                MasterPLC.Instance.InitMasterPLC();
                LogNormal("", "CIM has been executed..");

                ///////////// Docking Layout Form Setting.
                DockingLayoutForm();
                HostGem.Instance.RunPassiveMode();
                HostGem.Instance.RunStateLoop();
                SystemStart();

                // The undefined alarm is built after the host connection and state loop have
                // started.
                alarm.InitUndefinedAlarm();

            }
            catch (Exception ex)
            {
                MessageBox.Show(MainForm, string.Format("CIM initialization fail.. {0}", ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Main Form UI Docking Layout Form.
        /// </summary>
        private void DockingLayoutForm()
        {

            // TopForm, RightForm and BottomForm become child controls of MainForm's panels, while
            // the next three forms dock inside dockPanel1.
            MainForm.panelTop.Controls.Add(TopForm);
            TopForm.Show();
            MainForm.panelRight.Controls.Add(RightForm);
            RightForm.Show();
            MainForm.panelBottom.Controls.Add(BottomForm);
            BottomForm.Show();

            HostGemForm.Show(MainForm.dockPanel1, WeifenLuo.WinFormsUI.Docking.DockState.Document);
            LayoutForm.Show(MainForm.dockPanel1, WeifenLuo.WinFormsUI.Docking.DockState.Document);
            OutputForm.Show(MainForm.dockPanel1, WeifenLuo.WinFormsUI.Docking.DockState.DockBottom);
            // HostGemForm is docked and then hidden, so LayoutForm and OutputForm are the ones
            // left visible.
            HostGemForm.Hide();
        }

        private void SystemStart()
        {
            MasterPLC.Instance.RunThread();
        }

        #endregion Constructor.

        #region System Method.
        public void ProcessControlState(eControlState eNewState, eByWho byWho = eByWho.Host)
        {
            // Repeating the current state returns early, so no event is triggered a second time.
            if (HostGem.Instance.svidControlState.Data.Value == eNewState) return;

            // Stored before the event is triggered, so anything read during the event already sees
            // the new state.
            HostGem.Instance.svidControlState.Data.Value = eNewState;

            switch (eNewState)
            {
                // Both offline states share one event; any state not listed here only updates the
                // variable.
                case eControlState.HostOffline:
                case eControlState.EquipmentOffline:
                    HostGem.Instance.ControlStateOffLine.TriggerEvent();
                    break;
                case eControlState.OnlineLocal:
                    HostGem.Instance.ControlStateLocal.TriggerEvent();
                    break;
                case eControlState.OnlineRemote:
                    HostGem.Instance.ControlStateRemote.TriggerEvent();
                    break;
            }
        }

        /// <summary>
        /// Read live from the host's equipment-name constant and shown in the main window's title.
        /// </summary>
        public string EqpName
        {
            get { return HostGem.Instance.m_ecidEqpName.Data.Value; }
        }

        public void ProcessPausing(eByWho byWho)
        {
            lock (syncScState)
            {
            }
        }

        public void ProcessPaused(eByWho byWho)
        {
            lock (syncScState)
            {
            }
        }

        public void ProcessResume(eByWho byWho)
        {
            lock (syncScState)
            {
            }
        }

        private void SetScState(eEqpState eState, eByWho byWho)
        {
        }
        #endregion
    }
}
