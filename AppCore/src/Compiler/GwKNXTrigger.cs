///
///	@file	Compiler/GwKNXTrigger.cs
///


using GwBaseDefines;

namespace AppCore.Compiler {
	/// <summary>
	/// Struct KNX-Trigger
	/// </summary>
	public class GwKNXTrigger {
		// Gruppenadresse
		public ushort GrpAddr;
		// Wert aus der geforderten DPT übernehmen
		public uint Value;
		// Datenformat
		public KNX_DPT_Typ Typ;
		// Operatoren der möglichen Operanden (=,>,<,>=,<=)
		public GatewayEMailOperator Operator;
		// Triggertyp welcher getriggert werden soll (on,off,on|off)
		public GatewayEMailTrigger Trigger;

		public GwKNXTrigger() {
			GrpAddr = 0;
			// Default for an empty slot; written as-is for null triggers in AddKNXTrigger.
			Value = 0xFB00FCFE;
			Typ = KNX_DPT_Typ.UINVALID;
			Operator = GatewayEMailOperator.Aus;
			Trigger = GatewayEMailTrigger.OFF;
		}
	}
}
