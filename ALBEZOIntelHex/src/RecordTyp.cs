namespace ALBEZO.IntelHex
{
	/// type of IntelHex information
	///  -1 = parse error
	///   2 = IntelHexRecord type 2, offset: 20 bit
	///   4 = IntelHexRecord type 4, offset: 32 bit
	///   0 = data
	///   1 = EOF
	///   3 = start address;
	///       not used in any case
	public enum RecordTyp : int
	{
		/// DataFile couldn't be validated with Checksum
		ErrChecksum = -2,		
		/// no IntelHex; doesn't start with ':'
		NoIntelHex = -1,		
		/// DataRecord with BinData
		Data = 0,		
		/// End of IntelHex File
		EndOfFile = 1,		
		/// Extended Segment Address.
		ExtSegAddr = 2,		
		/// Start Segment Address (not interesting and not supported)
		StartSegAddr = 3,		
		/// Extended Linear Address
		ExtLinAddr = 4,		
		/// Start Linear Address (not interesting and not used)
		StartLinAddr = 5		
	}
}
