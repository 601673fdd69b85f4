/*
 * Drives the operator screens with their own buttons and checks the program's state behind them:
 * login and auto logout, the bottom and right panels, the layout form's recipe tools and the
 * output log. Clicks, field edits and reads of form controls all go through the fixture's Ui
 * helper, and private controls are reached with ProgramFixture.Field. The right-panel test also
 * opens a host link so it can see the events each control-state change reports.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Semi.Gem.State;
using Xunit;

namespace CIM.Tests
{
    /// <summary>The operator's screens, driven through their own buttons.</summary>
    [Collection("Program")]
    public class OperatorTests
    {
        private readonly ProgramFixture _program;

        public OperatorTests(ProgramFixture program) { _program = program; }

        /// <summary>
        /// Clicks the login button and polls the open forms until a visible LoginForm appears.
        /// </summary>
        private LoginForm OpenLogin()
        {
            _program.Click(MainSystem.RightForm, "btnLogin");
            LoginForm login = null;
            // The lambda assigns login as a side effect, so the form found by the last poll is
            // returned.
            ProgramFixture.WaitUntil(() => (login = _program.Ui(() => Application.OpenForms.OfType<LoginForm>().FirstOrDefault(f => f.Visible))) != null);
            return login;
        }

        private void LogIn(LoginForm login, string id, string password)
        {
            // Both fields are set in one UI call before the click.
            _program.Ui(() => { ProgramFixture.Field<TextBox>(login, "txtID").Text = id; ProgramFixture.Field<TextBox>(login, "txtPassword").Text = password; });
            _program.Click(login, "btnLogin");
        }

        /// <summary>
        /// Trimmed because the button text can carry surrounding spaces.
        /// </summary>
        private string LoginButtonText => _program.Ui(() => ProgramFixture.Field<ZaionCtl.GlassButton>(MainSystem.RightForm, "btnLogin").Text.Trim());

        [Fact]
        public void LogInAndOutWithAdminAUserRowAndAutoLogout()
        {
            var login = OpenLogin();
            // A wrong password shows a message box containing "failed" and keeps the user at
            // Guest.
            LogIn(login, "Admin", "wrong");
            Assert.Contains("failed", _program.AnswerMessageBox());
            Assert.Equal(UserLevel.Guest, User.Instance.UserLevel);
            LogIn(login, "Admin", "Admin");
            ProgramFixture.WaitUntil(() => User.Instance.UserLevel == UserLevel.Admin);
            ProgramFixture.WaitUntil(() => LoginButtonText == "LogOut");

            _program.Click(MainSystem.RightForm, "btnLogin");
            ProgramFixture.WaitUntil(() => User.Instance.UserLevel == UserLevel.Guest);
            ProgramFixture.WaitUntil(() => LoginButtonText == "LogIn");

            LogIn(OpenLogin(), "oper1", "1234");
            ProgramFixture.WaitUntil(() => User.Instance.UserLevel == UserLevel.Operator);
            Assert.Equal("Operator", User.Instance.UserName);

            // The form's message filter ends a session after Interval of idle time.
            var filter = _program.Form.m_msgFilter;
            int interval = filter.Interval;
            // A 300 ms interval lets the test see the auto logout without waiting the normal time.
            filter.Interval = 300;
            try
            {
                ProgramFixture.WaitUntil(() => User.Instance.UserLevel == UserLevel.Guest);
            }
            finally
            {
                // Restored in finally so a failed wait does not leave the short interval for later
                // tests.
                filter.Interval = interval;
            }
        }

        [Fact]
        public void BottomPanelBringsBackFormsShowsGemDataAndAsksBeforeExit()
        {
            // Both forms are hidden first so the bottom-panel buttons have something to bring
            // back.
            _program.Ui(() => { MainSystem.LayoutForm.Hide(); MainSystem.OutputForm.Hide(); });
            _program.Click(MainSystem.BottomForm, "btnLayout");
            _program.Click(MainSystem.BottomForm, "btnOutput");
            ProgramFixture.WaitUntil(() => _program.Ui(() => !MainSystem.LayoutForm.IsHidden && !MainSystem.OutputForm.IsHidden));

            var gem = MainSystem.HostGemForm;
            _program.Click(MainSystem.BottomForm, "btnGemData");
            ProgramFixture.WaitUntil(() => _program.Ui(() => !gem.IsHidden));
            // The table is emptied before Reload so the row count proves the reload refilled it.
            var dvid = ProgramFixture.Field<DataTable>(gem, "dtDVID");
            _program.Ui(() => dvid.Rows.Clear());
            _program.Click(gem, "btnReload");
            ProgramFixture.WaitUntil(() => _program.Ui(() => dvid.Rows.Count) > 0);
            var svid = ProgramFixture.Field<DataTable>(gem, "dtSVID");
            var ceid = ProgramFixture.Field<DataTable>(gem, "dtCEID");
            Assert.Equal(HostGem.Instance.m_listGemVID.Count(v => v.IsDVID), _program.Ui(() => dvid.Rows.Count));
            // Status variable 203 is expected to be listed under the name EqpState.
            Assert.Contains(_program.Ui(() => svid.Rows.Cast<DataRow>().ToList()), r => (uint)r["ID"] == 203 && (string)r["Name"] == "EqpState");
            var stateEvent = _program.Ui(() => ceid.Rows.Cast<DataRow>().First(r => r["CEID"] is uint id && id == 1051));
            Assert.Equal(2u, stateEvent["ReportID"]);
            Assert.Equal(203u, stateEvent["ID"]);
            _program.Ui(() => gem.Hide());

            _program.Click(MainSystem.BottomForm, "btnExit");
            // The exit question must mention "terminate"; answering No must keep the main form
            // open.
            Assert.Contains("terminate", _program.AnswerMessageBox(DialogResult.No));
            Assert.True(_program.Ui(() => _program.Form.Visible));
        }

        [Fact]
        public void RightPanelChangesControlStateAndOpensWarnings()
        {
            // The link is needed to see the events each button reports.
            var host = _program.ConnectHost();
            var state = HostGem.Instance.svidControlState.Data;

            _program.Click(MainSystem.RightForm, "btnLocal");
            ProgramFixture.WaitUntil(() => state.Value == eControlState.OnlineLocal);
            host.WaitEvent(1002);
            _program.Click(MainSystem.RightForm, "btnRemote");
            ProgramFixture.WaitUntil(() => state.Value == eControlState.OnlineRemote);
            host.WaitEvent(1003);
            _program.Click(MainSystem.RightForm, "btnOFFLINE");
            ProgramFixture.WaitUntil(() => state.Value == eControlState.HostOffline);
            host.WaitEvent(1001);
            _program.Click(MainSystem.RightForm, "btnLocal");
            // Local pressed from HostOffline gives EquipmentOffline, reported with event 1001 like
            // the other offline state.
            ProgramFixture.WaitUntil(() => state.Value == eControlState.EquipmentOffline);
            Assert.Equal((byte)eControlState.EquipmentOffline, host.WaitEvent(1001)[0].GetValuet<byte>(0));

            // The warning form is read through MainSystem and may be null until the button has
            // created it.
            _program.Click(MainSystem.RightForm, "btnWarning");
            ProgramFixture.WaitUntil(() => _program.Ui(() => MainSystem.WarningForm?.Visible == true));
            _program.Ui(() => MainSystem.WarningForm.Close());
            // OFFLINE from EquipmentOffline goes to HostOffline; the host's online request then
            // returns the program to OnlineRemote for later tests.
            _program.Click(MainSystem.RightForm, "btnOFFLINE");
            ProgramFixture.WaitUntil(() => state.Value == eControlState.HostOffline);
            Assert.Equal(0, host.Request(1, 17, new Semi.Secs.Items.DataList()).Data.GetValuet<byte>(0));
            ProgramFixture.WaitUntil(() => state.Value == eControlState.OnlineRemote);
        }

        [Fact]
        public void LayoutFormSelectsPPIDAndManagesRecipes()
        {
            var layout = MainSystem.LayoutForm;
            var booth = MasterPLC.Instance.Booth;
            var ppid = ProgramFixture.Field<TextBox>(layout, "txtPPID");
            var track = MasterPLC.Instance.Tracks[5];

            _program.Ui(() => ppid.Text = "NOPE");
            _program.Click(layout, "btnPPIDSelect");
            Assert.Equal("PPID Abnormal", _program.AnswerMessageBox());
            track.WriteString(0, "GLASS-Y");
            ProgramFixture.WaitUntil(() => track.RxGlassId == "GLASS-Y");
            _program.Ui(() => ppid.Text = "RCP02");
            _program.Click(layout, "btnPPIDSelect");
            Assert.Equal("PPID Abnormal", _program.AnswerMessageBox());
            track.WriteString(0, "\0\0\0\0\0\0\0\0");
            ProgramFixture.WaitUntil(() => track.RxGlassId == "");
            // Picks the recipe not currently active so the selection can be seen in the booth's
            // PPID.
            string other = booth.RxPPID == "RCP02" ? "RCP01" : "RCP02";
            _program.Ui(() => ppid.Text = other);
            _program.Click(layout, "btnPPIDSelect");
            ProgramFixture.WaitUntil(() => booth.RxPPID == other);

            var change = ProgramFixture.Field<TextBox>(layout, "txtChangePPID");
            _program.Ui(() => change.Text = "OPR1");
            _program.Click(layout, "btnCreate");
            ProgramFixture.WaitUntil(() => RecipeManager.Instance.SearchRecipe("OPR1") != null);
            _program.Click(layout, "btnPPIDModify");
            // The modify button is expected to store 22 in this column of the OPR1 row.
            ProgramFixture.WaitUntil(() => DataBase.Instance.Select("Recipe", "PPID = 'OPR1'").Single()["DEV01_MixingTankCleaningCycle"].ToString() == "22");
            _program.Click(layout, "btnPPIDDel");
            ProgramFixture.WaitUntil(() => RecipeManager.Instance.SearchRecipe("OPR1") == null && DataBase.Instance.Select("Recipe", "PPID = 'OPR1'").Length == 0);
        }

        [Fact]
        public void OutputShowsTheNewestHundredSystemLogLines()
        {
            // Writes 120 lines, more than the output box keeps.
            for (int i = 0; i < 120; i++)
                LogManager.Instance.WriteSystemLog("Test", "Normal", "", $"line-{i}");
            var text = ProgramFixture.Field<RichTextBox>(MainSystem.OutputForm, "txtSysLog");
            ProgramFixture.WaitUntil(() => _program.Ui(() => text.Lines.LastOrDefault() ?? "").EndsWith("line-119"));
            var lines = _program.Ui(() => text.Lines);
            Assert.Equal(OutputForm.MAX_LOG_LINES, lines.Length);
            // With 100 lines kept out of 120, the oldest left is line-20.
            Assert.EndsWith("line-20", lines[0]);
        }
    }
}
