using System.Collections.Generic;

namespace AppCore.Gateway
{
    /// <summary>
    /// One line of an Rx or Tx table: the value bytes (as ConvertKNXStringData gives them for the
    /// group address's DPT) and the Handle of the string in the project's string table.
    /// </summary>
    public class GwStringValue
    {
        public string Handle;
        public byte[] Value;
    }

    /// <summary>
    /// The Rx (KNX value -> string to the host) or Tx (string from the host -> KNX value) table of
    /// a group address.
    /// </summary>
    public class GwStringValues
    {
        public List<GwStringValue> LstStrVal = new List<GwStringValue>();
    }
}
