using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Beldevel.Lanteno.WifiConfig.Tests
{
    [Collection("module")]
    public class SerialJobTests
    {
        private readonly string port;

        public SerialJobTests(SharedModule shared)
        {
            port = shared.Module.Port;
        }

        /// <summary>
        /// The bytes of the last parameter reply, as lblParameter shows them.
        /// </summary>
        private static byte[] ShownParameters(FormDriver ui)
        {
            string text = ui.Text("lblParameter");
            return text.Substring(text.IndexOf(':') + 1).Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(hex => System.Convert.ToByte(hex, 16)).ToArray();
        }

        [Fact]
        public void OpenShowsVersionsAndParametersAndCloseClearsThem()
        {
            using (var ui = new FormDriver())
            {
                ui.Open(port);
                Assert.Equal(FormDriver.Texts.GetString("lblHardInfo_zh_CN") + "HW-1.0", ui.Text("lblHardInfo"));
                Assert.Equal(FormDriver.Texts.GetString("lblSoftInfo_zh_CN") + "SW-1.0", ui.Text("lblSoftInfo"));
                Assert.True(ui.CommandsEnabled());
                Assert.False(ui.Get<ComboBox>("cmbComNo").Enabled);
                Assert.Equal(FormDriver.Texts.GetString("btnOpenCOM_CLOSE_zh_CN"), ui.Text("btnOpenCOM"));
                byte[] shown = ShownParameters(ui);
                Assert.Equal(6, shown.Length);
                Assert.Equal(shown[1] << 8 | shown[2], (int)ui.Get<NumericUpDown>("numModuleAddress").Value);
                Assert.Equal(shown[4].ToString(), ui.Value("ddlChannel"));
                Assert.Equal((shown[3] & 0x38).ToString(), ui.Value("ddlBaudRate"));

                ui.Click("btnOpenCOM");
                Assert.Equal("", ui.Text("lblHardInfo"));
                Assert.Equal("", ui.Text("lblSoftInfo"));
                Assert.False(ui.CommandsEnabled());
                Assert.True(ui.Get<ComboBox>("cmbComNo").Enabled);
            }
        }

        [Fact]
        public void ReadParametersShowsWhatTheModuleHolds()
        {
            using (var ui = new FormDriver())
            {
                ui.Open(port);
                string channel = ui.Value("ddlChannel");
                ui.Get<ComboBox>("ddlChannel").SelectedValue = channel == "1" ? "2" : "1";
                ui.Click("btnGetParam");
                Assert.Equal(channel, ui.Value("ddlChannel"));
            }
        }

        [Fact]
        public void WriteParametersSendsTheFormsChoicesAndReadsThemBack()
        {
            using (var ui = new FormDriver())
            {
                ui.Open(port);
                ui.Get<NumericUpDown>("numModuleAddress").Value = 0x1234;
                ui.Get<ComboBox>("ddlParity").SelectedValue = "64";
                ui.Get<ComboBox>("ddlBaudRate").SelectedValue = "56";
                ui.Get<ComboBox>("ddlRFRate").SelectedValue = "5";
                ui.Get<ComboBox>("ddlChannel").SelectedValue = "5";
                ui.Get<ComboBox>("ddlTransmitSetting").SelectedValue = "192";
                ui.Get<ComboBox>("ddlSleepTime").SelectedValue = "8";
                ui.Get<ComboBox>("ddlRFPower").SelectedValue = "3";
                ui.Click("btnSetParam");
                // OPTION keeps bit 2 of the factory value 0x44, which no list covers.
                Assert.Equal(new byte[] { 0xC0, 0x12, 0x34, 0x7D, 0x05, 0xCF }, ShownParameters(ui));
                Assert.Equal(0x1234, (int)ui.Get<NumericUpDown>("numModuleAddress").Value);
                Assert.Equal("56", ui.Value("ddlBaudRate"));
            }
        }

        [Fact]
        public void FactoryResetShowsTheFactoryValues()
        {
            using (var ui = new FormDriver())
            {
                ui.Open(port);
                ui.Get<ComboBox>("ddlChannel").SelectedValue = "5";
                ui.Click("btnSetParam");
                ui.Click("btnResetAll");
                Assert.Equal(new byte[] { 0xC0, 0x00, 0x00, 0x1A, 0x17, 0x44 }, ShownParameters(ui));
                Assert.Equal("23", ui.Value("ddlChannel"));
                Assert.Equal(0, (int)ui.Get<NumericUpDown>("numModuleAddress").Value);
            }
        }

        [Fact]
        public void RebootReportsSuccessInTheSystemLog()
        {
            using (var ui = new FormDriver())
            {
                ui.Open(port);
                ui.Click("btnReboot");
                Assert.EndsWith(FormDriver.Texts.GetString("msgRebootSuccess_zh_CN"), ui.Text("logSystem"));
            }
        }

        [Fact]
        public void SilentModuleEndsTheOpenWithThePortClosed()
        {
            using (var silent = new ModuleStandIn("/dev/ttyUSB91"))
            using (var ui = new FormDriver())
            {
                silent.Signal("STOP");
                ui.Open(silent.Port);
                Assert.False(ui.CommandsEnabled());
                Assert.True(ui.Get<ComboBox>("cmbComNo").Enabled);
                Assert.Equal(FormDriver.Texts.GetString("btnOpenCOM_OPEN_zh_CN"), ui.Text("btnOpenCOM"));
                Assert.Contains(FormDriver.Texts.GetString("readTimeout_zh_CN").Replace("{0}", ""), ui.Text("logSystem"));
            }
        }
    }
}
