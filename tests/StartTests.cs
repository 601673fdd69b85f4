/*
 * Checks that starting the program brings up its main window titled for DEVSTRIP01, one HOST
 * communication indicator, the layout and output panes visible, one track control per Port row in
 * the database, and a listening host socket.
 */
using System.Linq;
using System.Net.Sockets;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace CIM.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramFixture _program;

        public StartTests(ProgramFixture program) { _program = program; }

        [Fact]
        public void StartOpensMainWindowWithLayoutOutputAndHostPort()
        {
            var form = _program.Form;
            Assert.Contains("DEVSTRIP01", _program.Ui(() => form.Text));
            // Exactly one HOST indicator, so the communication list is not duplicated.
            Assert.Equal(1, _program.Ui(() => MainSystem.TopForm.flpCommunication.Controls.OfType<Communication>().Count(c => c.Text == "HOST")));

            var contents = _program.Ui(() => form.dockPanel1.Contents.Cast<DockContent>().Where(c => !c.IsHidden).ToList());
            Assert.Contains(MainSystem.LayoutForm, contents);
            Assert.Contains(MainSystem.OutputForm, contents);

            int portRows = DataBase.Instance.Select("Port").Length;
            // Each Port row must produce exactly one track control on the layout.
            Assert.Equal(portRows, _program.Ui(() => MainSystem.LayoutForm.Controls.OfType<ZaionCtl.TrackCtl>().Count()));

            // Connect throws if nothing listens on the configured host port.
            using (var client = new TcpClient())
                client.Connect("127.0.0.1", HostGem.Instance.connectionConfig.hostPort);
        }
    }
}
