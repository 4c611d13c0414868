///
///	@file	Compiler/AlleGwXPort.cs
/// @brief	Liste der einzelnen Adressen in DeviceID-, ComObject-, Parameter-Adressraum
///


using GwBaseDefines;
using GatewayIPSetup = KNXGate2Project.Define.GatewayIPSetup;

using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;

namespace AppCore.Compiler {
	/// <summary>
	/// Produces gateway setup output in two forms. BuildEMail appends SMTP records to this byte
	/// image and also writes them to a text file. BuildSetup writes an XML config record for the
	/// XPort's eth0 interface and tunnel port.
	/// </summary>
	public class AlleGwXPort : MemoryAccessDirect {
		private const string constName_ConfigRecord = "configrecord";
		private const string constName_ConfigGroup = "configgroup";
		private const string constName_ConfigItem = "configitem";

		private const string constName_Version = "version";
		private const string constName_Name = "name";
		private const string constName_Value = "value";
		private const string constName_Instance = "instance";
		private const string constName_Bootp = "bootp";
		private const string constName_DHCP = "dhcp";
		private const string constName_IPAddr = "ip address";
		private const string constName_Gateway = "default gateway";
		private const string constName_HostName = "hostname";
		private const string constName_Reboot = "reboot";

		private const string constValue_Version = "0.1.0.0T0";
		private const string constValue_ImportCtrl = "xml import control";
		private const string constValue_Interface = "interface";
		private const string constValue_Eth0 = "eth0";
		private const string constValue_TunnelAccept = "tunnel accept";
		private const string constValue_1 = "1";
		private const string constValue_Enabled = "enable";
		private const string constValue_Disabled = "disable";
		/// <summary>
		/// Written as element text, which XmlTextWriter escapes once.
		/// </summary>
		private const string constValue_None = "<None>";

		public AlleGwXPort(int _StartAddress) : base(_StartAddress) {
		}

		/// <summary>
		/// Stands in "&lt;empty&gt;" for null or empty text, so the only blank lines in the e-mail
		/// text file are the separators after each record.
		/// </summary>
		private string NoEmpty(string _Data) {
			if (string.IsNullOrEmpty(_Data)) {
				return "<empty>";
			}
			return _Data;
		}

		/// <summary>
		/// Each record is two words, byte order set by LowEndian, then six zero-padded strings of
		/// constMaxChar+1 bytes each. Every record therefore has the same size: 4 plus the sum of
		/// those six widths.
		/// </summary>
		public void BuildEMail(List<SMTPSetup> _List) {
			foreach (SMTPSetup item in _List) {
				// The cast keeps only the low 16 bits, e.g. 70000 is stored as 4464.
				AddWord((ushort)item.Port);
				AddWord((ushort)item.MinDelay);
				AddString(item.Host, item.constMaxCharHost + 1);
				AddString(item.User, item.constMaxCharUser + 1);
				AddString(item.Password, item.constMaxCharPassword + 1);
				AddString(item.Sender, item.constMaxCharSender + 1);
				AddString(item.Receiver, item.constMaxCharReceiver + 1);
				AddString(item.Subject, item.constMaxCharSubject + 1);
			}

			string sPath = Defines.HostEMailPath;
			Directory.CreateDirectory(Path.GetDirectoryName(sPath));
			// The list is written again as text, nine lines per entry: host, user, password, port,
			// sender, receiver, subject, delay, then a blank line. StreamWriter overwrites an
			// existing file at this path.
			TextWriter tw = new StreamWriter(sPath);

			foreach (SMTPSetup item in _List) {
				tw.WriteLine(NoEmpty(item.Host));
				tw.WriteLine(NoEmpty(item.User));
				tw.WriteLine(NoEmpty(item.Password));
				tw.WriteLine(item.Port);
				tw.WriteLine(NoEmpty(item.Sender));
				tw.WriteLine(NoEmpty(item.Receiver));
				tw.WriteLine(NoEmpty(item.Subject));
				tw.WriteLine(item.MinDelay);
				tw.WriteLine(String.Empty);
			}
			tw.Flush();
			tw.Close();
		}

		/// <summary>
		/// Emits &lt;configitem
		/// name="_Name"&gt;&lt;value&gt;_Value&lt;/value&gt;&lt;/configitem&gt;; the writer escapes
		/// _Value as element text.
		/// </summary>
		private void BuildSetupConfigItem(
			XmlTextWriter writer,
			string _Name,
			string _Value) {
			writer.WriteStartElement(constName_ConfigItem);
			writer.WriteAttributeString(constName_Name, _Name);
			writer.WriteStartElement(constName_Value);
			writer.WriteString(_Value);
			writer.WriteEndElement();
			writer.WriteEndElement();
		}

		private void BuildSetupImportCtrl(XmlTextWriter writer, bool _Reboot) {
			writer.WriteStartElement(constName_ConfigGroup);
			writer.WriteAttributeString(constName_Name, constValue_ImportCtrl);

			// The import-control group carries one "reboot" item, enable or disable; BuildSetup
			// always passes true.
			string sValue = (_Reboot == true) ? constValue_Enabled : constValue_Disabled;
			BuildSetupConfigItem(writer, constName_Reboot, sValue);

			writer.WriteEndElement();
		}

