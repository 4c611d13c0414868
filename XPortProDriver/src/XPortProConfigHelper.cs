/*
 * Connects the configuration groups to a WinForms ComboBox and to their text form. FillCB clears
 * the box and adds one XPortProConfigCBItem per group except undefined, optionally preselecting
 * one. ComboBoxSelectedItem reads the chosen item's Value back, and XPortProConfigFlagAsText maps
 * a group to lowercase words such as "tunnel accept". The helpers are static and keep no state
 * between calls.
 */
using System;
using System.Windows.Forms;

namespace XPortPro.Driver
{
    public class XPortProConfigHelper
    {
        /// <summary>
        /// Passing undefined selects nothing, because FillCB never adds an item for it and so never
        /// finds a match.
        /// </summary>
        public static void ComboBoxFill(ComboBox _ComboBox)
        {
            FillCB(_ComboBox, XPortProConfigFlags.undefined);
        }

        public static XPortProConfigFlags ComboBoxSelectedItem(ComboBox _ComboBox)
        {
            // SelectedIndex is -1 when nothing is chosen, including right after FillCB without a
            // preselection.
            if (_ComboBox.SelectedIndex < 0)
                return XPortProConfigFlags.undefined;

            // Assumes the items were added by FillCB; any other item type makes the as cast yield
            // null and the Value access throw.
            return (_ComboBox.SelectedItem as XPortProConfigCBItem).Value;
        }

        /// <summary>
        /// Most named groups map to their member name split into lowercase words, for example
        /// SshCommandMode to "ssh command mode".
        /// </summary>
        public static string XPortProConfigFlagAsText(XPortProConfigFlags _Flag)
        {
            switch (_Flag)
            {
                case XPortProConfigFlags.Arp: return "arp";
                case XPortProConfigFlags.CpGroup: return "cp group";
                case XPortProConfigFlags.Device: return "device";
                case XPortProConfigFlags.Email: return "email";
                case XPortProConfigFlags.EmailLog: return "email log";
                case XPortProConfigFlags.Ethernet: return "ethernet";
                case XPortProConfigFlags.Firmware: return "firmware";
                case XPortProConfigFlags.FtpServer: return "ftp server";
                case XPortProConfigFlags.Host: return "host";
                case XPortProConfigFlags.HttpAuthenticationUri: return "http authentication uri";
                case XPortProConfigFlags.HttpServer: return "http server";
                case XPortProConfigFlags.Icmp: return "icmp";
                case XPortProConfigFlags.Interface: return "interface";
                case XPortProConfigFlags.Ip: return "ip";
                case XPortProConfigFlags.IpFilter: return "ip filter";
                case XPortProConfigFlags.Line: return "line";
                case XPortProConfigFlags.Lpd: return "lpd";
                case XPortProConfigFlags.Ppp: return "ppp";
                case XPortProConfigFlags.QueryPort: return "query port";
                case XPortProConfigFlags.Rss: return "rss";
                case XPortProConfigFlags.SerialCommandMode: return "serial command mode";
                case XPortProConfigFlags.Sessions: return "session";
                case XPortProConfigFlags.Snmp: return "snmp";
                case XPortProConfigFlags.SshClient: return "ssh client";
                case XPortProConfigFlags.SshCommandMode: return "ssh command mode";
                case XPortProConfigFlags.SshServer: return "ssh server";
                case XPortProConfigFlags.Ssl: return "ssl";
                case XPortProConfigFlags.Syslog: return "syslog";
                case XPortProConfigFlags.Tcp: return "tcp";
                case XPortProConfigFlags.TelnetCommandMode: return "telnet command mode";
                case XPortProConfigFlags.Terminal: return "terminal";
                case XPortProConfigFlags.TftpServer: return "tftp server";
                case XPortProConfigFlags.TunnelAccept: return "tunnel accept";
                case XPortProConfigFlags.TunnelConnect: return "tunnel connect";
                case XPortProConfigFlags.TunnelDisconnect: return "tunnel disconnect";
                case XPortProConfigFlags.TunnelModem: return "tunnel modem";
                case XPortProConfigFlags.TunnelPacking: return "tunnel packing";
                case XPortProConfigFlags.TunnelSerial: return "tunnel serial";
                case XPortProConfigFlags.Vip: return "vip";
                case XPortProConfigFlags.XmlImportControl: return "xml import control";
            }

            // Reached for undefined and for any integer cast to the enum that matches no member.
            throw new Exception( String.Format("XPortProConfigHelper.XPortProConfigFlagAsText: unknown '{0}'", _Flag));

        }

        #region private

        public static void FillCB(ComboBox _ComboBox, XPortProConfigFlags _Selected)
        {
            XPortProConfigCBItem Select = null;

            // Clearing first lets the box be refilled without duplicate entries and drops any
            // earlier selection.
            _ComboBox.Items.Clear();

            // GetValues returns members sorted by value, which here is declaration order, so the
            // list shows the groups in the order of the enum.
            foreach (XPortProConfigFlags i in Enum.GetValues( typeof(XPortProConfigFlags)) )
            {
                if (i == XPortProConfigFlags.undefined) continue;

                XPortProConfigCBItem SelItem = new XPortProConfigCBItem(i);

                if (i == _Selected)
                {
                    Select = SelItem;
                }

                _ComboBox.Items.Add(SelItem);
            }

            if (Select != null )
            {
                // Select is the item object created in this call, so the box finds it among its
                // own items.
                _ComboBox.SelectedItem = Select;
            }
        }
        #endregion
    }
}
