/*
 * Drives the program's EFEM interface end to end through the running program that ProgramFixture
 * shares. It covers socket requests and answers, frame handling and logging, the IP01 load and
 * OP01 unload PIO handshakes, and the operator buttons. The tests act as the EFEM through
 * EfemClient, as the robot by setting bits in PLC words from 6000, and as the operator by changing
 * controls on the program's forms on its UI thread. Results are read from MasterPLC and Booth
 * flags, PLC memory, host events and the daily log files. The handshake tests restore the robot
 * word and ports in finally, so a failed test still leaves a clean start.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CIM.Tests
{
    /// <summary>The EFEM's jobs: its socket requests, and the load and unload PIO handshakes.</summary>
    [Collection("Program")]
    public class EfemTests
    {
        /// <summary>
        /// xUnit gives every class of the "Program" collection the same fixture and runs those
        /// classes one after another, so all of them share one program.
        /// </summary>
        private readonly ProgramFixture _program;
        private readonly Booth _booth = MasterPLC.Instance.Booth;
        private readonly MasterPLC _plc = MasterPLC.Instance;

        public EfemTests(ProgramFixture program) { _program = program; }

        /// <summary>
        /// Queues an EFEMPP command and blocks until Booth.TxEFEMPPID shows the new PPID. The empty
        /// string clears it, and whether a PPID is set changes the WORKSEQPP answers below.
        /// </summary>
        private void SetEfemPPID(string ppId)
        {
            var cmd = new Command(CommandType.EFEMPP);
            cmd.Values["SEQNO"] = 0;
            cmd.Values["PPID"] = ppId;
            _booth.AddCommand(cmd);
            ProgramFixture.WaitUntil(() => _booth.TxEFEMPPID == ppId);
        }

        /// <summary>
        /// A glass report as the EFEM sends it for handover port 1. The load test expects its
        /// glass, recipe, carrier and lot in host event 1311.
        /// </summary>
        private static object GlassReport(string glassId) => new
        {
            COMMAND = "GLASS_DATA_REPORT_REQUEST",
            HANDOVER_PORT = "1",
            GLASS_INFO = new { CARRIER_ID = "CAR1", PORT_ID = 1, SLOT_NO = 4, LOT_ID = "LOT1", GLASS_ID = glassId, USAGE = "PROD", MAPPED_GLASSCOUNT = 5, THIS_GLASSORDER = 4, FLIP_INFO = "N", PPID = "RCP01", PROCESS_STATE = 0 }
        };

        [Fact]
        public void RequestsAreAnsweredAsTheProtocolSays()
        {
            // Starts with no EFEM PPID, since the SEQNO 7 and 8 requests show that answers differ
            // once one is set.
            SetEfemPPID("");
            using (var efem = new EfemClient())
            {
                // PPAckList answers the entries in order: RCP01 is expected to be a known recipe
                // and NOPE is not.
                efem.Send(new { COMMAND = "WORKORDER_START_REQUEST", PPLIST = new[] { new { SEQNO = 1, PPID = "RCP01" }, new { SEQNO = 2, PPID = "NOPE" } } });
                var acks = efem.WaitFor("WORKORDER_START_RESPONSE")["PPAckList"];
                Assert.Equal((int)EFEMPPACKType.OK, (int)acks[0]["PPACK"]);
                Assert.Equal((int)EFEMPPACKType.NAK, (int)acks[1]["PPACK"]);

                efem.Send(new { COMMAND = "WORKSEQPP_START_REQUEST", SEQNO = 5, PPID = "NOPE" });
                Assert.Equal((int)EFEMPPACKType.NAK, (int)efem.WaitFor("WORKSEQPP_START_RESPONSE")["PPACK"]);

                // Picks whichever of RCP01 and RCP02 is not the booth's current recipe, so the
                // request asks for a change whatever an earlier test left selected.
                string other = _booth.RxPPID == "RCP01" ? "RCP02" : "RCP01";
                efem.Send(new { COMMAND = "WORKSEQPP_START_REQUEST", SEQNO = 6, PPID = other });
                var answer = efem.WaitFor("WORKSEQPP_START_RESPONSE");
                Assert.Equal(6, (int)answer["SEQNO"]);
                Assert.Equal((int)EFEMPPACKType.ReadyWithChangedPPID, (int)answer["PPACK"]);
                // Accepting the change must set both the EFEM PPID and the booth recipe, and write
                // the PPID into PLC words from 1468 and the SEQNO into word 1467.
                ProgramFixture.WaitUntil(() => _booth.TxEFEMPPID == other && _booth.RxPPID == other);
                Assert.Equal(other, ProgramFixture.ReadPlc(1468, 32).GetString(0, 32));
                Assert.Equal(6, ProgramFixture.ReadPlc(1467, 1).GetWord(0));

                // With the EFEM PPID now set, the same PPID gets ReadyForOtherPPID; after it is
                // cleared, the SEQNO 8 request gets Job_Processing.
                efem.Send(new { COMMAND = "WORKSEQPP_START_REQUEST", SEQNO = 7, PPID = other });
                Assert.Equal((int)EFEMPPACKType.ReadyForOtherPPID, (int)efem.WaitFor("WORKSEQPP_START_RESPONSE")["PPACK"]);
                SetEfemPPID("");
                efem.Send(new { COMMAND = "WORKSEQPP_START_REQUEST", SEQNO = 8, PPID = other });
                Assert.Equal((int)EFEMPPACKType.Job_Processing, (int)efem.WaitFor("WORKSEQPP_START_RESPONSE")["PPACK"]);

                efem.Send(new { COMMAND = "WORKSEQPP_END_REQUEST", SEQNO = 8 });
                Assert.Equal(8, (int)efem.WaitFor("WORKSEQPP_END_RESPONSE")["SEQNO"]);
                efem.Send(new { COMMAND = "MANUAL_START_REQUEST" });
                Assert.Equal(0, (int)efem.WaitFor("MANUAL_START_RESPONSE")["ACK"]);
                efem.Send(new { COMMAND = "PPLIST_REQUEST" });
                var list = efem.WaitFor("PPLIST_RESPONSE")["PPLIST"];
                // The PPLIST answer must list every RecipeManager recipe in the same order, each
                // with its explanation.
                Assert.Equal(RecipeManager.Instance.Recipes.Select(r => r.PPID), list.Select(p => (string)p["PPID"]));
                Assert.Equal("Develop standard", (string)list.First(p => (string)p["PPID"] == "RCP01")["EXPLANATION"]);

                // A frame split over two reads, then a bad frame and two frames in one read.
                var split = EfemClient.Frame(Newtonsoft.Json.JsonConvert.SerializeObject(GlassReport("SPLIT-1")));
                // The first 20 bytes end inside the JSON, and the pause makes it likely they
                // arrive as a read of their own. The program must hold the partial frame, and the
                // glass id reaches recvItem only after the rest arrives.
                efem.SendRaw(split.Take(20).ToArray());
                System.Threading.Thread.Sleep(200);
                efem.SendRaw(split.Skip(20).ToArray());
                ProgramFixture.WaitUntil(() => _plc.EFEMSocket.recvItem?.GLASS_INFO.GLASS_ID == "SPLIT-1");

                // One write carries an unparsable frame followed by two valid ones. Both answers
                // must still come, so a bad frame must neither stop the reader nor swallow the
                // frames behind it.
                efem.SendRaw(EfemClient.Frame("not json").Concat(EfemClient.Frame("{\"COMMAND\":\"MANUAL_START_REQUEST\"}")).Concat(EfemClient.Frame("{\"COMMAND\":\"MANUAL_START_REQUEST\"}")).ToArray());
                efem.WaitFor("MANUAL_START_RESPONSE");
                efem.WaitFor("MANUAL_START_RESPONSE");
                // These three are sent without waiting for answers; the final MANUAL_START round
                // trip shows the program still answers after handling them.
                efem.Send(new { COMMAND = "LOAD_RESPONSE_STAGE_NO", STAGENO = 1 });
                efem.Send(new { COMMAND = "UNLOAD_RESPONSE_STAGE_NO", STAGENO = 1 });
                efem.Send(new { COMMAND = "GLASS_SCRAP_NOTIFY_REQUEST", GLASS_INFO = new { GLASS_ID = "S1" } });
                efem.Send(new { COMMAND = "MANUAL_START_REQUEST" });
                efem.WaitFor("MANUAL_START_RESPONSE");
            }

            // The EFEM log is one file per day; it must hold an error line for the bad frame and
            // the raw JSON of a request and its response.
            string log = File.ReadAllText(Path.Combine("Log", "EFEM", $"EFEM_{DateTime.Now:yyyyMMdd}.log"));
            Assert.Contains("EFEM,Error,Receive,", log);
            Assert.Contains("Receive,{\"COMMAND\":\"PPLIST_REQUEST\"}", log);
            Assert.Contains("Send,{\"COMMAND\":\"PPLIST_RESPONSE\"", log);
        }

        /// <summary>
        /// Finds the named check box on LayoutForm and clears it through _program.Ui, because
        /// WinForms controls are changed on the thread that owns them.
        /// </summary>
        private void UncheckOnLayout(string name)
        {
            var box = ProgramFixture.Field<System.Windows.Forms.CheckBox>(MainSystem.LayoutForm, name);
            _program.Ui(() => box.Checked = false);
        }

        /// <summary>
        /// Sets or clears one bit of PLC word 6000 + word by reading the whole word and writing it
        /// back, which keeps the word's other bits. Example: word 1, bit 2, on, with 0x0001 stored
        /// at 6001, writes 0x0005.
        /// </summary>
        private static void Robot(int word, int bit, bool on)
        {
            int address = 6000 + word;
            int value = ProgramFixture.ReadPlc(address, 1).GetWord(0);
            ProgramFixture.WritePlc(address, on ? value | (1 << bit) : value & ~(1 << bit));
        }

        [Fact]
        public void LoadHandshakeWritesTheReceivedGlassIntoIP01()
        {
            // The host connection collects the events checked at the end; PortInit resets the
            // ports here and again in finally.
            var host = _program.ConnectHost();
            _program.PortInit();
            try
            {
                using (var efem = new EfemClient())
                {
                    // Selects RCP01 on the booth and gives the EFEM the same PPID before the
                    // robot's first bit goes up.
                    var select = new Command(CommandType.PPSelect);
                    select.Values["PPID"] = "RCP01";
                    _booth.AddCommand(select);
                    ProgramFixture.WaitUntil(() => _booth.RxPPID == "RCP01");
                    SetEfemPPID("RCP01");
                    Robot(1, 0, true);
                    // "IP01 disable", checked at start, holds the handshake until the operator unchecks it.
                    ProgramFixture.WaitUntil(() => _plc.TxIP01_Auto && _plc.RxIP01_Auto);
                    ProgramFixture.WaitScan();
                    Assert.Equal(PIOStep_IP01_Load.None, _plc._pioLoadStep);
                    UncheckOnLayout("chbIP01disable");
                    // Once unchecked, the program must request glass data and wait in
                    // GlassDataReportOnCheck; the report sent next supplies the glass that ends up
                    // in track 0.
                    ProgramFixture.WaitUntil(() => _plc.TxIP01_GlassDataRequest && _plc._pioLoadStep == PIOStep_IP01_Load.GlassDataReportOnCheck);
                    efem.Send(GlassReport("LOAD-1"));
                    // The robot bits of word 1 go up in the order 2, 3, 4 as the program answers,
                    // then come down 4, 3, 2. Bit 1 then ends the exchange, and the step returns
                    // to None with load request and enable off.
                    Robot(1, 2, true);
                    ProgramFixture.WaitUntil(() => _plc.TxIP01_LoadRequest && _plc.TxIP01_LoadEnable);
                    Robot(1, 3, true);
                    Robot(1, 4, true);
                    ProgramFixture.WaitUntil(() => _plc.TxIP01_LoadCompleteConfirm);
                    Assert.Equal("LOAD-1", _plc.Tracks[0].RxGlassId);
                    Robot(1, 4, false);
                    Robot(1, 3, false);
                    Robot(1, 2, false);
                    Robot(1, 1, true);
                    ProgramFixture.WaitUntil(() => _plc._pioLoadStep == PIOStep_IP01_Load.None && !_plc.TxIP01_LoadEnable && !_plc.TxIP01_LoadRequest);
                    // Event 1311 must carry the values of the report sent above, in this order.
                    var start = host.WaitEvent(1311);
                    Assert.Equal(new[] { "IP01", "LOAD-1", "RCP01", "1", "CAR1", "LOT1", "4" }, start.Select(v => v.GetString()));
                }
                // The daily PIO log must show the load step passing through CompleteConfirmOn and
                // Completed.
                string log = File.ReadAllText(Path.Combine("Log", "EFEM_PIO", $"EFEM_PIO_{DateTime.Now:yyyyMMdd}.log"));
                Assert.Contains("PIOStep_IP01_Load,CompleteConfirmOn", log);
                Assert.Contains("PIOStep_IP01_Load,Completed", log);
            }
            finally
            {
                // Clears all robot bits of word 1 even after a failed assert, then the EFEM PPID
                // and the ports, so the next test doesn't start mid-handshake.
                ProgramFixture.WritePlc(6001, 0);
                SetEfemPPID("");
                _program.PortInit();
            }
        }

        [Fact]
        public void UnloadHandshakeReportsTheGlassAndClearsOP01()
        {
            var host = _program.ConnectHost();
            // Track 15 is OP01, and a carrier written into it gives the handshake a glass to hand
            // out.
            var op01 = _plc.Tracks[15];
            _program.PortInit();
            try
            {
                using (var efem = new EfemClient())
                {
                    UncheckOnLayout("chbOP01disable");
                    op01.WriteIP01LoadCarrier("G-OUT", "RCP01", 1, "CAR1", "LOT1", 3, 5, 5, "PROD", 0, "N");
                    ProgramFixture.WaitUntil(() => op01.contain && op01.trackSetp == Track.eTrackStep.occupied);
                    // Raising bit 0 of word 3 makes the program itself report this glass to the
                    // EFEM, with handover port 2 and ULGFlag "last".
                    Robot(3, 0, true);
                    var report = efem.WaitFor("GLASS_DATA_REPORT_REQUEST");
                    Assert.Equal("G-OUT", (string)report["GLASS_INFO"]["GLASS_ID"]);
                    Assert.Equal("last", (string)report["GLASS_INFO"]["ULGFlag"]);
                    Assert.Equal("2", (string)report["HANDOVER_PORT"]);
                    ProgramFixture.WaitUntil(() => _plc.TxOP_GlassDataReport && _plc.TxOP_UnloadRequest && _plc.TxOP_UnloadEnable);
                    // The robot then raises bits 3 and 4, and completion must empty OP01. Bits 4
                    // and 3 then drop, and bit 1 returns the unload step to None.
                    Robot(3, 3, true);
                    ProgramFixture.WaitUntil(() => !_plc.TxOP_UnloadRequest);
                    Robot(3, 4, true);
                    ProgramFixture.WaitUntil(() => _plc.TxOP_UnloadCompleteConfirm && op01.RxGlassId == "" && !op01.contain);
                    Robot(3, 4, false);
                    Robot(3, 3, false);
                    Robot(3, 1, true);
                    ProgramFixture.WaitUntil(() => _plc._pioUnloadStep == PIOStep_OP01_Unload.None && !_plc.TxOP_UnloadEnable && !_plc.TxOP_UnloadCompleteConfirm);
                    // Event 1312 carries the glass id as its second value. WaitEvent(1102) is
                    // repeated until an event whose first value is OP01 turns up.
                    Assert.Equal("G-OUT", host.WaitEvent(1312)[1].GetString());
                    ProgramFixture.WaitUntil(() => host.WaitEvent(1102)[0].GetString() == "OP01");
                }
            }
            finally
            {
                // Clears robot word 3 whatever the outcome, then resets the ports.
                ProgramFixture.WritePlc(6003, 0);
                _program.PortInit();
            }
        }

        [Fact]
        public void OperatorToolsDriveTheEfemInterface()
        {
            // Sets an EFEM PPID so the work-init button has something to clear, and waits for
            // RightForm's label to show it.
            SetEfemPPID("RCP01");
            ProgramFixture.WaitUntil(() => _program.Ui(() => ProgramFixture.Field<System.Windows.Forms.Label>(MainSystem.RightForm, "lblEFEMPPID").Text) == "RCP01");
            _program.Click(MainSystem.RightForm, "btnEFEMWorkInit");
            // The button must clear both the booth's EFEM PPID and the label.
            ProgramFixture.WaitUntil(() => _booth.TxEFEMPPID == "");
            ProgramFixture.WaitUntil(() => _program.Ui(() => ProgramFixture.Field<System.Windows.Forms.Label>(MainSystem.RightForm, "lblEFEMPPID").Text) == "");

            var layout = MainSystem.LayoutForm;
            var buttonPIO = ProgramFixture.Field<System.Windows.Forms.CheckBox>(layout, "chbButtonPIO");
            // The ButtonPIO box stays checked while the manual PIO buttons are clicked, and
            // finally always unchecks it.
            _program.Ui(() => buttonPIO.Checked = true);
            try
            {
                // Load enable must set the PLC flag and make its ValueCtl read "True";
                // btnEFEMPIOInit must then clear the flag.
                _program.Click(layout, "btnTxIP_LoadEnable");
                ProgramFixture.WaitUntil(() => _plc.TxIP01_LoadEnable);
                ProgramFixture.WaitUntil(() => _program.Ui(() => ProgramFixture.Field<ValueCtl>(layout, "TxIP_LoadEnable").Value) == "True");
                _program.Click(layout, "btnEFEMPIOInit");
                ProgramFixture.WaitUntil(() => !_plc.TxIP01_LoadEnable);
            }
            finally
            {
                _program.Ui(() => buttonPIO.Checked = false);
            }

            using (var efem = new EfemClient())
            {
                efem.Send(GlassReport("SEND-1"));
                ProgramFixture.WaitUntil(() => _plc.EFEMSocket.recvItem?.GLASS_INFO.GLASS_ID == "SEND-1");
                // Send glass data must return the report just received. The other buttons send a
                // fixed scrap glass id, the full recipe list and an equipment-state text.
                _program.Click(layout, "btnSendGlassData");
                Assert.Equal("SEND-1", (string)efem.WaitFor("GLASS_DATA_REPORT_REQUEST")["GLASS_INFO"]["GLASS_ID"]);
                _program.Click(layout, "btnSendGlassScrap");
                Assert.Equal("GlassID-1", (string)efem.WaitFor("GLASS_SCRAP_NOTIFY_REQUEST")["GLASS_INFO"]["GLASS_ID"]);
                _program.Click(layout, "btnSendPPID");
                Assert.Equal(RecipeManager.Instance.RecipeCount, efem.WaitFor("PPLIST_RESPONSE")["PPLIST"].Count());
                _program.Click(layout, "btnSendEqpStateInfo");
                Assert.Equal("alarm-1", (string)efem.WaitFor("EQP_STATE_INFO")["ESTATETEXT"]);
            }
        }
    }
}
