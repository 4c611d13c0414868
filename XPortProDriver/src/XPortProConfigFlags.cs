/*
 * Names the configuration groups a user can choose; XPortProConfigHelper turns each into the text
 * the device uses, and XPortProConfigMngr.BuildArgs accepts six of them.
 */
namespace XPortPro.Driver
{
    public enum XPortProConfigFlags
    {
        /// <summary>
        /// Zero value meaning no group: the combo box omits it and the text conversion throws for
        /// it.
        /// </summary>
        undefined,
        Arp,
        CpGroup,
        Device,
        Email,
        EmailLog,
        Ethernet,
        Firmware,
        FtpServer,
        Host,
        HttpAuthenticationUri,
        HttpServer,
        Icmp,
        Interface,
        Ip,
        IpFilter,
        Line,
        Lpd,
        Ppp,
        QueryPort,
        Rss,
        SerialCommandMode,
        Sessions,
        Snmp,
        SshClient,
        SshCommandMode,
        SshServer,
        Ssl,
        Syslog,
        Tcp,
        TelnetCommandMode,
        Terminal,
        TftpServer,
        TunnelAccept,
        TunnelConnect,
        TunnelDisconnect,
        TunnelModem,
        TunnelPacking,
        TunnelSerial,
        Vip,
        XmlImportControl,
    }
}
