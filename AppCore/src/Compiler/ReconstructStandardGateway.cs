///
///	@file	Compiler/ReconstructStandardGateway.cs
///

using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

using GwBaseDefines;

using AppCore.Gateway;
using AppCore.Konnex;
using AppCore.Project;
using AppCore.Strings;

namespace AppCore.Compiler {
	/// <summary>
	/// Rebuilds a project from a gateway image (from byte 0) laid out as CompilerStandardGateway's
	/// header comment fixes. What the image does not hold gets defaults: an object is named
	/// "#number", a group address has no name, each string gets a new StringItem; the
	/// group-address tree, the Ethernet setup and the PC's port name stay as a new project has
	/// them. A DPT code that several names share comes back as ConvertDPT.FromKnxU8Typ gives it.
	/// </summary>
	public class ReconstructStandardGateway : GatewayBase {
		private byte[] m_Image;
		private int m_Pos;
		private GatewayProject m_Project = null;
		private Dictionary<int, string> m_Handles;

		/// <summary>
		/// The project of the last successful Reconstruct; null after a refusal.
		/// </summary>
		public GatewayProject Project {
			get { return m_Project; }
		}

		private byte NextByte() {
			return m_Image[m_Pos++];
		}
		private ushort Word(int _Addr) {
			return (ushort)(m_Image[_Addr] | (m_Image[_Addr + 1] << 8));
		}
		private ushort NextWord() {
			m_Pos += 2;
			return Word(m_Pos - 2);
		}
		private uint NextDWord() {
			return NextWord() | ((uint)NextWord() << 16);
		}
		/// <summary>
		/// Zero-terminated ASCII in a field of _Length bytes.
		/// </summary>
		private string NextText(int _Length) {
			int iLength = 0;
			while (iLength < _Length && m_Image[m_Pos + iLength] != 0) {
				iLength++;
			}
			string sText = Encoding.ASCII.GetString(m_Image, m_Pos, iLength);
			m_Pos += _Length;
			return sText;
		}
		private byte[] Record(int _Pointer) {
			byte[] Data = new byte[Word(_Pointer)];
			Array.Copy(m_Image, _Pointer + 2, Data, 0, Data.Length);
			return Data;
		}

