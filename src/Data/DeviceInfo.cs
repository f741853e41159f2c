namespace Beldevel.Lanteno.WifiConfig.Data
{
    /// <summary>
    /// The module's parameters: HEAD ADDH ADDL SPED CHAN OPTION. Each field holds its bits in
    /// place, as the enums in WifiData give them.
    /// </summary>
    public class DeviceInfo
    {
        // OPTION bits that FixedTransmitEN, WakeTime and SendPower cover
        private const int OptionFields = 0xC0 | 0x38 | 0x03;

        // 最近一次读到的参数
        private byte[] lastRead = new byte[6];

        public int ModuleAddress { get; set; }

        public int UartCs { get; set; }

        public int UartBaud { get; set; }

        public int AirSpeed { get; set; }

        public int CHAN { get; set; }

        public int FixedTransmitEN { get; set; }

        public int WakeTime { get; set; }

        public int SendPower { get; set; }

        /// <summary>
        /// 解析读取到的参数
        /// </summary>
        /// <param name="value">HEAD ADDH ADDL SPED CHAN OPTION</param>
        public void setValue(byte[] value)
        {
            lastRead = (byte[])value.Clone();
            ModuleAddress = value[1] << 8 | value[2];
            UartCs = value[3] & 0xC0;
            UartBaud = value[3] & 0x38;
            AirSpeed = value[3] & 0x07;
            CHAN = value[4];
            FixedTransmitEN = value[5] & 0xC0;
            WakeTime = value[5] & 0x38;
            SendPower = value[5] & 0x03;
        }

        /// <summary>
        /// 生成写参数的数据帧; OPTION bits that no field covers keep the value last read.
        /// </summary>
        /// <returns>C0 ADDH ADDL SPED CHAN OPTION</returns>
        public byte[] getSndValue()
        {
            return new byte[]
            {
                (byte)Command.WriteParameters,
                (byte)(ModuleAddress >> 8),
                (byte)ModuleAddress,
                (byte)(UartCs | UartBaud | AirSpeed),
                (byte)CHAN,
                (byte)(lastRead[5] & ~OptionFields | FixedTransmitEN | WakeTime | SendPower)
            };
        }
    }
}
