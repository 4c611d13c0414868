using System.Collections.Generic;
using KNXGate2Project.Enums;

namespace KNXGate2Project.Define
{
    /// <summary>
    /// The root of a KNX-Gate2 project (.eg3, written with XmlSerializer, root element
    /// "GatewayProject"): the gateway's serial, Ethernet and e-mail setups, its protocol, the
    /// group-address notation and the group-address ranges. SMTPSetups holds the file's accounts
    /// only (the constructor adds none).
    /// </summary>
    public class GatewayProject
    {
        public string DataVersion = Defines.constDataVersion;
        public GatewayProtocolType ProtocolType = GatewayProtocolType.ASCII;
        public RS232Setup RS232Setup = new RS232Setup();
        public RS485Setup RS485Setup = new RS485Setup();
        public GatewayIPSetup GatewayIPSetup = new GatewayIPSetup();
        public List<SMTPSetup> SMTPSetups = new List<SMTPSetup>();
        /// <summary>Indexed by XPortEmailDefines.Trigger…</summary>
        public GatewayEMailTrigger[] EMailTriggers = new GatewayEMailTrigger[XPortEmailDefines.maxTriggerInternal];
        public KNXGrpNotification Notification = KNXGrpNotification.dreistufig;
        /// <summary>
        /// The group-address ranges: each item a named range Start .. End (inclusive).
        /// </summary>
        public List<ListOfRanges> GrpAddrRanges = new List<ListOfRanges>();
    }
}
