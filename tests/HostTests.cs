/*
 * Checks the program as a host would see it, over a live HSMS link: selection and control state,
 * remote commands, recipes, equipment constants, events and terminal messages. Each test gets its
 * own HostLink from the shared ProgramFixture and drives the program by sending messages, clicking
 * its forms or writing PLC memory. Results are checked from three places: reply bodies, S6F11
 * events waited for by CEID, and the program's singletons and PLC areas. Several tests end by
 * restoring OnlineRemote, since the tests in the "Program" collection share one running program
 * and one control state.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Semi.Gem.State;
using Semi.Secs.Items;
using Xunit;

namespace CIM.Tests
{
    /// <summary>The host's jobs over a real HSMS link to the running program.</summary>
    [Collection("Program")]
    public class HostTests
    {
        /// <summary>
        /// The shared running program; the collection attribute gives every test class the same
        /// instance.
        /// </summary>
        private readonly ProgramFixture _program;
        private readonly HostLink _host;

        public HostTests(ProgramFixture program)
        {
            _program = program;
            // xUnit builds the class once per test, so each test opens a fresh host link.
            _host = program.ConnectHost();
        }

        /// <summary>
        /// Read directly from the program's GEM singleton, not over the link.
        /// </summary>
        private static eControlState State => HostGem.Instance.svidControlState.Data.Value;

        [Fact]
        public void LinkSelectGoesOnlineRemoteAndLostLinkGoesHostOffline()
        {
            // The first item of the S1F2 answer is expected to be the model name.
            Assert.Equal("DEVSTRIP", _host.Request(1, 1, new DataList()).Data[0].GetString());

            // Closing the link is the lost-link case; the program is expected to drop to
            // HostOffline on its own.
            _host.Dispose();
            ProgramFixture.WaitUntil(() => State == eControlState.HostOffline);
            _program.ConnectHost();
            // Reconnecting is expected to bring the program back to OnlineRemote.
            Assert.Equal(eControlState.OnlineRemote, State);
        }

        [Fact]
        public void OfflineAndOnlineRequestsAnswerByControlState()
        {
            // Asking to go online while already online remote is answered with 2.
            Assert.Equal(2, _host.Request(1, 17, new DataList()).Data.GetValuet<byte>(0));

            // S1F15 is accepted with 0 and moves the program to HostOffline.
            Assert.Equal(0, _host.Request(1, 15, new DataList()).Data.GetValuet<byte>(0));
            ProgramFixture.WaitUntil(() => State == eControlState.HostOffline);
            // The event 1001 report carries the new control state as its first value.
            Assert.Equal((byte)eControlState.HostOffline, _host.WaitEvent(1001)[0].GetValuet<byte>(0));
            // A second offline request while already offline is answered with 2.
            Assert.Equal(2, _host.Request(1, 15, new DataList()).Data.GetValuet<byte>(0));

            // From HostOffline an online request is accepted and leads to OnlineRemote.
            Assert.Equal(0, _host.Request(1, 17, new DataList()).Data.GetValuet<byte>(0));
            ProgramFixture.WaitUntil(() => State == eControlState.OnlineRemote);
            Assert.Equal(0, _host.RemoteCommand("LOCAL"));
            // In OnlineLocal both the offline and online requests are refused with 1, and the
            // state stays local.
            Assert.Equal(1, _host.Request(1, 15, new DataList()).Data.GetValuet<byte>(0));
            Assert.Equal(1, _host.Request(1, 17, new DataList()).Data.GetValuet<byte>(0));
            Assert.Equal(eControlState.OnlineLocal, State);

            // The operator's OFFLINE button leaves OnlineLocal for HostOffline.
            _program.Click(MainSystem.RightForm, "btnOFFLINE");
            ProgramFixture.WaitUntil(() => State == eControlState.HostOffline);
            Assert.Equal(0, _host.Request(1, 17, new DataList()).Data.GetValuet<byte>(0));
            // After the operator's offline the host's online request is expected to lead to
            // OnlineRemote, not back to local, with event 1003 reported.
            ProgramFixture.WaitUntil(() => State == eControlState.OnlineRemote);
            _host.WaitEvent(1003);
        }

        [Fact]
        public void RemoteCommandsReachThePlcAndCheckStateAndParameters()
        {
            // The Rx flags are read from the PLC and the Tx flags are the program's handshake
            // requests.
            var booth = MasterPLC.Instance.Booth;

            Assert.Equal(0, _host.RemoteCommand("PAUSE"));
            // The wait covers both halves: the booth reports paused and the program has cleared
            // its pause request.
            ProgramFixture.WaitUntil(() => booth.RxIsPuase && !booth.TxPause);
            Assert.Equal(0, _host.RemoteCommand("RESUME"));
            ProgramFixture.WaitUntil(() => !booth.RxIsPuase && !booth.TxResume);

            // The buzzer commands are checked only through the bit of the PLC word that the test
            // reads for each value.
            Assert.Equal(0, _host.RemoteCommand("BUZZER", "SIGNAL", "On"));
            ProgramFixture.WaitUntil(() => ProgramFixture.ReadPlc(1401, 1).GetBit6(0));
            Assert.Equal(0, _host.RemoteCommand("BUZZER", "SIGNAL", "Off"));
            ProgramFixture.WaitUntil(() => ProgramFixture.ReadPlc(1401, 1).GetBit7(0));

            // Picks whichever recipe is not active, so the change can be seen whatever a previous
            // test left.
            string other = booth.RxPPID == "RCP02" ? "RCP01" : "RCP02";
            Assert.Equal(0, _host.RemoteCommand("PPSELECT", "PPID", other));
            ProgramFixture.WaitUntil(() => booth.RxPPID == other && !booth.TxPPIDSet && !booth.RxPPIDSetOK);
            // Each WaitEvent takes one 1072 event, so the loop skips older ones until one reports
            // the new PPID.
            ProgramFixture.WaitUntil(() => _host.WaitEvent(1072)[0].GetString() == other);

            var track = MasterPLC.Instance.Tracks[3];
            // A glass ID on this track makes the next PPSELECT be refused with 2 even for a known
            // recipe.
            track.WriteString(0, "GLASS-X");
            ProgramFixture.WaitUntil(() => track.RxGlassId == "GLASS-X");
            Assert.Equal(2, _host.RemoteCommand("PPSELECT", "PPID", "RCP01"));
            // Eight NUL characters clear the glass ID, which the program then reads as an empty
            // string.
            track.WriteString(0, "\0\0\0\0\0\0\0\0");
            ProgramFixture.WaitUntil(() => track.RxGlassId == "");

            // A missing or unknown parameter name, or PPSELECT without its PPID, is answered with
            // 3.
            Assert.Equal(3, _host.RemoteCommand("BUZZER"));
            Assert.Equal(3, _host.RemoteCommand("SIGNAL_TOWER", "COLOR", "Red"));
            Assert.Equal(3, _host.RemoteCommand("PPSELECT"));
            // A well-formed PPSELECT naming an unknown recipe is answered with 2.
            Assert.Equal(2, _host.RemoteCommand("PPSELECT", "PPID", "NOPE"));
            // An unknown command name is answered with 1.
            Assert.Equal(1, _host.RemoteCommand("JUMP"));

            // The S2F49 body is [DATAID, OBJSPEC, RCMD, parameters]; the unknown command gets 1
            // here too.
            var s2f50 = _host.Request(2, 49, new DataList { new DataItemUInt32(1), new DataItemASCII(""), new DataItemASCII("JUMP"), new DataList() });
            Assert.Equal(1, s2f50.Data.GetValuet<byte>(0));

            Assert.Equal(0, _host.RemoteCommand("LOCAL"));
            Assert.Equal(eControlState.OnlineLocal, State);
            // In OnlineLocal remote commands are refused with 2; only REMOTE is accepted, and
            // LOCAL is refused too.
            Assert.Equal(2, _host.RemoteCommand("PAUSE"));
            Assert.Equal(2, _host.RemoteCommand("LOCAL"));
            s2f50 = _host.Request(2, 49, new DataList { new DataItemUInt32(1), new DataItemASCII(""), new DataItemASCII("JUMP"), new DataList() });
            Assert.Equal(2, s2f50.Data.GetValuet<byte>(0));
            // Returning to OnlineRemote leaves the shared program in the state the other tests
            // expect.
            Assert.Equal(0, _host.RemoteCommand("REMOTE"));
            Assert.Equal(eControlState.OnlineRemote, State);
        }

        /// <summary>
        /// Builds a one-module process body with an empty module name and each value as its own
        /// one-item list.
        /// </summary>
        private static DataList Body(params string[] values)
        {
            var parameters = new DataList();
            foreach (var value in values) parameters.Add(new DataList { new DataItemASCII(value) });
            // For example, Body("110", "90") gives [["", [["110"], ["90"]]]].
            return new DataList { new DataList { new DataItemASCII(""), parameters } };
        }

        [Fact]
        public void RecipesAreListedDownloadedUploadedAndDeleted()
        {
            // S7F19 returns the PPIDs as a flat list of ASCII items.
            var list = _host.Request(7, 19, new DataList());
            Assert.Contains("RCP01", ((DataList)list.Data).Select(x => x.GetString()));

            // S7F23 body is [PPID, MDLN, SOFTREV, process body] with eight values.
            var s7f24 = _host.Request(7, 23, new DataList { new DataItemASCII("NEW1"), new DataItemASCII("DEVSTRIP"), new DataItemASCII("1"), Body("110", "90", "26.5", "31", "5", "6", "7", "81.5") });
            Assert.Equal(0, s7f24.Data.GetValuet<byte>(0));
            // Event 1071 reports the PPID first and 1 as its second value after a download.
            var changed = _host.WaitEvent(1071);
            Assert.Equal("NEW1", changed[0].GetString());
            // The new recipe is expected in both the database table and the S7F20 list.
            Assert.Equal(1, changed[1].GetValuet<int>(0));
            Assert.Single(DataBase.Instance.Select("Recipe", "PPID = 'NEW1'"));
            list = _host.Request(7, 19, new DataList());
            Assert.Contains("NEW1", ((DataList)list.Data).Select(x => x.GetString()));

            var s7f26 = _host.Request(7, 25, new DataItemASCII("NEW1"));
            // The fourth item of S7F26 is the process body; the second element of its first entry
            // is the list of modules.
            var modules = (DataList)s7f26.Data[3][0][1];
            Assert.Equal("110", modules[0][1][0][1].GetString());
            Assert.Equal("81.5", modules[2][1][0][1].GetString());
            // Uploading an unknown PPID is answered with an empty process body instead of an
            // error.
            Assert.Equal(0, ((DataList)_host.Request(7, 25, new DataItemASCII("NONE")).Data[3]).Count);

            // A non-numeric value makes the program answer with S9F7 instead of S7F24 and create
            // no recipe.
            var bad = _host.Request(7, 23, new DataList { new DataItemASCII("BAD1"), new DataItemASCII("DEVSTRIP"), new DataItemASCII("1"), Body("fast") });
            Assert.Equal(9, bad.Stream);
            Assert.Equal(7, bad.Function);
            Assert.Null(RecipeManager.Instance.SearchRecipe("BAD1"));

            // S7F1 is answered with 1 for an existing PPID, 0 for a new one and 3 for a
            // 65-character PPID.
            Assert.Equal(1, _host.Request(7, 1, new DataList { new DataItemASCII("NEW1"), new DataItemUInt32(10) }).Data.GetValuet<byte>(0));
            Assert.Equal(0, _host.Request(7, 1, new DataList { new DataItemASCII("NONE"), new DataItemUInt32(10) }).Data.GetValuet<byte>(0));
            Assert.Equal(3, _host.Request(7, 1, new DataList { new DataItemASCII(new string('P', 65)), new DataItemUInt32(10) }).Data.GetValuet<byte>(0));

            // One missing PPID in the list fails the delete with 4, and the active recipe cannot
            // be deleted (1).
            Assert.Equal(4, _host.Request(7, 17, new DataList { new DataItemASCII("NEW1"), new DataItemASCII("NONE") }).Data.GetValuet<byte>(0));
            Assert.Equal(1, _host.Request(7, 17, new DataList { new DataItemASCII(MasterPLC.Instance.Booth.RxPPID) }).Data.GetValuet<byte>(0));
            // A successful delete removes the recipe from both the manager and the database table.
            Assert.Equal(0, _host.Request(7, 17, new DataList { new DataItemASCII("NEW1") }).Data.GetValuet<byte>(0));
            Assert.Null(RecipeManager.Instance.SearchRecipe("NEW1"));
            Assert.Empty(DataBase.Instance.Select("Recipe", "PPID = 'NEW1'"));
        }

        [Fact]
        public void ConstantChangeIsReportedAndAnUnknownConstantChangesNothing()
        {
            // Constant 3 is sent with an unknown constant 999; the test expects the whole request
            // to change nothing, so 31 is not reported.
            _host.Request(2, 15, new DataList { new DataList { new DataItemUInt32(3), new DataItemUInt32(31) }, new DataList { new DataItemUInt32(999), new DataItemUInt32(1) } });
            _host.Request(2, 15, new DataList { new DataList { new DataItemUInt32(3), new DataItemUInt32(30) } });
            // Only the second request changes the value, so the event is expected to report 30 for
            // constant 3, with its name.
            var report = _host.WaitEvent(1015);
            Assert.Equal(3u, report[0].GetValuet<uint>(0));
            Assert.Equal("T3", report[1].GetString());
            Assert.Equal(30u, report[2].GetValuet<uint>(0));
        }

        [Fact]
        public void StateChangeAndAlarmsAreReported()
        {
            // A value written into this PLC word is expected to appear as the first value of event
            // 1051.
            ProgramFixture.WritePlc(1000, 3);
            ProgramFixture.WaitUntil(() => _host.WaitEvent(1051)[0].GetValuet<int>(0) == 3);

            // The first click of this button is reported with event 1031, whose third value is 2;
            // the second click with event 1032.
            _program.Click(MainSystem.LayoutForm, "button1");
            Assert.Equal(2u, _host.WaitEvent(1031)[2].GetValuet<uint>(0));
            _program.Click(MainSystem.LayoutForm, "button1");
            _host.WaitEvent(1032);
        }

        [Fact]
        public void TerminalMessageIsShownToTheOperator()
        {
            // S10F3 body is [TID, text]; the program shows the text in a popup and passes it to
            // the PLC.
            _host.Request(10, 3, new DataList { new DataItemBinary(7), new DataItemASCII("Check DEV01 tank") });
            ProgramFixture.WaitUntil(() => _program.Ui(() => MainSystem.TerminalMsgForm.Visible));
            // The text is expected in the forty words the test reads, and the TID in the word
            // before them.
            ProgramFixture.WaitUntil(() => ProgramFixture.ReadPlc(1409, 40).GetString(0, 40) == "Check DEV01 tank");
            Assert.Equal(7, ProgramFixture.ReadPlc(1408, 1).GetWord(0));

            // The operator drags the popup by its title bar and lets go away from the grab point;
            // the mouse then passes over the bar with no button pressed.
            var form = MainSystem.TerminalMsgForm;
            // The popup's drag handle is a private field read by reflection.
            var bar = ProgramFixture.Field<Button>(form, "btnTitleBar");
            // Calls the protected mouse handlers of Control directly, at height 5 inside the bar.
            void Mouse(string name, MouseButtons button, int x) => typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(bar, new object[] { new MouseEventArgs(button, 1, x, 5, 0) });
            // Press at x 10 and release at x 30 are sent together on the UI thread to end the
            // drag.
            _program.Ui(() => { Mouse("OnMouseDown", MouseButtons.Left, 10); Mouse("OnMouseUp", MouseButtons.Left, 30); });
            int left = _program.Ui(() => form.Left);
            // A move with no button after release must leave the form where the release put it.
            _program.Ui(() => Mouse("OnMouseMove", MouseButtons.None, 60));
            Assert.Equal(left, _program.Ui(() => form.Left));
        }
    }
}
