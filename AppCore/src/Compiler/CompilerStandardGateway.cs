///
///	@file	Compiler/CompilerStandardGateway.cs
///

using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

using GwBaseDefines;

using AppCore.Gateway;
using AppCore.Project;
using AppCore.Strings;

namespace AppCore.Compiler {
	/// <summary>
	/// Builds the gateway's memory image from a project. Offsets count from image byte 0, which
	/// the download puts at GwConfig.PromStart; words are little-endian; a pointer is a word
	/// holding an image offset, 0 = none.
	///
	///    0..21    reserved, 0x00
	///   22..47    configuration (const_dwStartConfig, 26 bytes):
	///     22 word   pointer to the group-address table (const_dwStartAddrTab)
	///     24 word   KNX physical address
	///     26 word   KNX CommTimeout, ms
	///     28 word   KNX ReadDelay, ms
	///     30 word   const_wMagic (const_dwAddrMagicWord)
	///     32 byte   KNX flags: bit0 TxDATAind, bit1 TxDATAconf
	///     33 byte   GatewayProtocolType
	///     34 byte   RS232 baud rate / 1200
	///     35 byte   RS232 frame: bits0-3 data bits, bits4-5 StopBits, bits6-7 Parity (enum values)
	///     36 byte   RS485 baud rate / 1200
	///     37 byte   RS485 frame, as RS232
	///     38 byte   RS485 full duplex 1, half duplex 0
	///     39 byte   StrEndType: bits0-1 Rx, bits2-3 Tx
	///     40 2 byte Rx end characters; 42 2 byte Tx end characters
	///     44 word   Rx timeout, ms; 46 word Tx timeout, ms
	///   48..101   e-mail triggers (AlleGwEMail): 7 internal trigger bytes in XPortEmailDefines
	///             order, 7 x 0xFF, 5 KNX triggers of 8 bytes (MemoryAccessDirect.AddKNXTrigger)
	///  102..1125  SMTP accounts (AlleGwXPort.BuildEMail): 3 x 328 bytes, then 0x00
	/// 1126        group-address table:
	///   1126 word   number of entries N (at most const_MaxAnzahlGrpAddr)
	///   1128 word   image size (the image ends at size - 1)
	///   1130        N entries of 10 bytes, the objects in project order, each with its group
	///               addresses in order (an object without any is not in the image):
	///               +0 word group address, +2 word object number, +4 byte DPT code
	///               (ConvertDPT.ToKnxU8Typ), +5 byte bit0 read on restart,
	///               +6 pointer to the Rx list, +8 pointer to the Tx list (0 = empty list)
	///   then the lists: word count M, M pairs of (pointer to the value, pointer to the string)
	///   then the records up to the end: word length L, L bytes; a value as GwStringValue.Value,
	///   a string as the ASCII of its StringItem's text; equal bytes are stored once.
	/// The image must fit the PROM range of GwConfig (without one: 0xFFFF bytes). No checksum.
	/// </summary>
	public class CompilerStandardGateway : GatewayBase {
		public const int const_dwAddrImageSize = DefinesStandardGateway.const_dwStartAddrTab + 2;
		public const int const_dwStartGrpAddrEntries = DefinesStandardGateway.const_dwStartAddrTab + 4;
		public const int const_SizeGrpAddrEntry = 10;
		public const int const_BaudRateTeiler = 1200;

		private byte[] m_Image = null;
		private MemoryAccessDirect m_Listen;
		private MemoryAccessDirect m_Werte;
		private StringGwValueTabRef m_Refs;

		/// <summary>
		/// The image of the last successful Compile, from byte 0; null after a refusal.
		/// </summary>
		public byte[] Image {
			get { return m_Image; }
		}

