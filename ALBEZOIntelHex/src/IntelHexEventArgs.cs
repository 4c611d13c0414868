/*
 * Two EventArgs payloads: IntelHexString carries one message text, and IntelHexInfo carries a
 * record type, address, offset and data bytes. Each value is set once in a constructor and only
 * read through getters. The shorter IntelHexInfo constructors fill defaults: the address-and-data
 * form sets type Data and offset 0, and the type-and-offset form sets address 0 and data null.
 */
namespace ALBEZO.IntelHex
{
	using System;

	/// string events informations
	public class IntelHexString : System.EventArgs
	{
		private string m_Message;

		/// Message
		public string Message
		{
			get
			{
				return m_Message;
			}
		}

		/// constructor
		public IntelHexString(string _Message)
		{
			m_Message = _Message;
		}
	}

	/// IntelHex information
	public class IntelHexInfo : System.EventArgs
	{
		private RecordTyp m_Typ;
		private int m_Address;
		private int m_Offset;
		private byte[] m_Data;

		/// Type
		public RecordTyp Type
		{
			get
			{
				return m_Typ;
			}
		}

		/// Address
		public int Address
		{
			get
			{
				return m_Address;
			}
		}

		/// Offset
		public int Offset
		{
			get
			{
				return m_Offset;
			}
		}

		/// Data
		public byte[] Data
		{
			get
			{
				return m_Data;
			}
		}

		/// constructor
		public IntelHexInfo(RecordTyp _Typ, int _Address, int _Offset, byte[] _Data)
		{
			m_Typ = _Typ;
			m_Address = _Address;
			m_Offset = _Offset;
			// The array is kept by reference, so changes the caller makes to it later also show
			// through Data.
			m_Data = _Data;
		}

		/// constructor
		public IntelHexInfo(int _Address, byte[] _Data)
			: this(RecordTyp.Data, _Address, 0, _Data)
		{
		}

		/// constructor
		public IntelHexInfo(RecordTyp _Typ, int _Offset)
			: this(_Typ, 0, _Offset, null)
		{
		}
	}
}
