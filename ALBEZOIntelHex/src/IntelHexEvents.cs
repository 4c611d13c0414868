/*
 * Publishes parser notifications as five events. Each internal raiser skips creating the argument
 * object when nobody has subscribed, and otherwise passes this instance as the sender.
 */
using System;

namespace ALBEZO.IntelHex
  {
  public class IntelHexEvents
    {
    public event EventHandler<IntelHexString> Error;
    public event EventHandler<IntelHexString> Ignored;
    public event EventHandler<IntelHexString> Message;
    public event EventHandler<IntelHexInfo> Data;
    public event EventHandler<IntelHexInfo> Offset;

    /// <summary>
    /// The raisers are internal, so only code in the same assembly can fire these events.
    /// Subscribers can only listen.
    /// </summary>
    internal void ggfError(string _Message)
      {
      if (Error == null) return;
      Error(this, new IntelHexString(_Message));
      }
    internal void ggfMessage(string _Message)
      {
      if (Message == null) return;
      Message(this, new IntelHexString(_Message));
      }
    internal void ggfIgnored(string _Line)
      {
      if (Ignored == null) return;
      Ignored(this, new IntelHexString(_Line));
      }
    /// <summary>
    /// The address and byte array are passed to IntelHexInfo as given.
    /// </summary>
    internal void ggfData(int _Address, byte[] _Data)
      {
      if (Data == null) return;
      Data(this, new IntelHexInfo(_Address, _Data));
      }
    /// <summary>
    /// Offset reuses IntelHexInfo, built from the record type and offset value rather than from an
    /// address and data.
    /// </summary>
    internal void ggfOffset(RecordTyp _Typ, int _Offset)
      {
      if (Offset == null) return;
      Offset(this, new IntelHexInfo(_Typ, _Offset));
      }

    }
  }
