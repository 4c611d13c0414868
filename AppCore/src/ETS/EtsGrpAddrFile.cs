using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using AppCore.Gateway;
using AppCore.Helper;
using AppCore.Konnex;
using AppCore.Project;
using GwBaseDefines;
using ZalnovioGmbh.Albezo.EtsConnector;

namespace AppCore.ETS
{
    /// <summary>
    /// Reads and writes the project's group-address tree as the group-address exports of ETS.
    ///
    /// ETS3 (CSV): a header line naming the columns, one of them "Address", optionally
    /// "DatapointType"; fields separated by ';', ',' or tab (the first of them found in the header),
    /// each field plain or in double quotes ("" inside quotes is one quote). Rows:
    /// main group "m/-/-" (or 2-level "m/-"), middle group "m/m/-", group address "m/m/s", "m/s" or
    /// "n"; a row's name is its first non-empty field left of Address ("Main";"Middle";"Sub" columns
    /// of ETS's 3/1 layout, "Group name" of its 1/1 layout). Written as
    /// "Main";"Middle";"Sub";"Address";"Central";"Unfiltered";"Description";"DatapointType";"Security",
    /// always three-level, all fields quoted, UTF-8: a range of the first tree level is written as
    /// the main group and one of the second as the middle group its start lies in; deeper ranges get
    /// no row, their addresses are written.
    ///
    /// ETS4 (XML): &lt;GroupAddress-Export xmlns="http://knx.org/xml/ga-export/01"&gt; with nested
    /// &lt;GroupRange Name RangeStart RangeEnd&gt; (raw inclusive values; ranges starting at 0 are
    /// written from 1, as ETS does) and &lt;GroupAddress Name Address DPTs&gt;, Address in the
    /// project's notation ("m/m/s", "m/s" or the bare number).
    ///
    /// Import replaces the project's tree and takes the notation of the file's first address. The
    /// file is read completely first; each group address goes into the innermost range holding it.
    /// A malformed file, an address outside every range or more than
    /// DefinesStandardGateway.const_MaxAnzahlGrpAddr addresses throw InvalidDataException and leave
    /// the project unchanged. DPTs: see m_EtsDPTs; an unknown or missing one gives DPT_Undefined.
    /// </summary>
    public static class EtsGrpAddrFile
    {
        private const string constNamespace = "http://knx.org/xml/ga-export/01";

        /// <summary>
        /// ETS datapoint ids and the DPT names that ConvertDPT maps. Export writes the first id of a
        /// name; import falls back from "DPST-m-s" to "DPT-m".
        /// </summary>
        private static readonly string[] m_EtsDPTs =
        {
            "DPST-1-1", "DPT-1", "DPST-1-2", "DPST-3-7", "DPT-3", "DPST-5-1", "DPST-5-10", "DPT-5",
            "DPST-6-10", "DPT-6", "DPST-7-1", "DPT-7", "DPST-8-1", "DPT-8",
            "DPST-9-1", "DPST-9-2", "DPST-9-3", "DPST-9-4", "DPST-9-5", "DPST-9-6", "DPST-9-7", "DPST-9-8", "DPT-9",
            "DPST-14-76", "DPT-14", "DPST-16-0", "DPT-16"
        };
        private static readonly KNX_DPT_Typ[] m_DPTs =
        {
            KNX_DPT_Typ.DPT_Switch, KNX_DPT_Typ.DPT_Switch, KNX_DPT_Typ.DPT_Bool, KNX_DPT_Typ.DPT_Control, KNX_DPT_Typ.DPT_Bits_4,
            KNX_DPT_Typ.DPT_Scaling, KNX_DPT_Typ.DPT_Value_1_Ucount, KNX_DPT_Typ.DPT_Bits_1,
            KNX_DPT_Typ.DPT_Value_1_Count, KNX_DPT_Typ.DPT_Value_1_Count, KNX_DPT_Typ.DPT_Value_2_Ucount, KNX_DPT_Typ.DPT_Value_2_Ucount,
            KNX_DPT_Typ.DPT_Value_2_Count, KNX_DPT_Typ.DPT_Value_2_Count,
            KNX_DPT_Typ.DPT_Value_Temp, KNX_DPT_Typ.DPT_Value_Tempd, KNX_DPT_Typ.DPT_Value_Tempa, KNX_DPT_Typ.DPT_Value_Lux,
            KNX_DPT_Typ.DPT_Value_Wsp, KNX_DPT_Typ.DPT_Value_Pres, KNX_DPT_Typ.DPT_Value_Humidity, KNX_DPT_Typ.DPT_Value_AirQuality,
            KNX_DPT_Typ.DPT_Value_Ppm,
            KNX_DPT_Typ.DPT_Value_Volume, KNX_DPT_Typ.DPT_Value_Volume, KNX_DPT_Typ.DPT_String_ASCII, KNX_DPT_Typ.DPT_String_ASCII
        };