		/// <summary>
		/// False, with ErrorKey set, for an image without the magic word.
		/// </summary>
		public bool Reconstruct(byte[] _Image) {
			m_Project = null;
			m_Image = _Image;
			if (_Image.Length < CompilerStandardGateway.const_dwStartGrpAddrEntries
				|| Word(DefinesStandardGateway.const_dwAddrMagicWord) != DefinesStandardGateway.const_wMagic) {
				return Refuse("ErrorNoMagic");
			}
			GatewayProject NewProject = new GatewayProject();

			m_Pos = DefinesStandardGateway.const_dwStartConfig;
			int iTab = NextWord();
			NewProject.KNXSetup.PhysAddr = NextWord();
			NewProject.KNXSetup.CommTimeout = NextWord();
			NewProject.KNXSetup.ReadDelay = NextWord();
			NextWord();		// magic
			byte bFlags = NextByte();
			NewProject.KNXSetup.TxDATAind = (bFlags & 1) != 0;
			NewProject.KNXSetup.TxDATAconf = (bFlags & 2) != 0;
			NewProject.ProtocolType = (GatewayProtocolType)NextByte();
			NewProject.RS232Setup.BaudRate = NextByte() * CompilerStandardGateway.const_BaudRateTeiler;
			bFlags = NextByte();
			NewProject.RS232Setup.DataBits = bFlags & 0x0F;
			NewProject.RS232Setup.StopBits = (StopBits)((bFlags >> 4) & 0x03);
			NewProject.RS232Setup.Parity = (Parity)(bFlags >> 6);
			NewProject.RS485Setup.BaudRate = NextByte() * CompilerStandardGateway.const_BaudRateTeiler;
			bFlags = NextByte();
			NewProject.RS485Setup.DataBits = bFlags & 0x0F;
			NewProject.RS485Setup.StopBits = (StopBits)((bFlags >> 4) & 0x03);
			NewProject.RS485Setup.Parity = (Parity)(bFlags >> 6);
			NewProject.RS485Setup.FullDuplex = NextByte() != 0;
			bFlags = NextByte();
			NewProject.StringSetup.RxStrEndType = (StringSetup.StrEndType)(bFlags & 0x03);
			NewProject.StringSetup.TxStrEndType = (StringSetup.StrEndType)((bFlags >> 2) & 0x03);
			NewProject.StringSetup.RxStrEnd = new byte[] { NextByte(), NextByte() };
			NewProject.StringSetup.TxStrEnd = new byte[] { NextByte(), NextByte() };
			NewProject.StringSetup.RxTimeoutMs = NextWord();
			NewProject.StringSetup.TxTimeoutMs = NextWord();

			m_Pos = DefinesStandardGateway.const_dwStartXPort;
			foreach (SMTPSetup Setup in NewProject.SMTPSetups) {
				Setup.Port = NextWord();
				Setup.MinDelay = NextWord();
				Setup.Host = NextText(Setup.constMaxCharHost + 1);
				Setup.User = NextText(Setup.constMaxCharUser + 1);
				Setup.Password = NextText(Setup.constMaxCharPassword + 1);
				Setup.Sender = NextText(Setup.constMaxCharSender + 1);
				Setup.Receiver = NextText(Setup.constMaxCharReceiver + 1);
				Setup.Subject = NextText(Setup.constMaxCharSubject + 1);
			}

			// Group addresses before the triggers: a trigger's value needs its address's DPT.
			m_Handles = new Dictionary<int, string>();
			GwKNXObject Obj = null;
			int iAnzahl = Word(iTab);
			for (int i = 0; i < iAnzahl; i++) {
				m_Pos = iTab + 4 + i * CompilerStandardGateway.const_SizeGrpAddrEntry;
				GwGroupAddress ga = new GwGroupAddress();
				ga.Value = NextWord();
				int iObjNumber = NextWord();
				ga.DPT = ConvertDPT.FromKnxU8Typ(NextByte());
				ga.ReadOnRestart = (NextByte() & 1) != 0;
				ReadList(NewProject, NextWord(), ga.RxData);
				ReadList(NewProject, NextWord(), ga.TxData);
				// A new object begins where the object number changes.
				if (Obj == null || Obj.KnxObjNumber != iObjNumber) {
					Obj = NewProject.MngrKNXObj.Add(NewProject.ProtocolType);
					Obj.KnxObjNumber = iObjNumber;
					Obj.Name = string.Format("#{0}", iObjNumber);
				}
				Obj.AddGrpAddr(ga);
			}

			m_Pos = DefinesStandardGateway.const_dwStartEMail;
			for (int i = 0; i < XPortEmailDefines.maxTriggerInternal; i++) {
				NewProject.EMailTriggers[i] = (GatewayEMailTrigger)NextByte();
			}
			m_Pos += 7;		// reserve
			foreach (EMailTriggerKonnex Trigger in NewProject.EMailTriggersKonnex) {
				Trigger.GrpAddr = NextWord();
				uint uValue = NextDWord();
				Trigger.Operator = (GatewayEMailOperator)(NextByte() & 0x07);
				Trigger.Trigger = (GatewayEMailTrigger)NextByte();
				GwGroupAddress ga = NewProject.FindGwGrpAddrByValue(Trigger.GrpAddr);
				Trigger.Data = EMailTrigger.ConvertUInt32ToData(ga == null ? KNX_DPT_Typ.UINVALID : ga.DPT, uValue);
			}

			ggfLogInfo("Reconstruct", string.Format("{0} group addresses, {1} objects, {2} strings",
				iAnzahl, NewProject.MngrKNXObj.GatewayObjects.Count, NewProject.Strings.Count));
			m_Project = NewProject;
			return true;
		}

		private void ReadList(GatewayProject _Project, int _Pointer, GwStringValues _Values) {
			if (_Pointer == 0) return;
			int iAnzahl = Word(_Pointer);
			for (int i = 0; i < iAnzahl; i++) {
				GwStringValue Item = new GwStringValue();
				Item.Value = Record(Word(_Pointer + 2 + 4 * i));
				int iText = Word(_Pointer + 4 + 4 * i);
				if (!m_Handles.TryGetValue(iText, out Item.Handle)) {
					StringItem NewItem = new StringItem(Encoding.ASCII.GetString(Record(iText)));
					Item.Handle = NewItem.Handle;
					m_Handles.Add(iText, Item.Handle);
					_Project.Strings.Add(NewItem);
				}
				_Values.LstStrVal.Add(Item);
			}
		}
	}
}
