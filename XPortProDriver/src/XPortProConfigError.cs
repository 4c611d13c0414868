/*
 * Event data pairing a device address with the text of an error message.
 */
using System;
namespace XPortPro.Driver {
  public class XPortProConfigError : EventArgs {
    public string IPAddr;
    public string Message;

    public XPortProConfigError(string _IPAddr, string _Message) {
      this.IPAddr = _IPAddr;
      this.Message = _Message;
    }
  }
}