        internal static KNX_DPT_Typ FromEtsDPT(string _Ets)
        {
            // Of several ids ("DPST-1-1 DPST-1-2") the first counts.
            string id = _Ets.Trim().Split(',', ' ')[0];
            int i = Array.FindIndex(m_EtsDPTs, item => string.Equals(item, id, StringComparison.OrdinalIgnoreCase));
            if (i < 0 && id.StartsWith("DPST-", StringComparison.OrdinalIgnoreCase))
            {
                string main = "DPT-" + id.Substring(5).Split('-')[0];
                i = Array.FindIndex(m_EtsDPTs, item => string.Equals(item, main, StringComparison.OrdinalIgnoreCase));
            }
            return i < 0 ? KNX_DPT_Typ.DPT_Undefined : m_DPTs[i];
        }

        internal static string ToEtsDPT(KNX_DPT_Typ _DPT)
        {
            int i = Array.IndexOf(m_DPTs, _DPT);
            return i < 0 ? string.Empty : m_EtsDPTs[i];
        }

        private static KNXGrpNotification NotificationOf(string _Addr)
        {
            switch (_Addr.Split('/').Length)
            {
                case 3: return KNXGrpNotification.dreistufig;
                case 2: return KNXGrpNotification.zweistufig;
                default: return KNXGrpNotification.userdefined;
            }
        }

        private static InvalidDataException Malformed(string _Path, string _Where)
        {
            return new InvalidDataException(string.Format("'{0}' is no ETS group-address export ({1})", _Path, _Where));
        }

        /// <summary>
        /// Puts the addresses into the ranges of _Mngr, then makes its tree the project's.
        /// </summary>
        private static int Apply(GatewayProject _Project, MngrKNXGrpAddrs _Mngr, List<GwGroupAddress> _GrpAddrs, KNXGrpNotification _Notification, string _Path)
        {
            foreach (GwGroupAddress item in _GrpAddrs)
            {
                KNXGroupRange range = HelperGrpAddrs.FindRange(_Mngr.Ranges, item.Value, item.Value);
                if (range == null)
                    throw Malformed(_Path, "address " + FilterDiagnose.BuildKnxAddr(_Notification, item.Value) + " lies in no range");
                if (_Mngr.AddGrpAddr(range, item.Value, item.Name, item.DPT) == null)
                    throw new InvalidDataException(string.Format("'{0}' holds more than {1} group addresses", _Path, DefinesStandardGateway.const_MaxAnzahlGrpAddr));
            }
            _Project.MngrGrpAddrs.SetRanges(_Mngr.Ranges);
            _Project.Notification = _Notification;
            return _GrpAddrs.Count;
        }