		/// <summary>
		/// False, with ErrorKey set, for a project that does not fit: too many group addresses, a
		/// group address without a gateway DPT, a trigger value its DPT cannot take, an image past
		/// the PROM range of _Config (may be null). Writes the host e-mail file (BuildEMail).
		/// </summary>
		public bool Compile(GatewayProject _Project, GwConfig _Config) {
			m_Image = null;
			int iAnzahl = 0;
			int iSizeListen = 0;
			foreach (GwKNXObject obj in _Project.MngrKNXObj.GatewayObjects) {
				foreach (GwGroupAddress ga in obj.GrpAddrList) {
					iAnzahl++;
					iSizeListen += ListSize(ga.RxData) + ListSize(ga.TxData);
				}
			}
			if (iAnzahl > DefinesStandardGateway.const_MaxAnzahlGrpAddr) {
				return Refuse("ErrorMaxGrpAddr", DefinesStandardGateway.const_MaxAnzahlGrpAddr);
			}
			foreach (GwKNXObject obj in _Project.MngrKNXObj.GatewayObjects) {
				foreach (GwGroupAddress ga in obj.GrpAddrList) {
					// The names ConvertDPT.ToKnxU8Typ maps.
					if (ga.DPT < KNX_DPT_Typ.DPT_Switch || ga.DPT > KNX_DPT_Typ.DPT_String_ASCII) {
						return Refuse("ErrorCompileDPT", FilterDiagnose.BuildKnxAddr(_Project.Notification, ga.Value), ga.DPT);
					}
				}
			}

			MemoryAccessDirect Header = new MemoryAccessDirect(0);
			while (Header.Size < DefinesStandardGateway.const_dwStartConfig) {
				Header.AddByte(0);
			}
			MemoryAccessDirect Config = BuildConfig(_Project);

			AlleGwEMail EMail = new AlleGwEMail(DefinesStandardGateway.const_dwStartEMail);
			EMail.TriggerRestart = _Project.EMailTriggers[XPortEmailDefines.TriggerRestart];
			EMail.TriggerSpannung = _Project.EMailTriggers[XPortEmailDefines.TriggerSpannung];
			EMail.TriggerCommError = _Project.EMailTriggers[XPortEmailDefines.TriggerCommError];
			EMail.TriggerReserved0 = _Project.EMailTriggers[XPortEmailDefines.Trigger3Reserved];
			EMail.TriggerReserved1 = _Project.EMailTriggers[XPortEmailDefines.Trigger4Reserved];
			EMail.TriggerReserved2 = _Project.EMailTriggers[XPortEmailDefines.Trigger5Reserved];
			EMail.TriggerReserved3 = _Project.EMailTriggers[XPortEmailDefines.Trigger6Reserved];
			GwKNXTrigger[] Trigger = new GwKNXTrigger[XPortEmailDefines.maxTriggerKonnex];
			for (int i = 0; i < Trigger.Length; i++) {
				try {
					Trigger[i] = BuildTrigger(_Project, _Project.EMailTriggersKonnex[i]);
				} catch (ExceptionValueDouble) {
					return Refuse("ErrorCompileTrigger", i + 1, _Project.EMailTriggersKonnex[i].Data,
						FilterDiagnose.BuildKnxAddr(_Project.Notification, _Project.EMailTriggersKonnex[i].GrpAddr));
				}
			}
			EMail.TriggerGrpAddr0 = Trigger[0];
			EMail.TriggerGrpAddr1 = Trigger[1];
			EMail.TriggerGrpAddr2 = Trigger[2];
			EMail.TriggerGrpAddr3 = Trigger[3];
			EMail.TriggerGrpAddr4 = Trigger[4];
			EMail.Build();

			AlleGwXPort XPort = new AlleGwXPort(DefinesStandardGateway.const_dwStartXPort);
			XPort.BuildEMail(_Project.SMTPSetups);
			while (XPort.Size < DefinesStandardGateway.const_dwSizeXPort) {
				XPort.AddByte(0);
			}

			MemoryAccessDirect Entries = new MemoryAccessDirect(const_dwStartGrpAddrEntries);
			m_Listen = new MemoryAccessDirect(Entries.StartAddress + iAnzahl * const_SizeGrpAddrEntry);
			m_Werte = new MemoryAccessDirect(m_Listen.StartAddress + iSizeListen);
			m_Refs = new StringGwValueTabRef(m_Werte.StartAddress);
			foreach (GwKNXObject obj in _Project.MngrKNXObj.GatewayObjects) {
				foreach (GwGroupAddress ga in obj.GrpAddrList) {
					Entries.AddWord((ushort)ga.Value);
					Entries.AddWord((ushort)obj.KnxObjNumber);
					Entries.AddByte(ConvertDPT.ToKnxU8Typ(ga.DPT));
					Entries.AddByte((byte)(ga.ReadOnRestart ? 1 : 0));
					Entries.AddWord(BuildList(_Project, ga.RxData));
					Entries.AddWord(BuildList(_Project, ga.TxData));
				}
			}

			int iSize = m_Werte.Pointer;
			int iMax = 0xFFFF;
			if (_Config != null) {
				iMax = Math.Min(iMax, _Config.PromEnd - _Config.PromStart + 1);
			}
			if (iSize > iMax) {
				return Refuse("ErrorCompileSize", iSize, iMax);
			}
			MemoryAccessDirect Tab = new MemoryAccessDirect(DefinesStandardGateway.const_dwStartAddrTab);
			Tab.AddWord((ushort)iAnzahl);
			Tab.AddWord((ushort)iSize);

			string[] Namen = { "Header", "Config", "EMail", "SMTP", "GrpAddrTab", "GrpAddrs", "Lists", "Values" };
			MemoryAccessDirect[] Blocks = { Header, Config, EMail, XPort, Tab, Entries, m_Listen, m_Werte };
			MemoryAccessDirect Image = new MemoryAccessDirect(0);
			for (int i = 0; i < Blocks.Length; i++) {
				ggfLogStartSize(Namen[i], Blocks[i]);
				Image.Memory.AddRange(Blocks[i].Memory);
			}
			ggfLogStartSize("Image", Image);
			m_Image = Image.Memory.ToArray();
			return true;
		}

