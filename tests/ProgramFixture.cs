using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CIM.Tests
{
    /// <summary>
    /// Starts the program once for all tests through its entry point, Program.Main, on an STA
    /// thread, from the shipped database and with no logs of an earlier run.
    /// </summary>
    public class ProgramFixture
    {
        public MainForm Form { get; }
        public HostLink Host { get; private set; }

        public ProgramFixture()
        {
            if (Directory.Exists("Log")) Directory.Delete("Log", true);
            File.Copy(Path.Combine("Shipped", "CIM_DB.xml"), "CIM_DB.xml", true);
            var ui = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // MainSystem makes its forms when first used, so the UI thread must use it first. The
            // auto-logout filter is made at the end of Load; the message loop runs after it.
            MainForm form = null;
            WaitUntil(() => (form = Application.OpenForms.OfType<MainForm>().FirstOrDefault())?.m_msgFilter != null, 60000);
            Form = form;
            WaitUntil(() => Ui(() => Form.Visible), 60000);
        }

        /// <summary>
        /// A selected host link, made once and made again after a test drops it; the select's
        /// S1F1/S1F2 brings OnlineRemote, and each test that leaves it comes back to it.
        /// </summary>
        public HostLink ConnectHost()
        {
            if (Host == null || !Host.IsOpen) Host = new HostLink(HostGem.Instance.connectionConfig.hostPort);
            WaitUntil(() => HostGem.Instance.SystemRemote);
            Host.Clear();
            return Host;
        }

        public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

        public void Ui(Action action) => Form.Invoke(action);

        /// <summary>
        /// The Layout form's Port Init, done once every track has run it: each track's init
        /// clears its whole block, a marker word included.
        /// </summary>
        public void PortInit()
        {
            // Glass that is still moving is held first, so no track copies it on after the init,
            // and each track's step runs on until it rests: the init must not meet one midway.
            var trackingDisable = Field<CheckBox>(MainSystem.LayoutForm, "chbTrackingDisable");
            Ui(() => trackingDisable.Checked = true);
            var tracks = MasterPLC.Instance.Tracks;
            Track.eTrackStep[] steps;
            do
            {
                steps = tracks.Select(t => t.trackSetp).ToArray();
                WaitScan();
                WaitScan();
            } while (!steps.SequenceEqual(tracks.Select(t => t.trackSetp)));
            for (int i = 0; i < tracks.Count; i++) WritePlc(2000 + i * 200 + 185, 1);
            Click(MainSystem.LayoutForm, "btnPortInit");
            WaitUntil(() => Enumerable.Range(0, tracks.Count).All(i => ReadPlc(2000 + i * 200 + 185, 1).GetWord(0) == 0)
                && tracks.All(t => t.RxGlassId == "" && !t.contain && t.trackSetp == Track.eTrackStep.none), 30000);
            Ui(() => trackingDisable.Checked = false);
        }

        /// <summary>Clicks a track of the layout, as the operator does, and returns its window.</summary>
        public TrackForm OpenTrack(Track track)
        {
            var control = Field<ZaionCtl.TrackCtl>(track, "_trackCtl");
            var onMouseClick = typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            Ui(() => onMouseClick.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) }));
            return Field<TrackForm>(track, "_form");
        }

        /// <summary>The error lines of today's System log, such as those of a failed PLC scan.</summary>
        public static int SystemErrors()
            => File.ReadAllLines(Path.Combine("Log", "System", $"System_{DateTime.Now:yyyyMMdd}.log")).Count(line => line.Contains(",System,Error,"));

        /// <summary>Waits until the PLC scan under way is over: a booth word written now is parsed by a later one.</summary>
        public static void WaitScan()
        {
            int speed = (int)MasterPLC.Instance.Booth.MotorSpeed + 1;
            WritePlc(1134, speed);
            WaitUntil(() => MasterPLC.Instance.Booth.MotorSpeed == speed);
        }

        /// <summary>Reads words of the PLC stand-in's device memory.</summary>
        public static ZaionIO.MemoryMap ReadPlc(int address, int words)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(0, 168, address, words);
            MasterPLC.Instance.MelsecEthernet.ReadWordBatch(new List<ZaionIO.MemoryMap> { map });
            return map;
        }

        /// <summary>Writes one word of the PLC stand-in's device memory, as the PLC or robot would.</summary>
        public static void WritePlc(int address, int value)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(0, 168, address, 1);
            map.SetWord(0, value);
            MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }

        public static void WaitUntil(Func<bool> condition, int milliseconds = 30000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("Condition not met in time");
                Thread.Sleep(50);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(owner);
        }

        /// <summary>Clicks a button of a form on the UI thread without waiting for it.</summary>
        public void Click(object owner, string buttonName)
        {
            var button = Field<Button>(owner, buttonName);
            Form.BeginInvoke(new Action(() =>
            {
                // As the operator would, bring the button's tab and docked form to the front.
                for (Control c = button; c != null; c = c.Parent)
                    if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
                (owner as WeifenLuo.WinFormsUI.Docking.DockContent)?.Show();
                button.PerformClick();
            }));
        }

        /// <summary>Waits for a message box, returns its text and answers it.</summary>
        public string AnswerMessageBox(DialogResult answer = DialogResult.OK)
        {
            Form box = null;
            WaitUntil(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox")))) != null);
            // Mono's message box draws its text itself and keeps it in a field.
            var textField = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            string text = Ui(() => (string)textField.GetValue(box));
            Ui(() => { box.DialogResult = answer; box.Close(); });
            return text;
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
