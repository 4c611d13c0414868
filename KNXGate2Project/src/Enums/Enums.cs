namespace KNXGate2Project.Enums
{
	/// <summary>
	/// Interfaceauswahl
	/// </summary>
	public enum AppInterface
	{
		RS232,
		RS485,
		Ethernet
	}

	public enum KNXGrpNotification
	{
		dreistufig,
		zweistufig,
		userdefined
	}

	/// <summary>
	/// Operator für Triggerbedingung
	/// </summary>
	public enum GatewayEMailOperator
	{
		/// <summary>
		/// Declaration order fixes the numeric values, so reordering changes what stored conditions
		/// mean.
		/// </summary>
		Equal,          // =
		NotEqual,       // !=
		Greater,        // >
		Lower,          // <
		GreaterOrEqual, // >=
		LowerOrEqual    // <=
	}

	public enum GatewayEMailTrigger
	{
		NoTrigger_Event,
		EMail1_Event,
		EMail2_Event,
		EMail3_Event
	}

	/// <summary>
	/// KNX DPT Typ enthält die DPT Typen welcher der GW verwendet
	/// </summary>
	public enum KNX_DPT_Typ
	{
		/// <summary>
		/// Set explicitly to -1 so that DPT1_1Bit_EinAus becomes 0 and the following members count
		/// on from there.
		/// </summary>
		DPT_undefined = -1,
		DPT1_1Bit_EinAus,
		DPT2_1Bit_Control,
		DPT3_3Bit_Control,
		DPT4_1Byte_Character,
		DPT5_1Byte_Unsigned,
		DPT5_1Byte_100,
		DPT5_1Byte_360,
		DPT6_1Byte_Signed,
		DPT7_2Byte_Unsigned,
		DPT8_2Byte_Signed,
		DPT9_KNX_Float,
		DPT10_Time_24h,
		DPT10_Time_12h,
		DPT11_Date_ttmmjjjj,
		DPT11_Date_ttmmjj,
		DPT11_Date_mmttjjjj,
		DPT11_Date_mmttjj,
		DPT12_4Byte_Unsigned,
		DPT13_4Byte_Signed,
		DPT14_IEEE_Float,
		DPT16_14Byte_String
	}

	/// <summary>
	/// Limitierungen der Gateway Protokoll DPT Typen
	/// </summary>
	public enum GatewayProtocolType
	{
		undefined,
		ASCII,
		String
	}

	/// <summary>
	/// KNX EIS Typ enthält die EIS Typen welcher der GW verwendet
	/// </summary>
	public enum KNX_EIS_Typ
	{
		undefined = -1,
		/// <summary>
		/// Numbering starts at 1 so that each member's value matches the number in its name, for
		/// example EIS5 is 5.
		/// </summary>
		EIS1_1Bit_Switch = 1,
		EIS2_4Bit_Dimming_Control,
		EIS3_3Byte_Time,
		EIS4_3Byte_Date,
		EIS5_2Byte_KNX_Float,
		EIS6_1Byte_Scaling,
		EIS7_1Bit_Drive_Control,
		EIS8_2Bit_Priority_Control,
		EIS9_4Byte_IEEE_Float,
		EIS10_2Byte_Signed_Unsigend,
		EIS11_4Byte_Signed_Unsigend,
		EIS12_4Byte_Access_Control,
		EIS13_1Byte_ASCII_Character,
		EIS14_1Byte_Signed_Unsigned,
		EIS15_14Byte_ASCII_String
	}

	public enum KNX_TPB_Typ : int
	{
		TPB_undefined = -1,
		/// <summary>
		/// Each value is the payload byte count, except TPB_Bits, where the value fits in bits and
		/// 0 is used.
		/// </summary>
		TPB_Bits = 0,
		TPB_1Byte = 1,
		TPB_2Byte = 2,
		TPB_3Byte = 3,
		TPB_4Byte = 4,
		TPB_14Byte = 14
	}

	/// <summary>
	/// Log Level enthält mögliche LogLevels für XPortDLL
	/// </summary>
	public enum LogLevel
	{
		/// <summary>
		/// Ordered by growing detail; Off is 0, so a default-initialised level logs nothing.
		/// </summary>
		Off,
		Error,
		Warning,
		Info,
		Debug
	}
}