		private MemoryAccessDirect BuildConfig(GatewayProject _Project) {
			MemoryAccessDirect Config = new MemoryAccessDirect(DefinesStandardGateway.const_dwStartConfig);
			Config.AddWord(DefinesStandardGateway.const_dwStartAddrTab);
			Config.AddWord(_Project.KNXSetup.PhysAddr);
			Config.AddWord(_Project.KNXSetup.CommTimeout);
			Config.AddWord(_Project.KNXSetup.ReadDelay);
			Config.AddWord(DefinesStandardGateway.const_wMagic);
			Config.AddByte((byte)((_Project.KNXSetup.TxDATAind ? 1 : 0) | (_Project.KNXSetup.TxDATAconf ? 2 : 0)));
			Config.AddByte((byte)_Project.ProtocolType);
			Config.AddByte((byte)(_Project.RS232Setup.BaudRate / const_BaudRateTeiler));
			Config.AddByte(Frame(_Project.RS232Setup.DataBits, _Project.RS232Setup.StopBits, _Project.RS232Setup.Parity));
			Config.AddByte((byte)(_Project.RS485Setup.BaudRate / const_BaudRateTeiler));
			Config.AddByte(Frame(_Project.RS485Setup.DataBits, _Project.RS485Setup.StopBits, _Project.RS485Setup.Parity));
			Config.AddByte((byte)(_Project.RS485Setup.FullDuplex ? 1 : 0));
			StringSetup Str = _Project.StringSetup;
			Config.AddByte((byte)((int)Str.RxStrEndType | ((int)Str.TxStrEndType << 2)));
			Config.AddByte(Str.RxStrEnd[0]);
			Config.AddByte(Str.RxStrEnd[1]);
			Config.AddByte(Str.TxStrEnd[0]);
			Config.AddByte(Str.TxStrEnd[1]);
			Config.AddWord(Str.RxTimeoutMs);
			Config.AddWord(Str.TxTimeoutMs);
			return Config;
		}

		private static byte Frame(int _DataBits, StopBits _StopBits, Parity _Parity) {
			return (byte)(_DataBits | ((int)_StopBits << 4) | ((int)_Parity << 6));
		}

		private static int ListSize(GwStringValues _Values) {
			return _Values.LstStrVal.Count == 0 ? 0 : 2 + 4 * _Values.LstStrVal.Count;
		}

		/// <summary>
		/// Writes the list and returns its pointer, 0 for an empty list.
		/// </summary>
		private ushort BuildList(GatewayProject _Project, GwStringValues _Values) {
			if (_Values.LstStrVal.Count == 0) return 0;
			int iPointer = m_Listen.Pointer;
			m_Listen.AddWord((ushort)_Values.LstStrVal.Count);
			foreach (GwStringValue item in _Values.LstStrVal) {
				StringItem Text = _Project.FindStringItem(item.Handle);
				m_Listen.AddWord(AddRecord(item.Value));
				m_Listen.AddWord(AddRecord(Encoding.ASCII.GetBytes(Text == null ? string.Empty : Text.Text)));
			}
			return (ushort)iPointer;
		}

		/// <summary>
		/// Pointer of the record with these bytes, written first if there is none yet.
		/// </summary>
		private ushort AddRecord(byte[] _Data) {
			// Records lie past the table, so pointer 0 ("not stored yet") is never a record's.
			int iPointer = m_Refs.Pointer(_Data);
			if (iPointer == 0) {
				iPointer = m_Werte.Pointer;
				m_Refs.Add(_Data, iPointer);
				m_Werte.AddWord((ushort)_Data.Length);
				foreach (byte b in _Data) {
					m_Werte.AddByte(b);
				}
			}
			return (ushort)iPointer;
		}
	}
}
