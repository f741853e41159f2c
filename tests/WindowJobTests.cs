using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Beldevel.Lanteno.WifiConfig.Controls;
using Xunit;

namespace Beldevel.Lanteno.WifiConfig.Tests
{
    [Collection("module")]
    public class WindowJobTests
    {
        private readonly string port;

        public WindowJobTests(SharedModule shared)
        {
            port = shared.Module.Port;
        }

        /// <summary>
        /// Delivers WM_DEVICECHANGE to the form's WndProc, as Windows does.
        /// </summary>
        private static void DeviceChange(FormDriver ui, int change)
        {
            Message message = Message.Create(ui.Form.Handle, WifiConfigForm.WM_DEVICECHANGE, (System.IntPtr)change, System.IntPtr.Zero);
            typeof(WifiConfigForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui.Form, new object[] { message });
            Application.DoEvents();
        }

        private static string En(string key)
        {
            return FormDriver.Texts.GetString(key + "_en");
        }

        [Fact]
        public void LanguageSwitchRetextsTheWindowAndKeepsTheVersions()
        {
            using (var ui = new FormDriver())
            {
                ui.Open(port);
                ui.Get<ComboBox>("ddlTransmitSetting").SelectedValue = "192";
                ui.Click("rdbEnglish");
                Assert.Equal(En("lblToolName"), ui.Text("lblToolName"));
                Assert.Equal(En("btnOpenCOM_CLOSE"), ui.Text("btnOpenCOM"));
                Assert.Equal(En("lblHardInfo") + "HW-1.0", ui.Text("lblHardInfo"));
                Assert.Equal(En("lblSoftInfo") + "SW-1.0", ui.Text("lblSoftInfo"));
                // The chosen transmit mode survives the switch, and 0xC0 is directed in both languages.
                Assert.Equal("192", ui.Value("ddlTransmitSetting"));
                Assert.Equal("Directed", ui.Text("ddlTransmitSetting"));

                ui.Click("rdbCN");
                Assert.Equal(FormDriver.Texts.GetString("lblToolName_zh_CN"), ui.Text("lblToolName"));
                Assert.Equal(FormDriver.Texts.GetString("lblHardInfo_zh_CN") + "HW-1.0", ui.Text("lblHardInfo"));
                Assert.Equal("192", ui.Value("ddlTransmitSetting"));
                Assert.Equal("定向传输", ui.Text("ddlTransmitSetting"));
            }
        }

        [Fact]
        public void UsbArrivalListsAModulePluggedInLater()
        {
            using (var ui = new FormDriver())
            using (var later = new ModuleStandIn("/dev/ttyUSB92"))
            {
                Assert.DoesNotContain(later.Port, ui.Get<ComboBox>("cmbComNo").Items.Cast<object>());
                DeviceChange(ui, WifiConfigForm.DBT_DEVICEARRIVAL);
                Assert.Contains(later.Port, ui.Get<ComboBox>("cmbComNo").Items.Cast<object>());
            }
        }

        [Fact]
        public void UsbRemovalOfTheOpenPortClosesIt()
        {
            using (var ui = new FormDriver())
            {
                using (var module = new ModuleStandIn("/dev/ttyUSB92"))
                {
                    DeviceChange(ui, WifiConfigForm.DBT_DEVICEARRIVAL);
                    ui.Open(module.Port);
                    Assert.True(ui.CommandsEnabled());
                }
                DeviceChange(ui, WifiConfigForm.DBT_DEVICEREMOVECOMPLETE);
                Assert.False(ui.CommandsEnabled());
                Assert.DoesNotContain("/dev/ttyUSB92", ui.Get<ComboBox>("cmbComNo").Items.Cast<object>());
                Assert.False(SerialPortOf(ui.Form).IsOpen);
            }
        }

        [Fact]
        public void ClosingTheWindowClosesThePort()
        {
            var ui = new FormDriver();
            ui.Open(port);
            Assert.True(SerialPortOf(ui.Form).IsOpen);
            ui.Form.Close();
            Assert.False(SerialPortOf(ui.Form).IsOpen);
        }

        private static SerialPort SerialPortOf(WifiConfigForm form)
        {
            object serialPort = typeof(WifiConfigForm).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return (SerialPort)typeof(BeldevelSerialPort).GetField("serialPortdevice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(serialPort);
        }
    }
}
