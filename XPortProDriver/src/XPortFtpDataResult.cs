/*
 * Event data for one device query result: the address, a success flag, and either the data or, on
 * failure, the error text.
 */
using System;
namespace XPortPro.Driver {
  public class XPortFtpDataResult : EventArgs {

    public string sIPAddr;
    public string sData;
    public bool fOk;

    public XPortFtpDataResult(string _sIPAddr, bool _fOk, string _sData) {
      this.sIPAddr = _sIPAddr;
      this.fOk = _fOk;
      this.sData = _sData;
    }
  }
}
