using System;

namespace AppCore.Strings
{
    /// <summary>
    /// How the gateway frames the strings it exchanges with the host: a string ends with one or
    /// two end characters, or after a pause (ms, within app.config's StringEndeTimeout range).
    /// </summary>
    public class StringSetup : ICloneable
    {
        public enum StrEndType
        {
            OneChar,
            TwoChar,
            Timeout
        }

        public StrEndType RxStrEndType = StrEndType.OneChar;
        public StrEndType TxStrEndType = StrEndType.OneChar;
        public byte[] RxStrEnd = new byte[] { 0x0D, 0x0A };
        public byte[] TxStrEnd = new byte[] { 0x0D, 0x0A };
        public ushort RxTimeoutMs = 100;
        public ushort TxTimeoutMs = 100;

        /// <summary>
        /// A copy with its own end-character arrays.
        /// </summary>
        public object Clone()
        {
            StringSetup copy = (StringSetup)MemberwiseClone();
            copy.RxStrEnd = (byte[])RxStrEnd.Clone();
            copy.TxStrEnd = (byte[])TxStrEnd.Clone();
            return copy;
        }

        public void setRxStrEnd(int _Index, byte _Value)
        {
            RxStrEnd[_Index] = _Value;
        }

        public void setTxStrEnd(int _Index, byte _Value)
        {
            TxStrEnd[_Index] = _Value;
        }
    }
}
