/*
 * Wraps a single SerialPort so callers can open a named port, write bytes, and read either a line
 * or a fixed number of bytes. Each step is reported as MsgData through the MsgReport event.
 * Opening, writing, reading and the public close all take the same lock object, so only one of
 * them works on the port at a time. m_IsReceiving marks a transfer in progress so closing can wait
 * for it to end. OpenPort fills the cached list of port names through refreshPortNames before
 * opening. Closing disposes the port and raises Closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Beldevel.Lanteno.WifiConfig.Properties;
using Beldevel.Lanteno.WifiConfig.Data;

namespace Beldevel.Lanteno.WifiConfig.Controls
{
    #region -- 消息结构 --

    /// <summary>
    /// Carries one report to MsgReport subscribers: an id, a level, and either free text in
    /// MsgContext or parameters in Paras, depending on which MsgOut overload built it.
    /// </summary>
    public class MsgData
    {
        // 消息ID
        public string MsgID { get; set; }
        // 消息类型
        public MsgLevel Level { get; set; }
        // 消息内容
        public String MsgContext { get; set; }
        // 消息参数
        public string[] Paras { get; set; }
    }

    /// <summary>
    /// 消息处理委托
    /// </summary>
    public delegate void ProcessMsgEventHandler(object sender, MsgData e);
    #endregion



	
    /// <summary>
    /// 串口收发类
    /// 1.自动创建COM口对象，可获取有效的COM
    /// 2.关闭串口时，会等待收发完成
    /// </summary>


    public class BeldevelSerialPort
    {

        /// <summary>
        /// Disposes the container given to or created by the constructor, which also owns the
        /// SerialPort added to it; nothing happens when disposing is false.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
        }

        #region -- 消息 --

        public event ProcessMsgEventHandler MsgReport;
        
        /// <summary>
        /// Builds a MsgData with empty text and msgp as its parameters, then raises MsgReport with
        /// the SerialPort as sender; with no subscribers nothing is built.
        /// </summary>
        protected void MsgOut(string msgid, MsgLevel level, params string[] msgp)
        {
            // 消息
            if (MsgReport != null)
            {
                MsgData data = new MsgData();
                data.MsgID = msgid;
                data.Level = level;
                data.Paras = msgp;
                data.MsgContext = "";
                MsgReport(serialPortdevice, data);
            }
        }
        /// <summary>
        /// C# prefers this overload over the params form when exactly one string follows the level,
        /// so MsgOut("msgOpenedPort", Info, _portName) puts the name in MsgContext and leaves Paras
        /// null.
        /// </summary>
        protected void MsgOut(string msgid, MsgLevel level,string msgContext)
        {
            // 消息
            if (MsgReport != null)
            {
                MsgData data = new MsgData();
                data.MsgID = msgid;
                data.Level = level;
                data.MsgContext = msgContext;
                MsgReport(serialPortdevice, data);
            }
        }
        #endregion
		// 是否正在尝试关闭串口(外部调用)
        public bool tryToClosePort = false;

        #region COM口操作

        private IContainer _components;
        private SerialPort serialPortdevice;
        /// <summary>
        /// When no container is passed a new one is created, so the SerialPort always has an owner
        /// that Dispose(bool) can release; the event handlers are attached once for the object's
        /// lifetime.
        /// </summary>
        public BeldevelSerialPort(IContainer components = null)
        {
            
            _components = components;
            if (_components == null)
            {
                _components = new Container();
            }
            this.serialPortdevice = new SerialPort(_components);
            this.serialPortdevice.Disposed += serialPortdevice_Disposed;
            this.serialPortdevice.ErrorReceived += serialPortdevice_ErrorReceived;
        }

        /// <summary>
        /// Reports a line error as MsgLevel.Error, with the error type as text and the current port
        /// name as the only parameter; MsgID stays null, and SerialPort raises this event on a
        /// secondary thread.
        /// </summary>
        private void serialPortdevice_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            var data = new MsgData();
            data.MsgContext = e.EventType.ToString();
            data.Level = MsgLevel.Error;
            data.Paras = new string[] { _portName };
            if (MsgReport != null)
            {
                MsgReport(serialPortdevice, data);
            }

        }

        /// <summary>
        /// Closed is raised here whenever the SerialPort is disposed, which both close paths in
        /// ClosePort do.
        /// </summary>
        private void serialPortdevice_Disposed(object sender, EventArgs e)
        {
            OnClosed();
        }

        // 用来保存串口名称
        string _portName = "";



		// 关闭串口的最大重试次数
        public const int maxTryCloseCount = 4;



		/// <summary>
		/// Cached port names, rebuilt in place by refreshPortNames and returned by reference from
		/// GetPorts, so a later refresh changes a list a caller already holds.
		/// </summary>
		private List<string> portList = new List<string>();

        /// <summary>
        /// 数据读取模式
        /// </summary>
        public enum ReadMode
        {
            // 一行
            ReadLine = 0,

            // 字节数
            Byte = 1,
        }
        // 通知是否正在发送或接收中
        public bool m_IsReceiving = false;

        // 锁定发送任务，保证同时只有一个任务可以在串口上执行。
        private object _lockPort = new object();
		/// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public bool OpenPort(string portName,int baudRate,Parity parity,Handshake handshake = Handshake.None,int dataBits = 8,StopBits stopBits = StopBits.One,int readBufferSize = 32)
        {
            // An empty or null name fails without any message.
            if (string.IsNullOrEmpty(portName))
                return false;

            // An open port counts as success only when the same name is asked for again, compared
            // case-insensitively (e.g. "com3" after "COM3"); any other name is refused and
            // reported together with the port currently open.
            if (serialPortdevice.IsOpen)
            {
                if (string.Compare(portName, _portName, true) == 0)
                {
                    return true;
                }
                else
                {
                    MsgOut("msgOpenPortFail", Data.MsgLevel.Error, portName,"port is opened by " + _portName,baudRate.ToString());
                    return false;
                }
            }

            // The checks above run outside the lock. Inside it, the name list is refreshed and
            // every setting is applied before Open, whose exceptions reach the caller.
            lock (_lockPort)
            {
                setPortName(portName);
                MsgOut("msgOpeningPort", Data.MsgLevel.Info, portName,baudRate.ToString());
                serialPortdevice.PortName = portName;
                serialPortdevice.BaudRate = baudRate;
                serialPortdevice.Parity = parity;
                serialPortdevice.Handshake = handshake;
                // Encoding and timeouts come from the project's resources; int.Parse throws if the
                // timeout strings are not integers.
                serialPortdevice.Encoding = Encoding.GetEncoding(Resources.Encoding);
                serialPortdevice.DataBits = dataBits;
                serialPortdevice.StopBits = stopBits;
                if (!serialPortdevice.IsOpen)
                {
                    serialPortdevice.ReadTimeout = int.Parse(Resources.ReadTimeout);
                    serialPortdevice.WriteTimeout = int.Parse(Resources.WriteTimeout);
                    // SerialPort only accepts a new ReadBufferSize while the port is closed, which
                    // is why this sits behind the IsOpen test.
                    serialPortdevice.ReadBufferSize = readBufferSize;
                }
                serialPortdevice.Open();
                _portName = portName;
                MsgOut("msgOpenedPort", Data.MsgLevel.Info, _portName);
                // tryToClosePort is public and set from outside to make ClosePort() return early;
                // a successful open clears it.
                tryToClosePort = false;
                return true;
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        private void ClosePort(int tryCount)
        {
            // With the limit at 4, attempts run for tryCount 0 through 4, five in all, and this
            // message is sent at tryCount 5.
            if (tryCount > maxTryCloseCount)
            {
                MsgOut("msgCloseFail", Data.MsgLevel.Info, _portName, "restart program");
                return;
            }
            
            // A port that is already closed is only disposed and reported; Closed still reaches
            // subscribers through the Disposed handler.
            if (!serialPortdevice.IsOpen) 
            {
                _isOpening = false;
                serialPortdevice.Dispose();
                MsgOut("msgClosedPort", Data.MsgLevel.Info, _portName,"! ");
                _portName = "";
                return;
            }
            // Pumps Windows messages while m_IsReceiving is set, so the UI keeps responding until
            // a transfer's finally block clears the flag.
            while (m_IsReceiving )
            {
                Application.DoEvents();
            }
            try
            {
                serialPortdevice.Close();
                serialPortdevice.Dispose();
                _isOpening = false;
                MsgOut("msgClosedPort", Data.MsgLevel.Info, _portName);
                _portName = "";
                OnClosed();
            }
            catch (Exception )
            {
                // On failure it blocks the calling thread for one second and retries recursively;
                // the message carries the attempt number, e.g. "!2" for the third attempt.
                MsgOut("msgCloseFail", Data.MsgLevel.Error, _portName, "!" + tryCount);
                Thread.Sleep(1000);
                ClosePort(tryCount + 1);
            }
        }

        /// <summary>
        /// Reports msgClosingPort before anything else. It checks tryToClosePort again inside the
        /// lock, because the flag can change while this caller waits for the lock.
        /// </summary>
        public void ClosePort() 
        {
            MsgOut("msgClosingPort", Data.MsgLevel.Info, _portName);
            if (tryToClosePort) return;
            lock (_lockPort)
            {
                if (tryToClosePort)
                    return;
                ClosePort(0);
            }
        }

        /// <summary>
        /// 获取当前保存的com口名称
        /// </summary>
        /// <returns>若没有保存的com口则返回空字符串</returns>
        public string getPortName() 
        {
            return this._portName;
        }

        /// <summary>
        /// 刷新端口，获取拔掉的端口
        /// </summary>
        /// <returns></returns>
        public List<string> getRemovedPorts()
        {
            var removedPorts = new List<string>();

            // Compares the cached list, without refreshing it, with the system's current names. If
            // the system reports none, every cached name is returned. Otherwise each cached name
            // absent from the current set is returned, case-sensitively; e.g. cached {COM5, COM3}
            // and current {COM3} give {COM5}. The cache is left unchanged, so the same names come
            // back until a refresh.
            var cachedPorts = GetPorts(false);
            var newPorts = SerialPort.GetPortNames();
                if (newPorts == null || newPorts.Length < 1)
            {
                removedPorts.AddRange(cachedPorts.ToArray());
                return removedPorts;
            }
            // An empty cache means no name can be reported as removed.
            if (cachedPorts == null || cachedPorts.Count < 1)
            {
                return removedPorts;
            }
            List<string> currentPorts = new List<string>();
            currentPorts.AddRange(newPorts);
            foreach (var item in cachedPorts)
            {
                if (!currentPorts.Contains(item))
                {
                    removedPorts.Add(item);
                }
            }
            return removedPorts;
        }
		/// <summary>
        /// 刷新可用com并保存串口名称
        /// </summary>
        /// <param name="portName"></param>
        protected void setPortName(string portName)
        {
            // 刷新可用com
            refreshPortNames();

            // The name is stored before Open is attempted.
            this._portName = portName;
        }

        /// <summary>
        /// 刷新可用的com. 
        /// 按照倒序取出
        /// </summary>
        protected void refreshPortNames(string portName = null)
        {
            // Rebuilds the list from the system's names. With LanguageUtils.Debug set, COM1 is
            // added when absent, so the list is never empty in that mode.
            var ports = SerialPort.GetPortNames();
            portList.Clear();
            if (ports == null || ports.Length < 1)
            {
                if (LanguageUtils.Debug)
                {//调试模式下添加COM1
                    
                    portList.Add("COM1");
                }
                return;
            }
            for (int i = 0; i < ports.Length; i++)
            {
                portList.Add(ports[i]);
            }
            if (!portList.Contains("COM1") && LanguageUtils.Debug)
            {//调试模式下添加COM1
                
                portList.Add("COM1");
            }
            // A default string sort, then a reverse, gives descending order: COM1, COM10, COM3
            // become COM3, COM10, COM1.
            portList.Sort(); portList.Reverse();
        }
        /// <summary>
        /// 获取可用的com. 
        /// 按照倒序取出
        /// </summary>
        public List<string> GetPorts(bool refresh)
		{
            // Without refresh the cached list is returned as it is; it stays empty until OpenPort
            // or a refreshing call fills it.
            if(refresh) 
            {
                refreshPortNames();
            }
            return portList;
        }

        
        #endregion

        #region -- 关闭事件 --

        public event EventHandler Closed;

        /// <summary>
        /// 触发关闭事件
        /// </summary>
        protected void OnClosed()
        {
            if (Closed != null)
            {
                Closed(this, new EventArgs());
            }
        }

        #endregion

        #region 属性
        /// <summary>
        /// Set true by the first line or byte ReadBuffer receives and cleared by ClosePort.
        /// Together with IsOpen, Write and ReadBuffer use it to spot a port that had delivered data
        /// and is now closed.
        /// </summary>
        private bool _isOpening = false;
        public bool IsOpening
        {
            get { return _isOpening; }
        }
        #endregion

        /// <summary>
        /// Formats each byte as two uppercase hex digits separated by spaces, e.g. {0x0A, 0xFF}
        /// gives "0A FF"; an empty array gives an empty string.
        /// </summary>
        public static string ByteToString(byte[] buffer)
        {
            string temp = string.Empty;
            for (int i = 0; i < buffer.Length; i++ )
            {
                temp += buffer[i].ToString("X2") + " ";
            }
            return temp.Trim();
        }

        public void Write(byte[] buffer, int offset, int sndCount)
        {
            // If data had been received but the port is no longer open, the port is closed and the
            // write is dropped without an exception.
            if (IsOpening && !serialPortdevice.IsOpen)
            {
                ClosePort();
                return;
            }

            lock (_lockPort)
            {
                m_IsReceiving = true;
                // Each write waits 50 ms while holding the lock, so back-to-back writes start at
                // least that far apart.
                Thread.Sleep(50);
                try
                {

                    try
                    {
                        serialPortdevice.Write(buffer, offset, sndCount);
                        // The log shows the whole buffer, not only the sndCount bytes from offset.
                        MsgOut("", MsgLevel.SndData, ByteToString(buffer));
                    }
                    catch (TimeoutException ex)
                    {
                        MsgOut("writeTimeout", Data.MsgLevel.Warning, _portName, ex.Message);
                        // A timeout is reported as a warning and rethrown as a new
                        // TimeoutException with message "writeTimeout"; other exceptions pass
                        // through unchanged, and the finally always clears m_IsReceiving.
                        throw new TimeoutException("writeTimeout",ex.InnerException);
                    }
                }
                finally
                {
                    m_IsReceiving = false;
                }
            }
        }


        /// <summary>
        /// ReadLine mode ignores buffer and blocks until a newline arrives or ReadTimeout runs out.
        /// Byte mode reads one byte per element of buffer, so its length sets the count, and
        /// returns the bytes as hex text in the same form as ByteToString.
        /// </summary>
        public string ReadBuffer(ReadMode mode = ReadMode.ReadLine,byte[] buffer = null)
        {
            if (IsOpening && !serialPortdevice.IsOpen)
            {
                ClosePort();
                return "";
            }


            lock (_lockPort)
            {
                try
                {
                    m_IsReceiving = true;
                    if (mode == ReadMode.ReadLine)
                    {
                        var res = serialPortdevice.ReadLine();
                        if (!IsOpening)
                        {
                            _isOpening = true;
                        }

                        MsgOut("", MsgLevel.RcvData, res);
                        return res;
                    }
                    else
                    {
                        // 缓存指针
                        if (buffer == null)
                        {
                            throw new Exception("read buffer is empty!");
                        }
                        var content = new StringBuilder();
                        int num = 0;
                        for (int i = 0; i < buffer.Length; i++)
                        {
                            num = serialPortdevice.ReadByte();
                            if (!IsOpening)
                            {
                                _isOpening = true;
                            }
                            content.Append(num.ToString("X2") + " ");
                            // Bytes stored before a timeout stay in buffer when the exception
                            // propagates.
                            buffer[i] = (byte)num;
                        }

                        MsgOut("", MsgLevel.RcvData, content.ToString());
                        return content.ToString();
                    }
                }
                catch (TimeoutException ex)
                {
                    // The explicit array selects the params overload, so ex.Message lands in
                    // Paras; the timeout is then rethrown to the caller.
                    MsgOut("readTimeout", Data.MsgLevel.Warning, new string[] { ex.Message });
                    throw ex;
                }
                finally
                {
                    m_IsReceiving = false;
                }
            }
        }
        
    }
}
