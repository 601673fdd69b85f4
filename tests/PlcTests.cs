/*
 * Drives the running program end to end through its PLC memory, its host link, an EFEM client and
 * its forms. The test plays the PLC by reading and writing words over the Melsec Ethernet link,
 * then waits for the program's scans to react. All tests share one ProgramFixture through the
 * Program collection, and with it the MasterPLC and HostGem singletons. So a test that changes
 * tracks, modes or flags puts them back, often in a finally block. Checks poll with WaitUntil
 * because the program updates on its own scan cycle, and several compare SystemErrors before and
 * after.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CIM.Tests
{
    /// <summary>Booth and tracks against the PLC stand-in, with the program playing the PLC side.</summary>
    [Collection("Program")]
    public class PlcTests
    {
        private readonly ProgramFixture _program;
        /// <summary>
        /// The singleton's booth, so its state carries over from earlier tests; assertions compare
        /// against a captured value where the starting state is unknown.
        /// </summary>
        private readonly Booth _booth = MasterPLC.Instance.Booth;

        public PlcTests(ProgramFixture program) { _program = program; }

        /// <summary>
        /// Packs text into a block of the given number of words at the given address and writes it
        /// in one call, so the program reads it like text the PLC wrote.
        /// </summary>
        private static void WriteText(int address, int words, string text)
        {
            var map = new ZaionIO.MemoryMap();
            map.InitToWordMap(0, 168, address, words);
            map.SetString(0, words, text);
            MasterPLC.Instance.MelsecEthernet.WriteWord(map);
        }

        [Fact]
        public void BoothMemoryIsParsedAndShownAndPauseButtonFlipsIt()
        {
            // Bit 3 of word 1007 must surface as AlarmStatus index 5*16+3 = 83, which ties word
            // 1002+5 to the sixth 16-bit alarm word.
            ProgramFixture.WritePlc(1000 + 2 + 5, 1 << 3);
            ProgramFixture.WritePlc(1134, 1234);
            ProgramFixture.WritePlc(1146, 25);
            WriteText(1102, 32, "RCP02");
            ProgramFixture.WaitUntil(() => _booth.AlarmStatus[5 * 16 + 3] && _booth.RxPPID == "RCP02" && _booth.MotorSpeed == 1234);
            // Expects exactly one alarm set, which relies on earlier tests having left every other
            // alarm bit clear.
            Assert.Equal(1, _booth.AlarmSetCount);
            // The PLC values must reach the host's status variables as floats, not only the booth
            // fields.
            Assert.Equal(1234f, HostGem.Instance.m_svidPV_MotorSpeed.Data.Value);
            Assert.Equal(25f, HostGem.Instance.m_svidDEV01_PV_StorageTank_Temperature.Data.Value);
            // Clears the alarm word again so later tests start without this alarm raised.
            ProgramFixture.WritePlc(1007, 0);

            _program.Click(MainSystem.RightForm, "btnBooth");
            ProgramFixture.WaitUntil(() => _program.Ui(() => MainSystem.BoothForm?.Visible == true));
            var form = MainSystem.BoothForm;
            // Waits on the slowest field first; once it shows 25 the other two are read directly.
            ProgramFixture.WaitUntil(() => _program.Ui(() => ProgramFixture.Field<ValueCtl>(form, "rxDEV01StorageTankTemperature").Value) == "25");
            Assert.Equal("1234", _program.Ui(() => ProgramFixture.Field<ValueCtl>(form, "rxMotorSpeed").Value));
            Assert.Equal("RCP02", _program.Ui(() => ProgramFixture.Field<ValueCtl>(form, "rxPPID").Value));
            _program.Click(form, "btnClose");
            // The close button disposes the form, and MainSystem.BoothForm returns to null, so the
            // next test can open it again.
            ProgramFixture.WaitUntil(() => MainSystem.BoothForm == null);

            int errors = ProgramFixture.SystemErrors();
            bool paused = _booth.RxIsPuase;
            _program.Click(MainSystem.BottomForm, "btnEqpState");
            // The button flips pause, whatever the starting state; the test waits for the change,
            // not for a fixed value.
            ProgramFixture.WaitUntil(() => _booth.RxIsPuase != paused);
            // Equipment state must read Maintenance exactly while paused.
            ProgramFixture.WaitUntil(() => (_booth.RxEqpState == eEqpState.Maintenance) == _booth.RxIsPuase);
            _program.Click(MainSystem.BottomForm, "btnEqpState");
            // A second click restores the original pause state, so the fixture is left as found.
            ProgramFixture.WaitUntil(() => _booth.RxIsPuase == paused);
            Assert.Equal(errors, ProgramFixture.SystemErrors());
        }

        [Fact]
        public void TowerLampRequestsWriteOnlyAKnownColourAndStateWithTheirRequestBit()
        {
            var host = _program.ConnectHost();
            // The host answers 0 to all three commands, so any filtering of unknown colour or
            // state happens after the reply.
            Assert.Equal(0, host.RemoteCommand("SIGNAL_TOWER", "COLOR", "Pink", "STATE", "On"));
            Assert.Equal(0, host.RemoteCommand("SIGNAL_TOWER", "COLOR", "Green", "STATE", "Dim"));
            Assert.Equal(0, host.RemoteCommand("SIGNAL_TOWER", "COLOR", "Yellow", "STATE", "On"));
            // Bit 5 of word 1401 is the request bit that must accompany the lamp words.
            ProgramFixture.WaitUntil(() => ProgramFixture.ReadPlc(1401, 1).GetBit5(0));
            var lamps = ProgramFixture.ReadPlc(1449, 3);
            // Only the Yellow/On request leaves a mark: the middle of the three lamp words becomes
            // 1, while Pink (unknown colour) and Dim (unknown state) write nothing.
            Assert.Equal(new[] { 0, 1, 0 }, new[] { lamps.GetWord(0), lamps.GetWord(1), lamps.GetWord(2) });
        }

        [Fact]
        public void LoadedGlassFlowsTrackByTrackToOP01WithItsReports()
        {
            var host = _program.ConnectHost();
            var tracks = MasterPLC.Instance.Tracks;
            _program.PortInit();

            try
            {
                FlowToOP01(host, tracks);
            }
            finally
            {
                // Clears the tracks again even if the flow fails, so a half-moved glass cannot
                // break later tests.
                _program.PortInit();
            }
        }

        private void FlowToOP01(HostLink host, System.Collections.Generic.List<Track> tracks)
        {
            // A closed track window no longer listens: the scans that move the glass over it run whole.
            _program.Click(_program.OpenTrack(tracks[15]), "btnClose");
            ProgramFixture.WaitUntil(() => ProgramFixture.Field<TrackForm>(tracks[15], "_form") == null);
            // Snapshots the error count after closing the window, so only errors from the flow
            // itself are counted.
            int errors = ProgramFixture.SystemErrors();
            _program.Click(MainSystem.LayoutForm, "btnIP01LoadCarrier");
            ProgramFixture.WaitUntil(() => tracks[0].RxGlassId == "glassid");
            _program.Click(MainSystem.LayoutForm, "btnIP01ContainStep");
            // Each track holds its glass for 200 s before it hands it on: the test moves each hold's start back.
            ProgramFixture.WaitUntil(() =>
            {
                // Rewinds every hold that began within the last 200 s, on each poll, so each track
                // hands the glass on almost at once; the 120000 ms timeout covers all sixteen
                // tracks.
                foreach (var held in tracks.Where(t => t.containTime > DateTime.Now.AddSeconds(-200)))
                    held.containTime = DateTime.Now.AddSeconds(-200);
                return tracks[15].RxGlassId == "glassid" && tracks[15].trackSetp == Track.eTrackStep.occupied;
            }, 120000);

            // The carrier load event for IP01 must come before any per-track events.
            Assert.Equal("IP01", host.WaitEvent(1311)[0].GetString());
            // One 1101 event per track, in track order, each with the unit, glass id and recipe.
            foreach (var track in tracks)
            {
                var start = host.WaitEvent(1101);
                Assert.Equal(track.UnitId, start[0].GetString());
                Assert.Equal("glassid", start[1].GetString());
                Assert.Equal("ppid", start[2].GetString());
            }
            var process = host.WaitEvent(1401);
            Assert.Equal("DEV01", process[0].GetString());
            // The DEV01 report carries a list of exactly ten items, the first being "1".
            Assert.Equal(10, ((Semi.Secs.Items.DataList)process[2]).Count);
            Assert.Equal("1", process[2][0].GetString());
            // Consumes the remaining expected events so none is left waiting in the host queue.
            foreach (var ceid in new uint[] { 1102, 1201, 1202 }) host.WaitEvent(ceid);

            Assert.Equal("glassid", HostGem.Instance.m_svidOP01_GlassID.Data.Value);
            // The glass id moves to OP01 and is blanked at DEV01, not kept at both.
            Assert.Equal("", HostGem.Instance.m_svidDEV01_GlassID.Data.Value);
            // Each of the first fifteen tracks has its request double word at 2000 + index*200 +
            // 180 (track 0 at 2180, track 14 at 4980); all must drop back to 0 once handled.
            ProgramFixture.WaitUntil(() => tracks.Take(15).All(t => ProgramFixture.ReadPlc(2000 + tracks.IndexOf(t) * 200 + 180, 2).GetDWord(0) == 0));

            // The hover handler is private, so it is invoked by reflection on the UI thread to
            // build the tooltip.
            var hover = typeof(Track).GetMethod("TrackCtl_MouseHover", BindingFlags.Instance | BindingFlags.NonPublic);
            var control = ProgramFixture.Field<ZaionCtl.TrackCtl>(tracks[15], "_trackCtl");
            _program.Ui(() => hover.Invoke(tracks[15], new object[] { control, EventArgs.Empty }));
            Assert.Contains("GlassId = glassid", _program.Ui(() => MainSystem.LayoutForm.LayoutToolTip.GetToolTip(control)));

            // The system log file is named by today's date.
            string log = File.ReadAllText(Path.Combine("Log", "System", $"System_{DateTime.Now:yyyyMMdd}.log"));
            Assert.Contains("RS05,Normal,eTrackStep,moduleEnd", log);
            Assert.Equal(errors, ProgramFixture.SystemErrors());
        }

        [Fact]
        public void RequestsRaisedInOneScanAreEachAnsweredOnceAndAllCleared()
        {
            var host = _program.ConnectHost();
            var ip01 = MasterPLC.Instance.Tracks[0];
            _program.PortInit();

            // The PLC raises occupied and module start in one write on the load track.
            ProgramFixture.WritePlc(2180, 0b0101);
            Assert.Equal("IP01", host.WaitEvent(1201)[0].GetString());
            Assert.Equal("IP01", host.WaitEvent(1101)[0].GetString());
            // Both bits must be lowered after the replies.
            ProgramFixture.WaitUntil(() => ProgramFixture.ReadPlc(2180, 2).GetDWord(0) == 0);
            // No second occupied event within 200 ms shows the request was answered only once.
            Assert.Throws<TimeoutException>(() => host.WaitEvent(1201, 200));

            // In manual mode every request of the track is dropped at once.
            _program.Click(MainSystem.BottomForm, "btnEqpState");
            ProgramFixture.WaitUntil(() => !ip01.auto);
            try
            {
                // All four request bits at once; none may be answered, yet all must still be
                // cleared.
                ProgramFixture.WritePlc(2180, 0b1111);
                ProgramFixture.WaitUntil(() => ProgramFixture.ReadPlc(2180, 2).GetDWord(0) == 0);
            }
            finally
            {
                // Restores auto mode even when the check fails, since later tests rely on it.
                _program.Click(MainSystem.BottomForm, "btnEqpState");
                ProgramFixture.WaitUntil(() => ip01.auto);
            }
        }

        [Fact]
        public void OutsideSimulationThePPIDRequestIsLoweredOnThePlcAnswer()
        {
            var host = _program.ConnectHost();
            // Picks the recipe not currently selected so the selection is a real change.
            string other = _booth.RxPPID == "RCP02" ? "RCP01" : "RCP02";
            // With simulation off the program does not finish the request on its own and waits for
            // the PLC's answer.
            MainSystem.simulationMode = false;
            try
            {
                Assert.Equal(0, host.RemoteCommand("PPSELECT", "PPID", other));
                ProgramFixture.WaitUntil(() => _booth.TxPPIDSet);
                // Bit 10 of word 1400 plays the PLC's answer; the program must then lower bit 10
                // of word 1401.
                ProgramFixture.WritePlc(1400, 1 << 10);
                ProgramFixture.WaitUntil(() => !ProgramFixture.ReadPlc(1401, 1).GetBitA(0));
            }
            finally
            {
                // Clears the answer bit and turns simulation back on for the other tests.
                ProgramFixture.WritePlc(1400, 0);
                MainSystem.simulationMode = true;
            }
        }

        [Fact]
        public void TrackFormShowsTheTrackAndItsButtonsActOnIt()
        {
            var host = _program.ConnectHost();
            var track = MasterPLC.Instance.Tracks[15];
            // Clears the track first, so the first scrap attempt finds no glass and fails.
            _program.PortInit();
            var form = _program.OpenTrack(track);

            _program.Click(form, "btnScrap");
            Assert.Contains("Scrap Fail", _program.AnswerMessageBox());

            _program.Click(form, "btnContain");
            ProgramFixture.WaitUntil(() => track.contain);
            ProgramFixture.WaitUntil(() => _program.Ui(() => ProgramFixture.Field<ValueCtl>(form, "rxContain").Value) == "ON");
            // Track 15 occupies words 5000 onward (2000 + 15*200): its glass id is written there
            // and the order values at offsets 81 and 83.
            WriteText(5000, 16, "SCRAP-1");
            ProgramFixture.WritePlc(5000 + 81, 3);
            ProgramFixture.WritePlc(5000 + 83, 4);
            ProgramFixture.WaitUntil(() => _program.Ui(() => ProgramFixture.Field<ValueCtl>(form, "rxGlassId").Value) == "SCRAP-1" && track.RxThisGlassOrder == 4);

            // The EFEM client is opened before the scrap so it receives the notification.
            using (var efem = new EfemClient())
            {
                _program.Click(form, "btnScrap");
                // Confirming the dialog, which names the glass, sends the scrap notices to the
                // EFEM and host.
                Assert.Contains("SCRAP-1", _program.AnswerMessageBox(DialogResult.Yes));
                var scrap = efem.WaitFor("GLASS_SCRAP_NOTIFY_REQUEST")["GLASS_INFO"];
                Assert.Equal("SCRAP-1", (string)scrap["GLASS_ID"]);
                Assert.Equal(4, (int)scrap["THIS_GLASSORDER"]);
                Assert.Equal("SCRAP-1", host.WaitEvent(1321)[1].GetString());
            }
            // A scrap empties the track and drops its contain flag.
            ProgramFixture.WaitUntil(() => track.RxGlassId == "" && !track.contain);

            _program.Click(form, "btnContain");
            ProgramFixture.WaitUntil(() => track.contain);
            // Track init also clears a contain flag set by hand.
            _program.Click(form, "btnTrackInit");
            ProgramFixture.WaitUntil(() => !track.contain);
            _program.Click(form, "btnClose");
        }
    }
}
