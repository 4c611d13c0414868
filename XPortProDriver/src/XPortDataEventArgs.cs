/*
 * Event data carrying one XPortData record in its public Data field.
 */
using System;

namespace XPortPro.Driver {
  public class XPortDataEventArgs : EventArgs {
    public XPortData Data;

    public XPortDataEventArgs(XPortData _Data) {
      this.Data = _Data;
    }
  }
}
