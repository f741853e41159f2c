using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Beldevel.Lanteno.WifiConfig.Tests
{
    [Collection("module")]
    public class StartTests
    {
        [Fact]
        public void WindowOpensWithChineseTextsAndFactoryDefaults()
        {
            using (var ui = new FormDriver())
            {
                Assert.True(ui.Form.Visible);
                Assert.Equal(FormDriver.Texts.GetString("lblToolName_zh_CN"), ui.Text("lblToolName"));
                Assert.Equal(FormDriver.Texts.GetString("mblChannel_zh_CN"), ui.Text("mblChannel"));
                Assert.Equal(FormDriver.Texts.GetString("btnOpenCOM_OPEN_zh_CN"), ui.Text("btnOpenCOM"));
                Assert.Equal("24", ui.Value("ddlBaudRate"));
                Assert.Equal("0", ui.Value("ddlParity"));
                Assert.Equal("2", ui.Value("ddlRFRate"));
                Assert.Equal("23", ui.Value("ddlChannel"));
                Assert.Equal("0", ui.Value("ddlRFPower"));
                Assert.Equal("0", ui.Value("ddlSleepTime"));
                Assert.Equal("64", ui.Value("ddlTransmitSetting"));
                Assert.Equal("透明传输", ui.Text("ddlTransmitSetting"));
                Assert.Contains("/dev/ttyUSB90", ui.Get<ComboBox>("cmbComNo").Items.Cast<object>());
                Assert.False(ui.CommandsEnabled());
            }
        }
    }
}
