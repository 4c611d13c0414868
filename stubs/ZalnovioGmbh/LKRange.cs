// Stand-in for the ETS connector library's range type (ZalnovioGmbh.Albezo.EtsConnector), which
// is not available: a group range as ETS holds it.
using System.Collections.Generic;

namespace ZalnovioGmbh.Albezo.EtsConnector
{
    public class LKRange
    {
        public string Name { get; set; }
        public int RangeStart { get; set; }
        public int RangeEnd { get; set; }
        public List<LKRange> Ranges;

        public LKRange()
        {
            Ranges = new List<LKRange>();
        }
    }
}
