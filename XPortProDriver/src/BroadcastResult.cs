/*
 * Event data for a finished device search: the list of devices found, a success flag and a status
 * message.
 */
using System;
using System.Collections.Generic;

namespace XPortPro.Driver {
  public class BroadcastResult : EventArgs {
    public List<XPortData> listResult;
    public bool fOk;
    public string sMessage;

    public BroadcastResult (List<XPortData> _listResult, bool _fOk, string _sMessage) {

      this.listResult = _listResult;
      this.fOk = _fOk;
      this.sMessage = _sMessage;
    }
  }
}
