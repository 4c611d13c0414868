using System;
using System.Collections.Generic;
using AppCore.Gateway;
using GwBaseDefines;

namespace AppCore.Konnex
{
    /// <summary>
    /// The group-address tree: ranges with sub-ranges and the group addresses in them, at most
    /// DefinesStandardGateway.const_MaxAnzahlGrpAddr addresses. Every change raises Modified and,
    /// for addresses, GrpAddrResources with the count and the maximum.
    /// </summary>
    public class MngrKNXGrpAddrs
    {
        public List<KNXGroupRange> Ranges = new List<KNXGroupRange>();

        public event EventHandler<EventArgs> Modified;
        public event EventHandler<EventGrpAddrResources> GrpAddrResources;

        private void fireModified()
        {
            if (Modified != null) Modified(this, new EventArgs());
        }
        private void fireGrpAddrResources()
        {
            if (GrpAddrResources != null) GrpAddrResources(this, new EventGrpAddrResources(DefinesStandardGateway.const_MaxAnzahlGrpAddr, Count));
        }

        /// <summary>
        /// The number of group addresses in all ranges.
        /// </summary>
        public int Count
        {
            get { return CountIn(Ranges); }
        }
        private static int CountIn(List<KNXGroupRange> _Ranges)
        {
            int count = 0;
            foreach (KNXGroupRange range in _Ranges)
            {
                count += range.GrpAddrs.Count + CountIn(range.Childs);
            }
            return count;
        }

        public void Clear()
        {
            Ranges.Clear();
            fireModified();
            fireGrpAddrResources();
        }
        /// <summary>
        /// Replaces the whole tree by _Ranges (an import built in another manager).
        /// </summary>
        public void SetRanges(List<KNXGroupRange> _Ranges)
        {
            Ranges = _Ranges;
            fireModified();
            fireGrpAddrResources();
        }
        /// <summary>
        /// Adds the range under _Parent, or at the top when _Parent is null.
        /// </summary>
        public KNXGroupRange AddRange(KNXGroupRange _Parent, string _Name, int _StartAddr, int _Size)
        {
            KNXGroupRange range = new KNXGroupRange();
            range.Name = _Name;
            range.StartAddr = _StartAddr;
            range.Size = _Size;
            (_Parent == null ? Ranges : _Parent.Childs).Add(range);
            fireModified();
            return range;
        }
        /// <summary>
        /// Removes a range (with all it holds) or a group address from the tree.
        /// </summary>
        public void Remove(object _Item)
        {
            RemoveFrom(Ranges, _Item);
            fireModified();
            fireGrpAddrResources();
        }
        private static bool RemoveFrom(List<KNXGroupRange> _Ranges, object _Item)
        {
            KNXGroupRange range = _Item as KNXGroupRange;
            if (range != null && _Ranges.Remove(range)) return true;
            foreach (KNXGroupRange parent in _Ranges)
            {
                GwGroupAddress GrpAddr = _Item as GwGroupAddress;
                if (GrpAddr != null && parent.GrpAddrs.Remove(GrpAddr)) return true;
                if (RemoveFrom(parent.Childs, _Item)) return true;
            }
            return false;
        }
        /// <summary>
        /// Null, and nothing added, when the maximum is reached.
        /// </summary>
        public GwGroupAddress AddGrpAddr(KNXGroupRange _Range, int _Value, string _Name, KNX_DPT_Typ _DPT)
        {
            if (Count >= DefinesStandardGateway.const_MaxAnzahlGrpAddr) return null;
            GwGroupAddress GrpAddr = new GwGroupAddress();
            GrpAddr.Value = _Value;
            GrpAddr.Name = _Name;
            GrpAddr.DPT = _DPT;
            _Range.GrpAddrs.Add(GrpAddr);
            fireModified();
            fireGrpAddrResources();
            return GrpAddr;
        }
    }
}
