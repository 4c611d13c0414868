/*
 * Event data for a diagnostic message about one device; the query classes forward only Message to
 * their log.
 */
using System;

namespace XPortPro.Driver {
  public class XPortProConfigDebug : EventArgs {
    public string IPAddr;
    public string Message;

    public XPortProConfigDebug(string _IPAddr, string _Message) {
      this.IPAddr = _IPAddr;
      this.Message = _Message;
    }
  }
}
