using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using AppCore.Helper;
using GwBaseDefines;
using GatewayProject2 = KNXGate2Project.Define.GatewayProject;
using SMTPSetup2 = KNXGate2Project.Define.SMTPSetup;
using StartEndItem2 = KNXGate2Project.Define.StartEndItem;

namespace AppCore.Project
{
    /// <summary>
    /// Turns a KNX-Gate2 project (.eg3, KNXGate2Project.Define.GatewayProject with data version
    /// Defines.constDataVersionEG3) into a new project: protocol, notation, RS232, RS485, Ethernet
    /// and e-mail setups, e-mail triggers and the group-address ranges. A KNX-Gate project (.eg2)
    /// is read as the same model, with any data version.
    /// </summary>
    public static class KNXGateImport
    {
        /// <summary>
        /// The MinDelay range FormSetupGatewayEMail accepts, in s.
        /// </summary>
        private const int constMinDelaySec = 5 * 60;
        private const int constMaxDelaySec = 9999;

        /// <summary>
        /// Throws InvalidDataException for a file that is no KNX-Gate2 project of this data version.
        /// </summary>
        public static GatewayProject ImportEG3(string _Path)
        {
            return ToProject(Read(_Path, Defines.constDataVersionEG3));
        }

        /// <summary>
        /// Throws InvalidDataException for a file that is no project of the KNX-Gate2 model.
        /// </summary>
        public static GatewayProject ImportEG2(string _Path)
        {
            return ToProject(Read(_Path, null));
        }

        private static GatewayProject2 Read(string _Path, string _DataVersion)
        {
            GatewayProject2 source;
            try
            {
                using (StreamReader reader = new StreamReader(_Path))
                {
                    source = (GatewayProject2)new XmlSerializer(typeof(GatewayProject2)).Deserialize(reader);
                }
            }
            catch (InvalidOperationException X)
            {
                throw new InvalidDataException(X.Message, X);
            }
            if (_DataVersion != null && source.DataVersion != _DataVersion)
                throw new InvalidDataException(string.Format("Data version '{0}' is not '{1}'", source.DataVersion, _DataVersion));
            return source;
        }

        private static GatewayProject ToProject(GatewayProject2 _Source)
        {
            GatewayProject project = new GatewayProject();
            project.ProtocolType = (GatewayProtocolType)_Source.ProtocolType;
            project.Notification = (KNXGrpNotification)_Source.Notification;

            project.RS232Setup.PortName = _Source.RS232Setup.PortName;
            project.RS232Setup.BaudRate = _Source.RS232Setup.BaudRate;
            project.RS232Setup.DataBits = _Source.RS232Setup.DataBits;
            project.RS232Setup.StopBits = _Source.RS232Setup.StopBits;
            project.RS232Setup.Parity = _Source.RS232Setup.Parity;
            project.RS485Setup.BaudRate = _Source.RS485Setup.BaudRate;
            project.RS485Setup.DataBits = _Source.RS485Setup.DataBits;
            project.RS485Setup.StopBits = _Source.RS485Setup.StopBits;
            project.RS485Setup.Parity = _Source.RS485Setup.Parity;
            project.RS485Setup.FullDuplex = _Source.RS485Setup.FullDuplex;
            project.GatewayIPSetup.Set(_Source.GatewayIPSetup);

            for (int i = 0; i < Math.Min(_Source.SMTPSetups.Count, project.SMTPSetups.Count); i++)
            {
                SMTPSetup2 src = _Source.SMTPSetups[i];
                SMTPSetup des = project.SMTPSetups[i];
                des.Port = src.Port;
                des.MinDelay = Math.Min(Math.Max(src.MinDelay, constMinDelaySec), constMaxDelaySec);
                des.Host = src.Host;
                des.User = src.User;
                des.Password = src.Password;
                des.Sender = src.Sender;
                des.Receiver = src.Receiver;
                des.Subject = src.Subject;
            }
            for (int i = 0; i < Math.Min(_Source.EMailTriggers.Length, project.EMailTriggers.Length); i++)
            {
                project.EMailTriggers[i] = (GatewayEMailTrigger)_Source.EMailTriggers[i];
            }

            // Larger ranges first, so that each lands under the range enclosing it.
            IEnumerable<StartEndItem2> items = _Source.GrpAddrRanges.SelectMany(list => list.Items);
            foreach (StartEndItem2 item in items.OrderByDescending(item => item.End - item.Start).ThenBy(item => item.Start))
            {
                HelperGrpAddrs.AddRange(project.MngrGrpAddrs, item.Start, item.End, item.Name);
            }
            return project;
        }
    }
}
