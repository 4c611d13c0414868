/*
 * Checks the standard gateway compiler against fixed image offsets and against
 * ReconstructStandardGateway, which must turn an image back into an equal project. Content renders
 * a project as text, with XML for every setup and one line per group address, so two projects
 * compare with a single string assertion; DownloadTests reuses it. Compiles that fail are checked
 * through ErrorKey, one cause at a time, on one compiler instance.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using AppCore.Compiler;
using AppCore.Gateway;
using AppCore.Konnex;
using AppCore.Project;
using AppCore.Strings;
using GwBaseDefines;
using Xunit;
using GatewayIPSetup = KNXGate2Project.Define.GatewayIPSetup;

namespace AppCore.Tests
{
    public class CompilerTests
    {
        /// <summary>
        /// Reads a little-endian 16-bit word: bytes 05 0A give 0x0A05 = 2565, the three-level group
        /// address 1/2/5 (1*2048 + 2*256 + 5).
        /// </summary>
        private static int Word(byte[] _Image, int _Addr)
        {
            return _Image[_Addr] | (_Image[_Addr + 1] << 8);
        }

        /// <summary>
        /// Take stops at the end of the image, so a slice past it comes back shorter and fails the
        /// comparison instead of throwing.
        /// </summary>
        private static byte[] Slice(byte[] _Image, int _Addr, int _Length)
        {
            return _Image.Skip(_Addr).Take(_Length).ToArray();
        }

        /// <summary>
        /// Passes no GwConfig and asserts success, so each caller starts from an image known to
        /// compile.
        /// </summary>
        private static byte[] Compile(GatewayProject _Project)
        {
            CompilerStandardGateway compiler = new CompilerStandardGateway();
            Assert.True(compiler.Compile(_Project, null));
            return compiler.Image;
        }

        /// <summary>
        /// Setups, triggers, group addresses with their object, DPT, read-on-restart and Rx/Tx texts and values.
        /// </summary>
        internal static string Content(GatewayProject _Project)
        {
            StringBuilder text = new StringBuilder(_Project.ProtocolType.ToString());
            // Each part is serialized by its runtime type, so every member the XmlSerializer
            // writes takes part in the comparison, not only the ones named here.
            foreach (object item in new object[] { _Project.KNXSetup, _Project.RS232Setup, _Project.RS485Setup, _Project.StringSetup, _Project.SMTPSetups, _Project.EMailTriggers, _Project.EMailTriggersKonnex })
            {
                StringWriter writer = new StringWriter();
                new XmlSerializer(item.GetType()).Serialize(writer, item);
                text.AppendLine(writer.ToString());
            }
            foreach (GwKNXObject obj in _Project.MngrKNXObj.GatewayObjects)
                foreach (GwGroupAddress ga in obj.GrpAddrList)
                {
                    text.AppendFormat("{0} {1} {2} {3}:", obj.KnxObjNumber, ga.Value, ga.DPT, ga.ReadOnRestart);
                    // Rx values, then a null marker printed as " Tx", then Tx values, so a value
                    // that moves between the two lists changes the text. Each value shows its
                    // string's text rather than its handle, and its bytes as BitConverter prints
                    // them, such as 0C-33.
                    foreach (GwStringValue value in ga.RxData.LstStrVal.Concat(new GwStringValue[] { null }).Concat(ga.TxData.LstStrVal))
                        text.Append(value == null ? " Tx" : string.Format(" {0}={1}", _Project.FindStringItem(value.Handle).Text, BitConverter.ToString(value.Value)));
                    text.AppendLine();
                }
            return text.ToString();
        }

        [Fact]
        public void PutsTheBlocksAtTheirOffsets()
        {
            byte[] image = Compile(ProjectTests.BuildProject());
            Assert.Equal(DefinesStandardGateway.const_wMagic, Word(image, DefinesStandardGateway.const_dwAddrMagicWord));
            Assert.Equal((byte)GatewayEMailTrigger.EMail2_Event, image[DefinesStandardGateway.const_dwStartEMail + XPortEmailDefines.TriggerSpannung]);
            // KNX trigger 0: 1/2/5, 21.5 as DPT 9 (0C 33), Greater | code 8 << 3, EMail1
            Assert.Equal(new byte[] { 0x05, 0x0A, 0x0C, 0x33, 0, 0, 0x42, 1 }, Slice(image, DefinesStandardGateway.const_dwStartEMail + 14, 8));
            Assert.Equal("smtp.example\0", Encoding.ASCII.GetString(image, DefinesStandardGateway.const_dwStartXPort + 328 + 4, 13));

            // The address table starts with its count: one group address for the built project.
            Assert.Equal(1, Word(image, DefinesStandardGateway.const_dwStartAddrTab));
            // The returned array is exactly as long as the size word stored in it.
            Assert.Equal(image.Length, Word(image, CompilerStandardGateway.const_dwAddrImageSize));
            int entry = CompilerStandardGateway.const_dwStartGrpAddrEntries;
            // 1/2/5, object 7, code 8 (DPT_Value_Temp), read on restart
            Assert.Equal(new byte[] { 0x05, 0x0A, 7, 0, 8, 1 }, Slice(image, entry, 6));
            // The entry's words at +6 and +8 point to its Rx and Tx blocks. A block starts with
            // its value count, then a pointer to the value (a length word of 2 and the two bytes)
            // and a pointer to the string (a length word and ASCII text).
            int rx = Word(image, entry + 6);
            Assert.Equal(1, Word(image, rx));
            Assert.Equal(new byte[] { 2, 0, 0x0C, 0x33 }, Slice(image, Word(image, rx + 2), 4));
            int text = Word(image, rx + 4);
            Assert.Equal("TEMP=21.5", Encoding.ASCII.GetString(image, text + 2, Word(image, text)));
            // the Tx value names the same string, stored once
            Assert.Equal(text, Word(image, Word(image, entry + 8) + 4));
        }

        [Fact]
        public void RefusesAProjectThatDoesNotFit()
        {
            CompilerStandardGateway compiler = new CompilerStandardGateway();
            GatewayProject project = ProjectTests.BuildProject();
            // A trigger value of 1e9 fails the compile; 21.5, restored below, is the value the
            // offset test finds as 0C 33.
            project.EMailTriggersKonnex[0].Data = 1e9;
            Assert.False(compiler.Compile(project, null));
            Assert.Equal("ErrorCompileTrigger", compiler.ErrorKey);

            project.EMailTriggersKonnex[0].Data = 21.5;
            // With the trigger value back, the compile fails on the PROM window 0x8000 to 0x83FF,
            // and Image is null after the failure.
            Assert.False(compiler.Compile(project, new GwConfig { PromStart = 0x8000, PromEnd = 0x83FF }));
            Assert.Equal("ErrorCompileSize", compiler.ErrorKey);
            Assert.Null(compiler.Image);

            // The undefined DPT is left in place below, so the later compile reporting
            // ErrorMaxGrpAddr shows that the address count is checked ahead of the DPTs.
            project.MngrKNXObj.GatewayObjects[0].GrpAddrList[0].DPT = KNX_DPT_Typ.DPT_Undefined;
            Assert.False(compiler.Compile(project, null));
            Assert.Equal("ErrorCompileDPT", compiler.ErrorKey);

            GwKNXObject obj = project.MngrKNXObj.Add(GatewayProtocolType.ASCII);
            // Together with the address the built project already has, the new object pushes the
            // total past const_MaxAnzahlGrpAddr.
            for (int i = 0; i < DefinesStandardGateway.const_MaxAnzahlGrpAddr; i++)
                obj.GrpAddrList.Add(new GwGroupAddress { Value = i, DPT = KNX_DPT_Typ.DPT_Switch });
            Assert.False(compiler.Compile(project, null));
            Assert.Equal("ErrorMaxGrpAddr", compiler.ErrorKey);
        }

        [Fact]
        public void ReconstructGivesTheProjectBack()
        {
            GatewayProject project = ProjectTests.BuildProject();
            // Each change below gives the round trip another object, string, trigger or setting to
            // carry through the image and back.
            GwKNXObject obj = project.MngrKNXObj.Add(GatewayProtocolType.ASCII);
            obj.KnxObjNumber = 9;
            GwGroupAddress ga = new GwGroupAddress { Value = 0x0801, DPT = KNX_DPT_Typ.DPT_Switch };
            obj.AddGrpAddr(ga);
            obj.AddGrpAddr(new GwGroupAddress { Value = 0x0802, DPT = KNX_DPT_Typ.DPT_Switch, ReadOnRestart = true });
            project.Strings.Add(new StringItem { Handle = "S2", Text = "EIN" });
            // Two Tx values: one names the new string S2, the other reuses the handle S1.
            ga.TxData.LstStrVal.Add(new GwStringValue { Handle = "S2", Value = new byte[] { 1 } });
            ga.TxData.LstStrVal.Add(new GwStringValue { Handle = "S1", Value = new byte[] { 0 } });
            project.EMailTriggersKonnex[4] = new EMailTriggerKonnex { GrpAddr = 0x0801, Data = 1, Operator = GatewayEMailOperator.Equal, Trigger = GatewayEMailTrigger.EMail3_Event };
            project.EMailTriggers[XPortEmailDefines.Trigger6Reserved] = GatewayEMailTrigger.EMail3_Event;
            project.KNXSetup.TxDATAconf = true;
            project.ProtocolType = GatewayProtocolType.String;
            project.RS232Setup.Parity = Parity.Even;
            project.RS232Setup.DataBits = 7;
            project.RS485Setup.BaudRate = 115200;
            project.RS485Setup.StopBits = StopBits.Two;
            project.RS485Setup.FullDuplex = true;
            project.StringSetup.TxStrEndType = StringSetup.StrEndType.TwoChar;
            project.StringSetup.TxStrEnd[1] = 0x03;
            project.StringSetup.TxTimeoutMs = 250;
            project.SMTPSetups[2].Subject = "Alarm";
            project.SMTPSetups[2].MinDelay = 600;

            ReconstructStandardGateway reader = new ReconstructStandardGateway();
            Assert.True(reader.Reconstruct(Compile(project)));
            Assert.Equal(Content(project), Content(reader.Project));
            // Names are checked apart from Content: the reconstructed second object is named from
            // its object number 9.
            Assert.Equal("#9", reader.Project.MngrKNXObj.GatewayObjects[1].Name);
        }

        [Fact]
        public void RefusesAnImageWithoutMagic()
        {
            byte[] image = Compile(ProjectTests.BuildProject());
            // Zeroing the low byte of the magic word is enough for Reconstruct to refuse the image
            // and leave Project null.
            image[DefinesStandardGateway.const_dwAddrMagicWord] = 0;
            ReconstructStandardGateway reader = new ReconstructStandardGateway();
            Assert.False(reader.Reconstruct(image));
            Assert.Equal("ErrorNoMagic", reader.ErrorKey);
            Assert.Null(reader.Project);
        }

        [Fact]
        public void XPortSetupHoldsTheMaskAndNoneEscapedOnce()
        {
            GatewayIPSetup setup = new GatewayIPSetup { Manual = true, Mask = "255.255.240.0" };
            new AlleGwXPort(0).BuildSetup(setup);
            Assert.Contains("<value>192.168.0.100/20</value>", File.ReadAllText(Defines.BuildHostSetupPath()));
            // With Manual off, <None> must appear XML-escaped exactly once; escaping it twice
            // would give &amp;lt;None&amp;gt; and fail the Contains check.
            setup.Manual = false;
            new AlleGwXPort(0).BuildSetup(setup);
            Assert.Contains("<value>&lt;None&gt;</value>", File.ReadAllText(Defines.BuildHostSetupPath()));
        }
    }
}
