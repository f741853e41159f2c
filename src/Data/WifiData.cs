/*
 * Declares byte-backed enums whose members are bit patterns, each occupying a fixed group of bits
 * within a byte, plus one enum of single-byte command codes and an int-backed message level enum.
 */
using System.Windows.Forms;
using System.IO.Ports;

namespace Beldevel.Lanteno.WifiConfig.Data
{
    /// <summary>
    /// Members run from 0x00 to 0x07 and fill only the low three bits, so masking a byte with 0x07
    /// isolates this field.
    /// </summary>
    public enum SpeedAir : byte
    {
        K0_3 = 0x00,
        K1_2 = 0x01,
        K2_4 = 0x02,
        K4_8 = 0x03,
        K9_6 = 0x04,
        K19_2 = 0x05,
        K19_2_2 = 0x06,
        K19_2_3 = 0x07,
    }

    /// <summary>
    /// Steps of 0x08 place these values in bits 3 to 5, the same bits SpeedBAUD uses.
    /// </summary>
    public enum OptionWakeTime : byte
    {
        ms0 = 0x00,
        ms500 = 0x08,
        ms750 = 0x10,
        ms1000 = 0x18,
        ms1250 = 0x20,
        ms1500 = 0x28,
        ms1750 = 0x30,
        ms2000 = 0x38,
    }

    /// <summary>
    /// Values sit in the top two bits and match SpeedCS member for member.
    /// </summary>
    public enum Speed : byte
    {
        None = 0x00,
        Odd = 0x40,
        Even = 0x80
    }

    public enum OptionFixedTransmitEN : byte
    {
        Transparent = 0x40,
        Directed = 0xC0,
    }

    /// <summary>
    /// Values equal those of OptionFixedTransmitEN, so a byte cast maps one enum onto the other.
    /// </summary>
    public enum OptionFixedTransmitCN : byte
    {
        透明传输 = 0x40,
        定向传输 = 0xC0,
    }

    public enum SpeedBAUD : byte
    {
        BPS1200 = 0x00,
        BPS2400 = 0x08,
        BPS4800 = 0x10,
        BPS9600 = 0x18,
        BPS19200 = 0x20,
        BPS38400 = 0x28,
        BPS57600 = 0x30,
        BPS115200 = 0x38
    }

    public enum SpeedCS : byte
    {
        None = 0x00,
        Odd = 0x40,
        Even = 0x80,
    }

    public enum OptionSendPower : byte
    {
        dBm20 = 0x00,
        dBm17 = 0x01,
        dBm14 = 0x02,
        dBm11 = 0x03
    }

    public enum Command:byte
    {
        WriteParameters=0xC0,
        ReadParameters=0xC1,
        ReadHardVersion=0xC3,
        ResetCommand=0xC4,
        ReadRealDianYa=0xC5,
        WritePwdKey=0xC6,
        ReadPwdKey=0xC7,
        ReloadDefaultValue=0xC9,
        ReadSoftVersion=0xF3,
    }

    /// <summary>
    /// With no explicit values, members count up from 0 for SndData to 7 for Parameter.
    /// </summary>
    public enum MsgLevel : int
    {
        SndData,
        RcvData,
        Info,
        Warning,
        Error,
        HardInfo,
        SoftInfo,
        Parameter
    }
}
