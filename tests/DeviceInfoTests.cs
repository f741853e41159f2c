using Beldevel.Lanteno.WifiConfig.Data;
using Xunit;

namespace Beldevel.Lanteno.WifiConfig.Tests
{
    public class DeviceInfoTests
    {
        [Fact]
        public void DecodesEachFieldFromItsBits()
        {
            var device = new DeviceInfo();
            device.setValue(new byte[] { 0xC0, 0x12, 0x34, 0x7D, 0x05, 0xCF });
            Assert.Equal(0x1234, device.ModuleAddress);
            Assert.Equal((int)SpeedCS.Odd, device.UartCs);
            Assert.Equal((int)SpeedBAUD.BPS115200, device.UartBaud);
            Assert.Equal((int)SpeedAir.K19_2, device.AirSpeed);
            Assert.Equal(0x05, device.CHAN);
            Assert.Equal((int)OptionFixedTransmitEN.Directed, device.FixedTransmitEN);
            Assert.Equal((int)OptionWakeTime.ms500, device.WakeTime);
            Assert.Equal((int)OptionSendPower.dBm11, device.SendPower);
        }

        [Fact]
        public void PackingKeepsTheOptionBitsNoFieldCovers()
        {
            var device = new DeviceInfo();
            device.setValue(new byte[] { 0xC0, 0x00, 0x00, 0x1A, 0x17, 0x44 });
            device.SendPower = (int)OptionSendPower.dBm11;
            Assert.Equal(new byte[] { 0xC0, 0x00, 0x00, 0x1A, 0x17, 0x47 }, device.getSndValue());

            device.setValue(new byte[] { 0xC1, 0xAB, 0xCD, 0x1A, 0x17, 0x40 });
            device.ModuleAddress = 0x0102;
            Assert.Equal(new byte[] { 0xC0, 0x01, 0x02, 0x1A, 0x17, 0x40 }, device.getSndValue());
        }
    }
}