		private void BuildSetupInterface(
			XmlTextWriter writer,
			GatewayIPSetup _IPSetup
		) {
			string sValue = String.Empty;

			writer.WriteStartElement(constName_ConfigGroup);
			writer.WriteAttributeString(constName_Name, constValue_Interface);
			writer.WriteAttributeString(constName_Instance, constValue_Eth0);

			if (_IPSetup.Manual) {
				// Manual (what ever value Bootp and DHCP is)
				BuildSetupConfigItem(writer, constName_Bootp, constValue_Disabled);
				BuildSetupConfigItem(writer, constName_DHCP, constValue_Disabled);

				// The mask goes with the address (CIDR); without it the XPort takes the class mask.
				sValue = _IPSetup.Address + "/" + PrefixLength(_IPSetup.Mask);
				BuildSetupConfigItem(writer, constName_IPAddr, sValue);

				sValue = _IPSetup.Gateway;
				BuildSetupConfigItem(writer, constName_Gateway, sValue);
			} else {
				//
				// Bootp
				//
				sValue = (_IPSetup.BootP == true) ? constValue_Enabled : constValue_Disabled;
				// In automatic mode BootP and DHCP are each written as given, so both may be
				// enabled at once.
				BuildSetupConfigItem(writer, constName_Bootp, sValue);
				//
				// DHCP
				//
				sValue = (_IPSetup.DHCP == true) ? constValue_Enabled : constValue_Disabled;
				BuildSetupConfigItem(writer, constName_DHCP, sValue);

				// Schutz gegen Löschen 
				BuildSetupConfigItem(writer, constName_IPAddr, constValue_None);
				// The gateway gets the same "<None>" placeholder as the address, instead of the
				// configured gateway value.
				BuildSetupConfigItem(writer, constName_Gateway, constValue_None);
			}

			// HostName
			sValue = _IPSetup.Name;
			// The host name item is written in both modes and comes last in the interface group.
			BuildSetupConfigItem(writer, constName_HostName, sValue);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Number of set bits of the mask: 255.255.255.0 gives 24.
		/// </summary>
		private int PrefixLength(string _Mask) {
			int iBits = 0;
			// IPAddress.Parse throws FormatException for text that is not an address. Each byte is
			// tested from its high bit down, counting every set bit wherever it sits.
			foreach (byte b in System.Net.IPAddress.Parse(_Mask).GetAddressBytes()) {
				for (int i = 0; i < 8; i++) {
					if ((b & (0x80 >> i)) != 0) iBits++;
				}
			}
			return iBits;
		}

		private void BuildSetupTunnel(
			XmlTextWriter writer,
			GatewayIPSetup _IPSetup) {
			writer.WriteStartElement(constName_ConfigGroup);
			writer.WriteAttributeString(constName_Name, constValue_TunnelAccept);
			writer.WriteAttributeString(constName_Instance, constValue_1);

			// Tunnel-accept instance 1 receives the gateway port as its "local port".
			string sValue = string.Format("{0}", _IPSetup.Port);
			BuildSetupConfigItem(writer, "local port", sValue);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the groups in a fixed order: import control, interface eth0, tunnel accept 1. Any
		/// existing file at the built path is replaced.
		/// </summary>
		public void BuildSetup(GatewayIPSetup _IPSetup) {
			string sPath = Defines.BuildHostSetupPath();
			Directory.CreateDirectory(Path.GetDirectoryName(sPath));

			string sDocType = String.Empty;
			sDocType += "<!ELEMENT configrecord (configgroup+)>   ";
			sDocType += "<!ELEMENT configgroup (configitem+,configgroup*)>   ";
			sDocType += "<!ELEMENT configitem (value+)>   ";
			sDocType += "<!ELEMENT value (#PCDATA)>   ";
			sDocType += "<!ATTLIST configrecord version CDATA #IMPLIED>   ";
			sDocType += "<!ATTLIST configgroup name CDATA #IMPLIED>   ";
			sDocType += "<!ATTLIST configgroup instance CDATA #IMPLIED>   ";
			sDocType += "<!ATTLIST configitem name CDATA #IMPLIED>   ";
			sDocType += "<!ATTLIST configitem instance CDATA #IMPLIED>   ";
			sDocType += "<!ATTLIST value name CDATA #IMPLIED>";

			XmlTextWriter writer = new XmlTextWriter(sPath, Encoding.UTF8);
			writer.Formatting = Formatting.Indented;

			// Passing true writes standalone="yes" into the XML declaration, matching the inline
			// DTD written next.
			writer.WriteStartDocument(true);

			writer.WriteComment(" Automatically generated XML ");

			// With null public and system ids, only the internal subset in sDocType is written
			// into the DOCTYPE.
			writer.WriteDocType(constName_ConfigRecord, null, null, sDocType);

			writer.WriteStartElement(constName_ConfigRecord);
			writer.WriteAttributeString(constName_Version, constValue_Version);

			BuildSetupImportCtrl(writer, true);

			BuildSetupInterface(writer, _IPSetup);
			BuildSetupTunnel(writer, _IPSetup);

			writer.WriteEndElement();

			writer.Flush();
			writer.Close();
		}

	}
}
