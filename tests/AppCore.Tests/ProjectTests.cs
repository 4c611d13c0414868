/*
 * Tests saving and loading GatewayProject. A project filled by BuildProject is saved to a
 * temporary file, loaded back and compared as XmlSerializer text. Files of another data version,
 * or files that are not a project, are refused, and loaded objects raise Modified again.
 */
using System.IO;
using System.Xml.Serialization;
using AppCore.Gateway;
using AppCore.Konnex;
using AppCore.Project;
using AppCore.Strings;
using GwBaseDefines;
using Xunit;

namespace AppCore.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// Builds object 7 holding group address 0x0A05 (1/2/5) with DPT9, read on restart and
        /// linked to string S1 for receiving and sending, plus a matching range entry and
        /// non-default values in several setup parts, so a lost field shows in the XML comparison.
        /// </summary>
        internal static GatewayProject BuildProject()
        {
            GatewayProject project = new GatewayProject();
            GwKNXObject obj = project.MngrKNXObj.Add(GatewayProtocolType.ASCII);
            obj.KnxObjNumber = 7;
            obj.Name = "Temperatur";
            GwGroupAddress ga = new GwGroupAddress { Value = 0x0A05, Name = "Temp EG", DPT = KNX_DPT_Typ.DPT_Value_Temp, ReadOnRestart = true };
            Assert.True(obj.AddGrpAddr(ga));
            project.Strings.Add(new StringItem { Handle = "S1", Text = "TEMP=21.5" });
            // As DPT9, the received bytes 0C 33 encode 21.5 and the sent bytes 0C 1A encode 21.0.
            ga.RxData.LstStrVal.Add(new GwStringValue { Handle = "S1", Value = new byte[] { 0x0C, 0x33 } });
            ga.TxData.LstStrVal.Add(new GwStringValue { Handle = "S1", Value = new byte[] { 0x0C, 0x1A } });
            KNXGroupRange main = project.MngrGrpAddrs.AddRange(null, "Haus", 2048, 2048);
            project.MngrGrpAddrs.AddGrpAddr(main, 0x0A05, "Temp EG", KNX_DPT_Typ.DPT_Value_Temp);
            project.KNXSetup.PhysAddr = 0x1203;
            project.RS232Setup.BaudRate = 19200;
            project.GatewayIPSetup.Name = "GW1";
            project.SMTPSetups[1].Host = "smtp.example";
            project.EMailTriggers[XPortEmailDefines.TriggerSpannung] = GatewayEMailTrigger.EMail2_Event;
            project.EMailTriggersKonnex[0] = new EMailTriggerKonnex { GrpAddr = 0x0A05, Data = 21.5, Operator = GatewayEMailOperator.Greater, Trigger = GatewayEMailTrigger.EMail1_Event };
            project.StringSetup.RxStrEndType = StringSetup.StrEndType.Timeout;
            project.Notification = KNXGrpNotification.zweistufig;
            return project;
        }

        /// <summary>
        /// Serializes with a new XmlSerializer into a string, which serves as a whole-project
        /// equality check.
        /// </summary>
        internal static string Xml(GatewayProject _Project)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(GatewayProject)).Serialize(writer, _Project);
            return writer.ToString();
        }

        [Fact]
        public void SavesAndLoadsBackEqual()
        {
            GatewayProject project = BuildProject();
            string file = Path.GetTempFileName();
            project.Save(file);

            GatewayProject loaded = GatewayProject.Load(file);
            Assert.Equal(Xml(project), Xml(loaded));
            // Loading must leave exactly three SMTP setups.
            Assert.Equal(3, loaded.SMTPSetups.Count);
            Assert.Equal(KNX_DPT_Typ.DPT_Value_Temp, loaded.MngrKNXObj.GatewayObjects[0].DPT);
        }

        [Fact]
        public void RefusesAnotherDataVersion()
        {
            // Save works for this DataVersion, but Load throws InvalidDataException for it, and
            // again for a file that is not XML.
            GatewayProject project = new GatewayProject { DataVersion = Defines.constDataVersionEG3 };
            string file = Path.GetTempFileName();
            project.Save(file);
            Assert.Throws<InvalidDataException>(() => GatewayProject.Load(file));
            File.WriteAllText(file, "no project");
            Assert.Throws<InvalidDataException>(() => GatewayProject.Load(file));
        }

        [Fact]
        public void LoadedObjectsReportChangesAgain()
        {
            string file = Path.GetTempFileName();
            BuildProject().Save(file);
            GatewayProject loaded = GatewayProject.Load(file);
            int modified = 0;
            loaded.MngrKNXObj.Modified += (s, e) => modified++;
            // Renaming the group address of a loaded object must raise the manager's Modified
            // exactly once, which shows that loading wires up the change events again.
            loaded.MngrKNXObj.GatewayObjects[0].GrpAddrList[0].Name = "renamed";
            Assert.Equal(1, modified);
        }
    }
}
