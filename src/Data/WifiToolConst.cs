using System;

namespace Beldevel.Lanteno.WifiConfig.Data
{
    /// <summary>
    /// Command frames and the parameter lists of the form, with the module's factory values
    /// (C0 00 00 1A 17 44) as defaults.
    /// </summary>
    public static class WifiToolConst
    {
        public static readonly byte[] READ_DEVICE_PARAMETER = Frame(Command.ReadParameters);
        public static readonly byte[] READ_HARD_VERSION = Frame(Command.ReadHardVersion);
        public static readonly byte[] READ_SOFT_VERSION = Frame(Command.ReadSoftVersion);
        public static readonly byte[] REBOOT = Frame(Command.ResetCommand);
        public static readonly byte[] RESET_DEFAULT = Frame(Command.ReloadDefaultValue);

        /// <summary>
        /// A command is sent as its byte three times.
        /// </summary>
        private static byte[] Frame(Command command)
        {
            return new byte[] { (byte)command, (byte)command, (byte)command };
        }

        /// <summary>
        /// Lists every value of the enum, in value order, with the text made from its name.
        /// </summary>
        private static ConfigItem FromEnum(Type type, Func<string, string> text, object defaultValue)
        {
            ConfigItem item = new ConfigItem();
            foreach (object value in Enum.GetValues(type))
            {
                item.List.Add(new ConfigOption { Text = text(value.ToString()), Value = Convert.ToByte(value).ToString() });
            }
            item.DefaultValue = Convert.ToByte(defaultValue).ToString();
            return item;
        }

        public static ConfigItem GetAirSpeed()
        {
            // K19_2_2 and K19_2_3 are 19.2k as well.
            return FromEnum(typeof(SpeedAir), name => name.Substring(1, name.IndexOf('_', 1) + 1).Replace('_', '.') + "kbps", SpeedAir.K2_4);
        }

        public static ConfigItem GetBaudRates()
        {
            return FromEnum(typeof(SpeedBAUD), name => name.Substring(3) + "bps", SpeedBAUD.BPS9600);
        }

        public static ConfigItem GetCHAN()
        {
            ConfigItem item = new ConfigItem();
            for (int chan = 0x00; chan <= 0x1F; chan++)
            {
                item.List.Add(new ConfigOption { Text = "0x" + chan.ToString("X2"), Value = chan.ToString() });
            }
            item.DefaultValue = 0x17.ToString();
            return item;
        }

        public static ConfigItem GetSendPower()
        {
            return FromEnum(typeof(OptionSendPower), name => name.Substring(3) + "dBm", OptionSendPower.dBm20);
        }

        public static ConfigItem GetWakeTime()
        {
            return FromEnum(typeof(OptionWakeTime), name => name.Substring(2) + "ms", OptionWakeTime.ms0);
        }

        public static ConfigItem GetUART_CS()
        {
            return FromEnum(typeof(SpeedCS), name => name, SpeedCS.None);
        }

        /// <summary>
        /// The names follow the current language: Chinese while LanguageUtils.Language is true.
        /// </summary>
        public static ConfigItem GetFixedTransmitType()
        {
            if (LanguageUtils.Language)
            {
                return FromEnum(typeof(OptionFixedTransmitCN), name => name, OptionFixedTransmitCN.透明传输);
            }
            return FromEnum(typeof(OptionFixedTransmitEN), name => name, OptionFixedTransmitEN.Transparent);
        }
    }
}
