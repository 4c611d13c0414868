using System.Collections.Generic;
using AppCore.Gateway;

namespace AppCore.Konnex
{
    /// <summary>
    /// A named range of group addresses, StartAddr .. StartAddr + Size - 1, with its sub-ranges
    /// and the group addresses defined in it.
    /// </summary>
    public class KNXGroupRange
    {
        public string Name = string.Empty;
        public int StartAddr;
        public int Size;
        public List<KNXGroupRange> Childs = new List<KNXGroupRange>();
        public List<GwGroupAddress> GrpAddrs = new List<GwGroupAddress>();

        public int EndAddr
        {
            get { return StartAddr + Size - 1; }
        }

        public bool Encloses(int _Start, int _End)
        {
            return StartAddr <= _Start && _End <= EndAddr;
        }
    }
}
