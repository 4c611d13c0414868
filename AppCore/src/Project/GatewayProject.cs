using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using GwBaseDefines;
using AppCore.Gateway;
using AppCore.Konnex;
using AppCore.Strings;
using GatewayIPSetup = KNXGate2Project.Define.GatewayIPSetup;

namespace AppCore.Project
{
    /// <summary>
    /// The whole project, saved and loaded as .eg4 with XmlSerializer: the gateway objects, the
    /// group-address tree, the gateway's KNX, protocol, serial, Ethernet and e-mail setup, the
    /// string setup and string table, and the group-address notation.
    /// </summary>
    public class GatewayProject
    {
        /// <summary>
        /// The lowest MinDelay FormSetupGatewayEMail accepts, in s.
        /// </summary>
        private const int constMinDelaySec = 5 * 60;

        public string DataVersion = Defines.constDataVersionEG4;
        public MngrKNXObjects MngrKNXObj = new MngrKNXObjects();
        public MngrKNXGrpAddrs MngrGrpAddrs = new MngrKNXGrpAddrs();
        public KNXGatewaySetup KNXSetup = new KNXGatewaySetup();
        public GatewayProtocolType ProtocolType = GatewayProtocolType.ASCII;
        public RS232Setup RS232Setup = new RS232Setup();
        public RS485Setup RS485Setup = new RS485Setup();
        public GatewayIPSetup GatewayIPSetup = new GatewayIPSetup();
        public List<SMTPSetup> SMTPSetups = new List<SMTPSetup>();
        /// <summary>Indexed by XPortEmailDefines.Trigger…</summary>
        public GatewayEMailTrigger[] EMailTriggers = new GatewayEMailTrigger[XPortEmailDefines.maxTriggerInternal];
        public EMailTriggerKonnex[] EMailTriggersKonnex = new EMailTriggerKonnex[XPortEmailDefines.maxTriggerKonnex];
        public StringSetup StringSetup = new StringSetup();
        public List<StringItem> Strings = new List<StringItem>();
        public KNXGrpNotification Notification = KNXGrpNotification.dreistufig;

        public GatewayProject()
        {
            for (int i = 0; i < Defines.constMaxEMailSetups; i++)
            {
                SMTPSetup setup = new SMTPSetup();
                setup.MinDelay = constMinDelaySec;
                SMTPSetups.Add(setup);
            }
            for (int i = 0; i < EMailTriggersKonnex.Length; i++)
            {
                EMailTriggersKonnex[i] = new EMailTriggerKonnex();
            }
        }

        public GwGroupAddress FindGwGrpAddrByValue(int _Value)
        {
            return MngrKNXObj.FindGwGrpAddrByValue(_Value);
        }

        public StringItem FindStringItem(string _Handle)
        {
            return Strings.Find(item => item.Handle == _Handle);
        }

        public void Save(string _Path)
        {
            using (StreamWriter writer = new StreamWriter(_Path))
            {
                new XmlSerializer(typeof(GatewayProject)).Serialize(writer, this);
            }
        }

        /// <summary>
        /// Throws InvalidDataException for a file that is not a project of this data version.
        /// </summary>
        public static GatewayProject Load(string _Path)
        {
            GatewayProject project;
            try
            {
                using (StreamReader reader = new StreamReader(_Path))
                {
                    project = (GatewayProject)new XmlSerializer(typeof(GatewayProject)).Deserialize(reader);
                }
            }
            catch (InvalidOperationException X)
            {
                throw new InvalidDataException(X.Message, X);
            }
            if (project.DataVersion != Defines.constDataVersionEG4 && project.DataVersion != Defines.constDataVersionEG4alt)
                throw new InvalidDataException(string.Format("Data version '{0}' is not '{1}'", project.DataVersion, Defines.constDataVersionEG4));
            // The deserializer adds the file's accounts to the three the constructor made.
            project.SMTPSetups.RemoveRange(0, project.SMTPSetups.Count - Defines.constMaxEMailSetups);
            project.MngrKNXObj.ConnectEventHandler();
            return project;
        }
    }
}
