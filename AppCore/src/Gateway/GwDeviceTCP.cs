/*
 * Adapts an XPortTCPPort to IGwCommunicationDevice, so a networked gateway is driven with the same
 * Open, Read, Write and Close calls as the serial one. Address and Port are passed straight
 * through to the inner port. Its log, dispose, data and error events are re-raised with this
 * wrapper as sender. No call here catches exceptions, so any failure in the inner port reaches the
 * caller, unlike in the serial wrapper.
 */
using System;
using BelreRia;
using GwBaseDefines;
using XPortPro.Driver;

namespace AppCore.Gateway
{
    public class GwDeviceTCP : IGwCommunicationDevice
    {
        private XPortTCPPort m_XPortTCPPort;
        ////////////////////////////////////
        //  Interface IGwCommunicationDevice
        ////////////////////////////////////
        //----- Events
        public event EventHandler Disposed;
        public event EventHandler<LogEvent> MsgLog;
        public event EventHandler<GwBaseDefines.GwDataReceivedEventArgs> DataReceived;
        public event EventHandler<GwBaseDefines.GwErrorReceivedEventArgs> ErrorReceived;
        //----- Properties
        public bool IsOpen
        {
            get { return m_XPortTCPPort.IsOpen; }
        }
        public int BytesToRead
        {
            get { return m_XPortTCPPort.BytesToRead; }
        }
        ///////////////
        //  TCP-Port
        //////////////
        public string Address
        {
            get { return m_XPortTCPPort.Address; }
            set { m_XPortTCPPort.Address = value; }
        }
        public int Port
        {
            get { return m_XPortTCPPort.Port; }
            set { m_XPortTCPPort.Port = value; }
        }
        public GwDeviceTCP()
        {
            // The constructor is the only place the inner port's events are wired, so one wrapper
            // forwards events for one inner port.
            m_XPortTCPPort = new XPortTCPPort();
            m_XPortTCPPort.MsgLog += new EventHandler<LogEvent>(Event_MsgLog);
            m_XPortTCPPort.Disposed += m_XPortTCPPort_Disposed;
            m_XPortTCPPort.DataReceived += m_XPortTCPPort_DataReceived;
            m_XPortTCPPort.ErrorReceived += m_XPortTCPPort_ErrorReceived;
        }
        /// <summary>
        /// Passes the log event object on unchanged; only the sender is replaced.
        /// </summary>
        private void Event_MsgLog(object sender, LogEvent e)
        {
            if (MsgLog == null) return;
            MsgLog(this, e);
        }
        private void m_XPortTCPPort_Disposed(object sender, EventArgs e)
        {
            if (Disposed == null) return;
            Disposed(this, e);
        }
        private void m_XPortTCPPort_DataReceived(object sender, GwBaseDefines.GwDataReceivedEventArgs e)
        {
            if (DataReceived == null) return;
            // A new argument object is built instead of passing e on, so subscribers receive only
            // the event type.
            DataReceived(this, new GwDataReceivedEventArgs(e.EventType));
        }
        private void m_XPortTCPPort_ErrorReceived(object sender, GwErrorReceivedEventArgs e)
        {
            if (ErrorReceived == null) return;
            ErrorReceived(this, new GwErrorReceivedEventArgs(e.EventType));
        }
        /// <summary>
        /// Ends XPortTCPPort's foreground watcher thread; without it the process does not exit.
        /// </summary>
        public void Terminate()
        {
            m_XPortTCPPort.Terminate();
        }
        public void Open()
        {
            m_XPortTCPPort.Open();
        }
        public void Close()
        {
            m_XPortTCPPort.Close();
        }
        public int Read(byte[] _Data, int _Offset, int _Count)
        {
            // Returns whatever count the inner port reports as read; exceptions propagate.
            return m_XPortTCPPort.Read(_Data, _Offset, _Count);
        }
        public void Write(byte[] _Data, int _Offset, int _Count)
        {
            m_XPortTCPPort.Write(_Data, _Offset, _Count);
        }
    }
}
