// Stand-in for the ETS connector library's (ZalnovioGmbh.Albezo.EtsConnector) sync data, which is
// not available: the document both sides of the ETS synchronisation exchange (the files
// …syncDyta.ToETS.xml and …syncDyta.FromETS.xml) and the names of the messages that carry it.
// AppCore.ETS.ETSSynchronization describes the exchange.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ZalnovioGmbh.Albezo.EtsConnector
{
    [XmlRoot("SyncData")]
    public class LKSyncData
    {
        private static readonly XmlSerializer m_Serializer = new XmlSerializer(typeof(LKSyncData));

        [XmlAttribute]
        public int Major;
        [XmlAttribute]
        public int Minor;
        [XmlElement("Range")]
        public List<LKRange> Ranges = new List<LKRange>();
        [XmlElement("Object")]
        public List<LKObject> Objects = new List<LKObject>();

        /// <summary>
        /// Throws InvalidOperationException for a text that is no sync data.
        /// </summary>
        public static LKSyncData FromXml(string _Xml)
        {
            return (LKSyncData)m_Serializer.Deserialize(new StringReader(_Xml));
        }

        public string ToXml()
        {
            StringWriter writer = new StringWriter();
            m_Serializer.Serialize(writer, this);
            return writer.ToString();
        }
    }

    /// <summary>
    /// A communication object by its number, with the group addresses linked to it.
    /// </summary>
    public class LKObject
    {
        [XmlAttribute]
        public int Number;
        [XmlAttribute]
        public string Name;
        [XmlElement("GroupAddress")]
        public List<LKGroupAddress> GroupAddresses = new List<LKGroupAddress>();
    }

    /// <summary>
    /// Address: the raw 16-bit value; DPT: the ETS datapoint id ("DPST-9-1").
    /// </summary>
    public class LKGroupAddress
    {
        [XmlAttribute]
        public int Address;
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public string DPT;
    }

    /// <summary>
    /// The messages; TO_ETS and FROM_ETS are followed by "\n" and the sync data.
    /// </summary>
    public static class LKSyncMessages
    {
        public const string HELLO = "ETS_HELLO";
        public const string READY = "GATEWAY_READY";
        public const string START = "SYNC_START";
        public const string TO_ETS = "TO_ETS";
        public const string FROM_ETS = "FROM_ETS";
        public const string FINISHED = "FINISHED";
        public const string CANCELED = "CANCELED";
    }
}
