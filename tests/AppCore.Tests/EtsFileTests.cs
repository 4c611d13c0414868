/*
 * Tests the ETS group-address files: ETS3 CSV and ETS4 XML import, export followed by import,
 * refusal of bad files without touching the project, import of a serialized KNXGate2 project
 * through KNXGateImport, and export and import through FormMain's menus. Tree flattens the range
 * tree into one string, so a whole tree compares in a single assertion, and the expected strings
 * are written in its form.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using AppCore.ETS;
using AppCore.Gateway;
using AppCore.Konnex;
using AppCore.Project;
using GwBaseDefines;
using Xunit;
using GatewayProject2 = KNXGate2Project.Define.GatewayProject;

namespace AppCore.Tests
{
    public class EtsFileTests
    {
        /// <summary>
        /// Writes the text to a new temp file and returns its path; the files are left behind.
        /// </summary>
        private static string Write(string _Text)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, _Text);
            return file;
        }

        /// <summary>
        /// Each range as "name start+size[ addresses ]", each address as "value name DPT".
        /// </summary>
        internal static string Tree(List<KNXGroupRange> _Ranges)
        {
            // Recursive: a range's child ranges are written inside its brackets before its own
            // addresses. Haus 0+2048[Frei 1+100[ 7 Temp DPT_Value_Temp] 1000 Wert DPT_Value_Ppm]
            // is Haus holding Frei and the address 1000.
            StringBuilder text = new StringBuilder();
            foreach (KNXGroupRange range in _Ranges)
            {
                text.AppendFormat("{0} {1}+{2}[{3}", range.Name, range.StartAddr, range.Size, Tree(range.Childs));
                foreach (GwGroupAddress ga in range.GrpAddrs) text.AppendFormat(" {0} {1} {2}", ga.Value, ga.Name, ga.DPT);
                text.Append("]");
            }
            return text.ToString();
        }

        [Fact]
        public void ImportsEts3Csv()
        {
            GatewayProject project = new GatewayProject();
            // Starts at two-level notation, so the switch to three-level after the three-level CSV
            // shows.
            project.Notification = KNXGrpNotification.zweistufig;
            // Quoted fields with a comma inside and with doubled quotes, followed by unquoted
            // lines. 1/-/- becomes a main range at 1*2048 with size 2048, 1/1/- a middle range at
            // 2048+256 = 2304 with size 256, and 1/1/1 the address 2305. DPST-232-600 is still
            // imported, as DPT_Undefined.
            string file = Write("\"Main\",\"Middle\",\"Sub\",\"Address\",\"Description\",\"DatapointType\"\n"
                + "\"Licht, Haus\",\"\",\"\",\"1/-/-\",\"\",\"\"\n"
                + "\"\",\"EG\",\"\",\"1/1/-\",\"\",\"\"\n"
                + "\"\",\"\",\"Küche \"\"Ost\"\"\",\"1/1/1\",\"\",\"DPST-1-1\"\n"
                + "\"\",\"\",\"Dimmen\",\"1/1/2\",\"\",\"DPST-3-7\"\n"
                + ",,Winkel,1/1/3,,DPST-5-3\n"
                + ",,Szene,1/1/4,,DPST-232-600\n");

            // The count is of group addresses only, not ranges.
            Assert.Equal(4, EtsGrpAddrFile.ImportETS3(project, file));
            Assert.Equal("Licht, Haus 2048+2048[EG 2304+256[ 2305 Küche \"Ost\" DPT_Switch 2306 Dimmen DPT_Control"
                + " 2307 Winkel DPT_Bits_1 2308 Szene DPT_Undefined]]", Tree(project.MngrGrpAddrs.Ranges));
            Assert.Equal(KNXGrpNotification.dreistufig, project.Notification);
        }

        [Fact]
        public void ImportsEts4Xml()
        {
            GatewayProject project = new GatewayProject();
            // Two-level addresses: 0/7 is 7 and 0/1000 is 1000. The outer range 1..2047 comes back
            // as 0+2048, a whole main range, while the nested range 1..100 keeps start 1 and size
            // 100.
            string file = Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<GroupAddress-Export xmlns=\"http://knx.org/xml/ga-export/01\">\n"
                + "<GroupRange Name=\"Haus\" RangeStart=\"1\" RangeEnd=\"2047\">\n"
                + "  <GroupRange Name=\"Frei\" RangeStart=\"1\" RangeEnd=\"100\">\n"
                + "    <GroupAddress Name=\"Temp\" Address=\"0/7\" DPTs=\"DPST-9-1\" />\n"
                + "  </GroupRange>\n  <GroupAddress Name=\"Wert\" Address=\"0/1000\" DPTs=\"DPST-9-20\" />\n"
                + "</GroupRange>\n</GroupAddress-Export>\n");

            Assert.Equal(2, EtsGrpAddrFile.ImportETS4(project, file));
            Assert.Equal("Haus 0+2048[Frei 1+100[ 7 Temp DPT_Value_Temp] 1000 Wert DPT_Value_Ppm]", Tree(project.MngrGrpAddrs.Ranges));
            Assert.Equal(KNXGrpNotification.zweistufig, project.Notification);
        }

        /// <summary>
        /// Two main ranges, a middle range under Haus at 256, and an address with DPT_Undefined, so
        /// the exports must write an address without a DPT in a form the imports read back.
        /// </summary>
        private static GatewayProject BuildTree()
        {
            GatewayProject project = new GatewayProject();
            KNXGroupRange main = project.MngrGrpAddrs.AddRange(null, "Haus", 0, 2048);
            KNXGroupRange middle = project.MngrGrpAddrs.AddRange(main, "EG", 256, 256);
            project.MngrGrpAddrs.AddGrpAddr(middle, 0x105, "Temp", KNX_DPT_Typ.DPT_Value_Temp);
            project.MngrGrpAddrs.AddGrpAddr(middle, 0x106, "Neu", KNX_DPT_Typ.DPT_Undefined);
            KNXGroupRange garden = project.MngrGrpAddrs.AddRange(null, "Garten", 2048, 2048);
            project.MngrGrpAddrs.AddGrpAddr(garden, 0x801, "Pumpe", KNX_DPT_Typ.DPT_Switch);
            return project;
        }

        [Fact]
        public void ExportAndImportGiveTheSameTree()
        {
            GatewayProject project = BuildTree();
            project.Notification = KNXGrpNotification.userdefined;
            // One temp file serves both formats, and each export overwrites it.
            string file = Path.GetTempFileName();

            GatewayProject csv = new GatewayProject();
            EtsGrpAddrFile.ExportETS3(project, file);
            EtsGrpAddrFile.ImportETS3(csv, file);
            Assert.Equal(Tree(project.MngrGrpAddrs.Ranges), Tree(csv.MngrGrpAddrs.Ranges));

            GatewayProject xml = new GatewayProject();
            EtsGrpAddrFile.ExportETS4(project, file);
            EtsGrpAddrFile.ImportETS4(xml, file);
            Assert.Equal(Tree(project.MngrGrpAddrs.Ranges), Tree(xml.MngrGrpAddrs.Ranges));
            // Only the XML round trip is checked for carrying the userdefined notation.
            Assert.Equal(KNXGrpNotification.userdefined, xml.Notification);
        }

        [Fact]
        public void RefusedFileLeavesProjectUnchanged()
        {
            GatewayProject project = BuildTree();
            string before = Tree(project.MngrGrpAddrs.Ranges);
            // Semicolon-separated, with one main range and const_MaxAnzahlGrpAddr + 1 addresses
            // written as 0/(i/256)/(i%256); i = 300 gives 0/1/44.
            StringBuilder tooMany = new StringBuilder("Main;Middle;Sub;Address\n;;;0/-/-\n");
            for (int i = 1; i <= DefinesStandardGateway.const_MaxAnzahlGrpAddr + 1; i++) tooMany.AppendFormat(";;GA;0/{0}/{1}\n", i / 256, i % 256);

            Assert.Throws<InvalidDataException>(() => EtsGrpAddrFile.ImportETS3(project, Write(tooMany.ToString())));
            // Range A is valid before the bad middle part x, so the final check shows that a file
            // refused partway adds nothing.
            Assert.Throws<InvalidDataException>(() => EtsGrpAddrFile.ImportETS3(project, Write("Main;Address\nA;1/-/-\nB;1/x/1\n")));
            // An address line with no range line before it.
            Assert.Throws<InvalidDataException>(() => EtsGrpAddrFile.ImportETS3(project, Write("Main;Address\nB;1/1/1\n")));
            // Truncated XML.
            Assert.Throws<InvalidDataException>(() => EtsGrpAddrFile.ImportETS4(project, Write("<GroupAddress-Export><GroupRange Name=\"A\"")));
            Assert.Equal(before, Tree(project.MngrGrpAddrs.Ranges));
        }

        [Fact]
        public void ImportsKnxGate2Project()
        {
            GatewayProject2 source = new GatewayProject2();
            source.ProtocolType = KNXGate2Project.Enums.GatewayProtocolType.String;
            source.RS232Setup.BaudRate = 19200;
            source.RS485Setup.FullDuplex = true;
            source.GatewayIPSetup.Name = "GW2";
            source.SMTPSetups.Add(new KNXGate2Project.Define.SMTPSetup { Host = "mail.example" });
            source.EMailTriggers[XPortEmailDefines.TriggerSpannung] = KNXGate2Project.Enums.GatewayEMailTrigger.EMail2_Event;
            KNXGate2Project.Define.ListOfRanges ranges = new KNXGate2Project.Define.ListOfRanges();
            // EG is added before Haus, yet comes back nested in it: 2304..2559 lies inside
            // 2048..4095 and becomes 2304+256.
            ranges.Add(new KNXGate2Project.Define.StartEndItem(2304, 2559, "EG"));
            ranges.Add(new KNXGate2Project.Define.StartEndItem(2048, 4095, "Haus"));
            source.GrpAddrRanges.Add(ranges);
            string file = Path.GetTempFileName();
            using (StreamWriter writer = new StreamWriter(file)) new XmlSerializer(typeof(GatewayProject2)).Serialize(writer, source);

            GatewayProject project = KNXGateImport.ImportEG3(file);
            Assert.Equal(GatewayProtocolType.String, project.ProtocolType);
            Assert.Equal(19200, project.RS232Setup.BaudRate);
            Assert.True(project.RS485Setup.FullDuplex);
            Assert.Equal("GW2", project.GatewayIPSetup.Name);
            Assert.Equal("mail.example", project.SMTPSetups[0].Host);
            // MinDelay is not set on the source account, and it comes out as 300.
            Assert.Equal(300, project.SMTPSetups[0].MinDelay);
            Assert.Equal(GatewayEMailTrigger.EMail2_Event, project.EMailTriggers[XPortEmailDefines.TriggerSpannung]);
            Assert.Equal("Haus 2048+2048[EG 2304+256[]]", Tree(project.MngrGrpAddrs.Ranges));

            // Once marked with the newer data version, the same file is refused by ImportEG3.
            source.DataVersion = Defines.constDataVersionEG4;
            using (StreamWriter writer = new StreamWriter(file)) new XmlSerializer(typeof(GatewayProject2)).Serialize(writer, source);
            Assert.Throws<InvalidDataException>(() => KNXGateImport.ImportEG3(file));
        }
    }

    public class EtsMenuTests : FormTestBase
    {
        [Fact]
        public void GroupAddressesAreExportedAndImportedThroughTheMenus()
        {
            FormMain form = Start(SavedProject("house"));
            string file = Path.Combine(m_Folder, "ga.xml");
            AnswerFile(Field<System.Windows.Forms.FileDialog>(form, "saveFileDialogETS4Export"), file);
            // The message the export shows is answered, so the click below returns.
            AnswerMessage();
            // Export from the root context menu. The group addresses are then cleared, so the tree
            // seen after the import can only come from the file.
            Field<System.Windows.Forms.ToolStripMenuItem>(form, "cmGARootExportETS4").PerformClick();
            Field<GatewayProject>(form, "m_Project").MngrGrpAddrs.Clear();
            AnswerFile(Field<System.Windows.Forms.FileDialog>(form, "openFileDialogXMLImport"), file);
            AnswerMessage();
            Field<System.Windows.Forms.ToolStripMenuItem>(form, "menuImportEts4GAs").PerformClick();
            // The third tree level shows the address in two-level notation: 1/517 is 1*2048 + 517
            // = 2565, which is 1/2/5 in three levels.
            Assert.Equal("1/517 Temp EG", Field<System.Windows.Forms.TreeView>(form, "treeViewKNXGrpAddr").Nodes[0].Nodes[0].Nodes[0].Text);
            AnswerMessage(System.Windows.Forms.DialogResult.No);
            form.Close();
        }
    }
}