        #region ETS3 CSV
        private static List<string> SplitCsv(string _Line, char _Separator, string _Path, int _LineNr)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < _Line.Length; i++)
            {
                char c = _Line[i];
                if (quoted)
                {
                    if (c != '"') field.Append(c);
                    else if (i + 1 < _Line.Length && _Line[i + 1] == '"') field.Append(_Line[++i]);
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == _Separator)
                {
                    fields.Add(field.ToString().Trim());
                    field.Length = 0;
                }
                else field.Append(c);
            }
            if (quoted) throw Malformed(_Path, "line " + _LineNr + ": open quote");
            fields.Add(field.ToString().Trim());
            return fields;
        }

        /// <summary>
        /// A group address ("m/m/s", "m/s", "n": _Size 0) or a range row ("m/-/-", "m/-": _Size 2048,
        /// "m/m/-": 256).
        /// </summary>
        private static bool ParseCsvAddr(string _Text, out int _Value, out int _Size)
        {
            string[] parts = _Text.Split('/');
            int given = Array.FindIndex(parts, item => item.Trim() == "-");
            if (given < 0) given = parts.Length;
            _Size = given == parts.Length ? 0 : given == 1 ? 2048 : 256;
            for (int i = given; i < parts.Length; i++)
            {
                if (parts[i].Trim() != "-") given = 0;
                parts[i] = "0";
            }
            _Value = 0;
            return given > 0 && HelperGrpAddrs.TryParseGrpAddr(string.Join("/", parts), out _Value);
        }

        /// <summary>
        /// Imports an ETS3 CSV export (see the class header); returns the number of group addresses.
        /// </summary>
        public static int ImportETS3(GatewayProject _Project, string _Path)
        {
            string[] lines = File.ReadAllLines(_Path);
            if (lines.Length == 0) throw Malformed(_Path, "empty");
            char separator = lines[0].IndexOf(';') >= 0 ? ';' : lines[0].IndexOf('\t') >= 0 ? '\t' : ',';
            List<string> header = SplitCsv(lines[0], separator, _Path, 1);
            int colAddr = header.FindIndex(item => string.Equals(item, "Address", StringComparison.OrdinalIgnoreCase));
            int colDPT = header.FindIndex(item => string.Equals(item, "DatapointType", StringComparison.OrdinalIgnoreCase));
            if (colAddr < 0) throw Malformed(_Path, "no column Address");

            MngrKNXGrpAddrs mngr = new MngrKNXGrpAddrs();
            List<GwGroupAddress> GrpAddrs = new List<GwGroupAddress>();
            KNXGrpNotification notification = _Project.Notification;
            bool first = true;
            for (int nr = 1; nr < lines.Length; nr++)
            {
                if (lines[nr].Trim().Length == 0) continue;
                List<string> fields = SplitCsv(lines[nr], separator, _Path, nr + 1);
                if (fields.Count <= colAddr) throw Malformed(_Path, "line " + (nr + 1) + ": no address");
                string name = fields.GetRange(0, colAddr).Find(item => item.Length > 0) ?? string.Empty;
                int value, size;
                if (!ParseCsvAddr(fields[colAddr], out value, out size))
                    throw Malformed(_Path, "line " + (nr + 1) + ": address '" + fields[colAddr] + "'");
                if (first) notification = NotificationOf(fields[colAddr]);
                first = false;
                if (size > 0)
                {
                    HelperGrpAddrs.AddRange(mngr, value, value + size - 1, name);
                }
                else
                {
                    KNX_DPT_Typ dpt = colDPT >= 0 && colDPT < fields.Count ? FromEtsDPT(fields[colDPT]) : KNX_DPT_Typ.DPT_Undefined;
                    GrpAddrs.Add(new GwGroupAddress { Value = value, Name = name, DPT = dpt });
                }
            }
            return Apply(_Project, mngr, GrpAddrs, notification, _Path);
        }

        private static void WriteCsvRow(TextWriter _Writer, int _Level, string _Name, string _Addr, string _DPT)
        {
            string[] fields = { string.Empty, string.Empty, string.Empty, _Addr, string.Empty, string.Empty, string.Empty, _DPT, string.Empty };
            fields[_Level] = _Name;
            _Writer.WriteLine("\"" + string.Join("\";\"", Array.ConvertAll(fields, item => item.Replace("\"", "\"\""))) + "\"");
        }

        private static void WriteCsvRanges(TextWriter _Writer, List<KNXGroupRange> _Ranges, int _Level)
        {
            foreach (KNXGroupRange range in _Ranges)
            {
                if (_Level == 0) WriteCsvRow(_Writer, 0, range.Name, string.Format("{0}/-/-", range.StartAddr >> 11 & 0x1F), string.Empty);
                else if (_Level == 1) WriteCsvRow(_Writer, 1, range.Name, string.Format("{0}/{1}/-", range.StartAddr >> 11 & 0x1F, range.StartAddr >> 8 & 0x07), string.Empty);
                foreach (GwGroupAddress ga in range.GrpAddrs)
                {
                    WriteCsvRow(_Writer, 2, ga.Name, FilterDiagnose.BuildKnxAddr(KNXGrpNotification.dreistufig, ga.Value), ToEtsDPT(ga.DPT));
                }
                WriteCsvRanges(_Writer, range.Childs, _Level + 1);
            }
        }

        public static void ExportETS3(GatewayProject _Project, string _Path)
        {
            using (StreamWriter writer = new StreamWriter(_Path, false, Encoding.UTF8))
            {
                writer.WriteLine("\"Main\";\"Middle\";\"Sub\";\"Address\";\"Central\";\"Unfiltered\";\"Description\";\"DatapointType\";\"Security\"");
                WriteCsvRanges(writer, _Project.MngrGrpAddrs.Ranges, 0);
            }
        }
        #endregion

        #region ETS4 XML
        private static int ParseInt(XmlElement _Element, string _Attribute, string _Path)
        {
            int value;
            if (!int.TryParse(_Element.GetAttribute(_Attribute), out value))
                throw Malformed(_Path, _Element.LocalName + " '" + _Element.GetAttribute("Name") + "': " + _Attribute);
            return value;
        }

        private static void ReadXmlRanges(XmlElement _Parent, List<LKRange> _Ranges, List<GwGroupAddress> _GrpAddrs, ref KNXGrpNotification _Notification, string _Path)
        {
            foreach (XmlNode node in _Parent.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null) continue;
                if (element.LocalName == "GroupRange")
                {
                    LKRange range = new LKRange();
                    range.Name = element.GetAttribute("Name");
                    range.RangeStart = ParseInt(element, "RangeStart", _Path);
                    range.RangeEnd = ParseInt(element, "RangeEnd", _Path);
                    _Ranges.Add(range);
                    ReadXmlRanges(element, range.Ranges, _GrpAddrs, ref _Notification, _Path);
                }
                else if (element.LocalName == "GroupAddress")
                {
                    string addr = element.GetAttribute("Address");
                    int value;
                    if (!HelperGrpAddrs.TryParseGrpAddr(addr, out value))
                        throw Malformed(_Path, "GroupAddress '" + element.GetAttribute("Name") + "': Address '" + addr + "'");
                    if (_GrpAddrs.Count == 0) _Notification = NotificationOf(addr);
                    _GrpAddrs.Add(new GwGroupAddress { Value = value, Name = element.GetAttribute("Name"), DPT = FromEtsDPT(element.GetAttribute("DPTs")) });
                }
            }
        }

        /// <summary>
        /// Imports an ETS4 XML export (see the class header); returns the number of group addresses.
        /// </summary>
        public static int ImportETS4(GatewayProject _Project, string _Path)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(_Path);
            }
            catch (XmlException X)
            {
                throw Malformed(_Path, X.Message);
            }
            if (doc.DocumentElement.LocalName != "GroupAddress-Export") throw Malformed(_Path, "root " + doc.DocumentElement.LocalName);
            List<LKRange> ranges = new List<LKRange>();
            List<GwGroupAddress> GrpAddrs = new List<GwGroupAddress>();
            KNXGrpNotification notification = _Project.Notification;
            ReadXmlRanges(doc.DocumentElement, ranges, GrpAddrs, ref notification, _Path);
            MngrKNXGrpAddrs mngr = new MngrKNXGrpAddrs();
            ETSSynchronizationExtensions.AddGroupRangeToGateway(mngr, ranges);
            return Apply(_Project, mngr, GrpAddrs, notification, _Path);
        }

        /// <summary>
        /// _ETSRanges is _GwRanges as AddGroupRangeToETS made it, item by item.
        /// </summary>
        private static void WriteXmlRanges(XmlWriter _Writer, List<LKRange> _ETSRanges, List<KNXGroupRange> _GwRanges, KNXGrpNotification _Notification)
        {
            for (int i = 0; i < _GwRanges.Count; i++)
            {
                _Writer.WriteStartElement("GroupRange", constNamespace);
                _Writer.WriteAttributeString("Name", _ETSRanges[i].Name);
                _Writer.WriteAttributeString("RangeStart", _ETSRanges[i].RangeStart.ToString());
                _Writer.WriteAttributeString("RangeEnd", _ETSRanges[i].RangeEnd.ToString());
                WriteXmlRanges(_Writer, _ETSRanges[i].Ranges, _GwRanges[i].Childs, _Notification);
                foreach (GwGroupAddress ga in _GwRanges[i].GrpAddrs)
                {
                    _Writer.WriteStartElement("GroupAddress", constNamespace);
                    _Writer.WriteAttributeString("Name", ga.Name);
                    // ETS writes a free address as the bare number, the tree as "[n]".
                    _Writer.WriteAttributeString("Address", _Notification == KNXGrpNotification.userdefined ? ga.Value.ToString() : FilterDiagnose.BuildKnxAddr(_Notification, ga.Value));
                    if (ToEtsDPT(ga.DPT).Length > 0) _Writer.WriteAttributeString("DPTs", ToEtsDPT(ga.DPT));
                    _Writer.WriteEndElement();
                }
                _Writer.WriteEndElement();
            }
        }

        public static void ExportETS4(GatewayProject _Project, string _Path)
        {
            List<LKRange> ranges = new List<LKRange>();
            ETSSynchronizationExtensions.AddGroupRangeToETS(ref ranges, _Project.MngrGrpAddrs.Ranges);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(_Path, settings))
            {
                writer.WriteStartElement("GroupAddress-Export", constNamespace);
                WriteXmlRanges(writer, ranges, _Project.MngrGrpAddrs.Ranges, _Project.Notification);
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
