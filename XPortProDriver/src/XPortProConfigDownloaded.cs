/*
 * Event data for data read from a device; GetXPortFtpInformationen reports Data as its successful
 * result.
 */
using System;

namespace XPortPro.Driver {
  public class XPortProConfigDownloaded : EventArgs {
    public string IPAddr;
    public string Data;

    public XPortProConfigDownloaded(string _IPAddr, string _Data) {
      this.IPAddr = _IPAddr;
      this.Data = _Data;
    }
  }
}
