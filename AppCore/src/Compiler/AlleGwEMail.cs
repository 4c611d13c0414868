///
///	@file	Compiler/AlleGwEMail.cs
///

using System;

using GwBaseDefines;

namespace AppCore.Compiler {
	/// <summary>
	/// Builds the gateway's e-mail trigger block as a fixed 54-byte image. It holds seven one-byte
	/// triggers, seven 255 filler bytes, and five 8-byte KNX trigger records (group address word,
	/// value dword, type/operator byte, trigger byte).
	/// </summary>
	public class AlleGwEMail : MemoryAccessDirect {
		public GatewayEMailTrigger TriggerRestart = GatewayEMailTrigger.OFF;
		public GatewayEMailTrigger TriggerSpannung = GatewayEMailTrigger.OFF;
		public GatewayEMailTrigger TriggerCommError = GatewayEMailTrigger.OFF;
		public GatewayEMailTrigger TriggerReserved0 = GatewayEMailTrigger.OFF;
		public GatewayEMailTrigger TriggerReserved1 = GatewayEMailTrigger.OFF;
		public GatewayEMailTrigger TriggerReserved2 = GatewayEMailTrigger.OFF;
		public GatewayEMailTrigger TriggerReserved3 = GatewayEMailTrigger.OFF;

		/// <summary>
		/// Any of the five may stay null; AddKNXTrigger then writes a default GwKNXTrigger in its
		/// place, so the block size does not change.
		/// </summary>
		public GwKNXTrigger TriggerGrpAddr0 = null;
		public GwKNXTrigger TriggerGrpAddr1 = null;
		public GwKNXTrigger TriggerGrpAddr2 = null;
		public GwKNXTrigger TriggerGrpAddr3 = null;
		public GwKNXTrigger TriggerGrpAddr4 = null;

		public AlleGwEMail(int _StartAddress) : base(_StartAddress) {
		}

		public void Build() {
			// Emptying the image first lets Build be called again to replace the content rather
			// than append a second copy after it.
			Clear();

			// Each trigger enum goes in as its numeric value in one byte; Convert.ToByte throws
			// OverflowException for a value outside 0–255.
			AddByte(Convert.ToByte(TriggerRestart));
			AddByte(Convert.ToByte(TriggerSpannung));
			AddByte(Convert.ToByte(TriggerCommError));
			AddByte(Convert.ToByte(TriggerReserved0));
			AddByte(Convert.ToByte(TriggerReserved1));
			AddByte(Convert.ToByte(TriggerReserved2));
			AddByte(Convert.ToByte(TriggerReserved3));
			// Reserve für ggf. spätere Trigger
			for (int i = 0; i < 7; i++) {
				AddByte(Convert.ToByte(255));
			}

			AddKNXTrigger(TriggerGrpAddr0);
			AddKNXTrigger(TriggerGrpAddr1);
			AddKNXTrigger(TriggerGrpAddr2);
			AddKNXTrigger(TriggerGrpAddr3);
			AddKNXTrigger(TriggerGrpAddr4);
		}
	}
}
