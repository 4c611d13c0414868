// Stand-in for the ETS connector library's range type (ZalnovioGmbh.Albezo.EtsConnector), which
// is not available: a group range as ETS holds it.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZalnovioGmbh.Albezo.EtsConnector
{
    public class LKRange
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public int RangeStart { get; set; }
        [XmlAttribute]
        public int RangeEnd { get; set; }
        [XmlElement("Range")]
        public List<LKRange> Ranges;

        public LKRange()
        {
            Ranges = new List<LKRange>();
        }
    }
}
