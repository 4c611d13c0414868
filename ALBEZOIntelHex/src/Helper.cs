namespace ALBEZO.IntelHex
{
	using System;

	/// this class is only for: helper methodes
	internal class Helper
	{
		/// returns binary data of 'single' hex character
		/// <param name="_c">hex-character, range 0..9,A..F</param>
		/// <returns>binary data, range 0x00..0x0F</returns>
		internal static byte HexToBin(char _c)
		{
			// Accepts upper and lower case digits; any other character, whitespace included,
			// throws.
			switch(_c)
			{
				case '0' : return 0x00;
				case '1' : return 0x01;
				case '2' : return 0x02;
				case '3' : return 0x03;
				case '4' : return 0x04;
				
				case '5' : return 0x05;
				case '6' : return 0x06;
				case '7' : return 0x07;
				case '8' : return 0x08;
				case '9' : return 0x09;
				
				case 'A' : return 0x0A;
				case 'a' : return 0x0A;
				case 'B' : return 0x0B;
				case 'b' : return 0x0B;
				case 'C' : return 0x0C;
				case 'c' : return 0x0C;
				case 'D' : return 0x0D;
				case 'd' : return 0x0D;
				case 'E' : return 0x0E;
				case 'e' : return 0x0E;
				case 'F' : return 0x0F;
				case 'f' : return 0x0F;
				
				default:
					throw new Exception("not a Hex-Character");
			}
		}

		/// GetChar without exception
		internal static char GetChar(string _Line, ref int _idx)
		{
			if(_idx >= _Line.Length)
			{
				throw new Exception("Index exceeds 'Line'-Length");
			}
			// Returns the character at the index, then moves the index past it. Reading past the
			// end throws instead of returning a default.
			return _Line[_idx++];
		}
	}
}
