///
///	@file	Compiler/GatewayBase.cs
///

using System;

using BelreRia;
using GwBaseDefines;

using AppCore.Gateway;
using AppCore.Project;
using AppCore.Konnex;

namespace AppCore.Compiler {
	/// <summary>
	/// Base for the gateway compilers: it relays log text through the Log event, records why a
	/// build was refused, and turns e-mail KNX triggers into GwKNXTrigger records.
	/// </summary>
	public class GatewayBase {		
		public event EventHandler<LogEvent> Log;

		/// <summary>
		/// Starts with an empty key and empty argument array, so both properties are non-null
		/// before any refusal.
		/// </summary>
		private string m_ErrorKey = string.Empty;
		private object[] m_ErrorArgs = new object[0];

		/// <summary>
		/// Language key (section FormMain) of the last refusal's message; its arguments in ErrorArgs.
		/// </summary>
		public string ErrorKey {
			get { return m_ErrorKey; }
		}
		public object[] ErrorArgs {
			get { return m_ErrorArgs; }
		}

		/// <summary>
		/// Stores key and arguments, logs the key, and returns false so a bool method can end with
		/// "return Refuse(...)". A later refusal overwrites the earlier one.
		/// </summary>
		protected bool Refuse(string _Key, params object[] _Args) {
			m_ErrorKey = _Key;
			m_ErrorArgs = _Args;
			ggfLogInfo("Refuse", _Key);
			return false;
		}

		protected void ggfLogInfo(string _Function, string _Message) {
			// Without subscribers the message is dropped.
			if (Log == null) return;
			Log(this, new LogEvent(LogLevel.Info, _Message, "Compiler", _Function));
		}
		protected void ggfLogDebug(string _Function, string _Message) {
			if (Log == null) return;
			Log(this, new LogEvent(LogLevel.Debug, _Message, "Compiler", _Function));
		}
		protected void ggfLogStartSize(string _Info, int _Start, int _Size) {
			string sMsg = string.Format("Start: 0x{0:X6}  Size: 0x{1:X4}", _Start, _Size);
			// "Ende" is added only for a positive size. Example: start 0x1000, size 0x20 gives
			// "Start: 0x001000  Size: 0x0020  Ende: 0x00101F".
			if (_Size > 0) {
				sMsg += string.Format("  Ende: 0x{0:X6}", _Start + _Size - 1);
			}
			ggfLogInfo(_Info, sMsg);

		}
		protected void ggfLogStartSize(string _Info, MemoryAccessDirect _Memory) {
			ggfLogStartSize(_Info, _Memory.StartAddress, _Memory.Size);
		}

		protected void ggfLogMemoryDump(string _Info, MemoryAccessDirect _Memory) {
			ggfLogInfo(_Info, Environment.NewLine + MemoryDump.Execute(_Memory.Memory, _Memory.StartAddress));
		}

		protected GwKNXTrigger BuildTrigger(GatewayProject _Project, EMailTriggerKonnex _EMailTrigger) {
			GwKNXTrigger kt = new GwKNXTrigger();

			kt.GrpAddr = _EMailTrigger.GrpAddr;
			// If the group address is not in the project, Typ keeps the constructor's UINVALID,
			// and the data is converted with that type.
			GwGroupAddress ga = _Project.FindGwGrpAddrByValue(_EMailTrigger.GrpAddr);
			if (ga != null) kt.Typ = ga.DPT;
			kt.Value = EMailTrigger.ConvertDataToUInt32(kt.Typ, _EMailTrigger.Data);
			kt.Operator = _EMailTrigger.Operator;
			kt.Trigger = _EMailTrigger.Trigger;

			return kt;
		}

	}
}
