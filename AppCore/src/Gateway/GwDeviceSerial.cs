/*
 * Wraps a System.IO.Ports.SerialPort behind IGwCommunicationDevice so gateway code can drive a
 * serial link like any other device. The line settings pass straight through to the inner port.
 * Port events are re-raised with this wrapper as sender, and the SerialPort event data is copied
 * into the gateway's own argument types. Status, read and write calls swallow port exceptions and
 * return neutral results, while Open and Close let exceptions reach the caller.
 */
using System;
using System.IO.Ports;
using BelreRia;
using GwBaseDefines;

namespace AppCore.Gateway
{
    public class GwDeviceSerial : IGwCommunicationDevice
    {
        /// <summary>
        /// Created once in the constructor and used for the object's whole life; every member
        /// delegates to it.
        /// </summary>
        private SerialPort m_SerialPort;

        ////////////////////////////////////
        //  Interface IGwCommunicationDevice
        ////////////////////////////////////
        public event EventHandler<BelreRia.LogEvent> MsgLog;
        public event EventHandler Disposed;
        public event EventHandler<GwBaseDefines.GwDataReceivedEventArgs> DataReceived;
        public event EventHandler<GwBaseDefines.GwErrorReceivedEventArgs> ErrorReceived;
        public bool IsOpen
        {
            get
            {
                // Returns false instead of throwing if the port cannot report its state.
                try { return m_SerialPort.IsOpen; }
                catch { return false; }
            }
        }
        public int BytesToRead
        {
            get
            {
                // Any exception yields 0, so a caller polling this sees no waiting data rather
                // than an error.
                try { return m_SerialPort.BytesToRead; }
                catch { return 0; }
            }
        }
        //////////////////
        //  Serial Port
        /////////////////
        public string PortName
        {
            get { return m_SerialPort.PortName; }
            // SerialPort refuses a new port name while it is open, so change this only after
            // Close.
            set { m_SerialPort.PortName = value; }
        }
        public int DataBits
        {
            get { return m_SerialPort.DataBits; }
            set { m_SerialPort.DataBits = value; }
        }
        public System.IO.Ports.StopBits StopBits
        {
            get { return m_SerialPort.StopBits; }
            set { m_SerialPort.StopBits = value; }
        }
        public System.IO.Ports.Parity Parity
        {
            get { return m_SerialPort.Parity; }
            set { m_SerialPort.Parity = value; }
        }
        public int BaudRate
        {
            get { return m_SerialPort.BaudRate; }
            set { m_SerialPort.BaudRate = value; }
        }
        public bool RtsEnable
        {
            get { return m_SerialPort.RtsEnable; }
            set { m_SerialPort.RtsEnable = value; }
        }
        public bool DtrEnable
        {
            get { return m_SerialPort.DtrEnable; }
            set { m_SerialPort.DtrEnable = value; }
        }
        public GwDeviceSerial()
        {
            // Subscribing right after creation means events are forwarded for as long as the inner
            // port exists.
            m_SerialPort = new SerialPort();
            m_SerialPort.Disposed += m_SerialPort_Disposed;
            m_SerialPort.DataReceived += m_SerialPort_DataReceived;
            m_SerialPort.ErrorReceived += m_SerialPort_ErrorReceived;
        }
        private void ggfMsgLog(LogEvent e)
        {
            if (MsgLog == null) return;
            MsgLog(this, e);
        }
        private void m_SerialPort_Disposed(object sender, EventArgs e)
        {
            if (Disposed == null) return;
            Disposed(this, e);
        }
        /// <summary>
        /// SerialPort raises this on a secondary thread, so DataReceived subscribers also run off
        /// the calling thread.
        /// </summary>
        private void m_SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (DataReceived != null)
            {
                DataReceived(this, new GwDataReceivedEventArgs(e.EventType));
            }
        }
        private void m_SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            if (ErrorReceived != null)
            {
                ErrorReceived(this, new GwErrorReceivedEventArgs(e.EventType));
            }
        }
        public void Open()
        {
            // Not guarded: a busy or missing port throws to the caller.
            m_SerialPort.Open();
        }
        public void Close()
        {
            m_SerialPort.Close();
        }
        /// <summary>
        /// The serial port runs nothing of its own after Close; this only makes sure it is closed.
        /// </summary>
        public void Terminate()
        {
            // Any exception from Close is swallowed so shutdown carries on.
            try { m_SerialPort.Close(); }
            catch { }
        }
        public int Read(byte[] _Data, int _Offset, int _Count)
        {
            // Returns the number of bytes actually read, which may be fewer than _Count; a failed
            // read gives 0, the same as no data.
            try { return m_SerialPort.Read(_Data, _Offset, _Count); }
            catch { return 0; }
        }
        public void Write(byte[] _Data, int _Offset, int _Count)
        {
            // A failed write is dropped without notice, so callers cannot tell it apart from
            // success.
            try { m_SerialPort.Write(_Data, _Offset, _Count); }
            catch { }
        }
    }
}
