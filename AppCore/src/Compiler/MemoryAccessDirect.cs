///
///	@file	Compiler/MemoryAccessDirect.cs
///

using System;
using System.Collections.Generic;

using GwBaseDefines;

namespace AppCore.Compiler {
	/// <summary>
	/// A growable byte image that begins at a given device address. Words, dwords and 3-byte
	/// addresses are appended low byte first by default, or high byte first when LowEndian is
	/// false.
	/// </summary>
	public class MemoryAccessDirect {
		private bool m_LowEndian = true;
		private List<byte> m_Memory;
		private int m_StartAddress;

		public bool LowEndian {
			get { return m_LowEndian; }
			set { m_LowEndian = value; }
		}
		public List<byte> Memory {
			get { return m_Memory; }
		}
		public int StartAddress {
			get { return m_StartAddress; }
		}
		public int EndAddress {
			// For an empty image this is StartAddress - 1.
			get { return m_StartAddress + m_Memory.Count - 1; }
		}
		public int Size {
			get { return m_Memory.Count; }
		}
		/// <summary>
		/// The address the next appended byte will have; e.g. start 0x100 with 3 bytes gives 0x103.
		/// </summary>
		public int Pointer {
			get { return StartAddress + Size; }
		}

		public MemoryAccessDirect(int _StartAddress) {
			m_Memory = new List<byte>();
			m_StartAddress = _StartAddress;
		}

		private byte HiByte(ushort _Value) {
			return (byte)((_Value >> 8) & 0xFF);
		}

		private byte LoByte(ushort _Value) {
			return (byte)(_Value & 0xFF);
		}

		private ushort HiWord(uint _Value) {
			return (ushort)((_Value >> 16) & 0xFFFF);
		}

		private ushort LoWord(uint _Value) {
			return (ushort)(_Value & 0xFFFF);
		}

		public void Clear() {
			m_Memory.Clear();
		}

		public byte Data(int idx) {
			return m_Memory[idx];
		}

		public void AddByte(byte _Value) {
			m_Memory.Add(_Value);
		}

		/// <summary>
		/// Only the low three bytes are written; the top byte is dropped. 0x123456 becomes 56 34 12
		/// little-endian and 12 34 56 otherwise.
		/// </summary>
		public void Add3ByteAddr(uint _Addr) {
			ushort uHi = HiWord(_Addr);
			ushort uLo = LoWord(_Addr);

			if (m_LowEndian) {
				AddByte(LoByte(uLo));
				AddByte(HiByte(uLo));
				AddByte(LoByte(uHi));
			} else {
				AddByte(LoByte(uHi));
				AddByte(HiByte(uLo));
				AddByte(LoByte(uLo));
			}
		}

		public void AddWord(ushort _Value) {
			if (m_LowEndian) {
				AddByte(LoByte(_Value));
				AddByte(HiByte(_Value));
			} else {
				AddByte(HiByte(_Value));
				AddByte(LoByte(_Value));
			}
		}

		/// <summary>
		/// Example: 0x11223344 becomes 44 33 22 11 little-endian and 11 22 33 44 otherwise.
		/// </summary>
		public void AddDWord(uint _Value) {
			if (m_LowEndian) {
				AddWord(LoWord(_Value));
				AddWord(HiWord(_Value));
			} else {
				AddWord(HiWord(_Value));
				AddWord(LoWord(_Value));
			}
		}

		public void AddKNXTrigger(GwKNXTrigger _Value) {
			// A null trigger is replaced by a new default one, so the record is always 8 bytes.
			if (_Value == null) {
				_Value = new GwKNXTrigger();
			}

			AddWord(_Value.GrpAddr);
			AddDWord(_Value.Value);
			// Typ + Operant
			byte bOperator = System.Convert.ToByte(_Value.Operator);
			byte bTyp = 0xFF;
			// A type equal to -1 leaves bTyp at 0xFF; masked to six bits, it packs as 0x3F.
			if ((int)_Value.Typ != -1) {
				bTyp = ConvertDPT.ToKnxU8Typ(_Value.Typ);
			}
			byte bTypOperator = (byte)0;
			// Example: operator 2 and type 5 give 2 + (5 << 3) = 42 (0x2A). The byte casts keep
			// only the low eight bits of each part.
			bTypOperator += (byte)(bOperator & 0x07);		// Bit 0-2
			bTypOperator += (byte)((bTyp & 0x3F) << 3);		// Bit 3-7
			AddByte(bTypOperator);
			// Trigger
			AddByte(System.Convert.ToByte(_Value.Trigger));
		}

		/// <param name="_Value"></param>
		/// <param name="_Length"></param>
		public void AddString(string _Value, int _Length) {
			// ASCII encoding turns characters outside ASCII into '?'; a null string makes GetBytes
			// throw ArgumentNullException.
			byte[] result = System.Text.Encoding.ASCII.GetBytes(_Value);

			// 1 für das \0 im Device dort wird keine füher gehabten Lenght
			//	verwendet.
			int iTmpLength = _Length - 1;
			// At most _Length - 1 characters are copied, then zeros pad to exactly _Length bytes.
			// Example with _Length 5: "abc" gives a b c 0 0, and "abcdef" gives a b c d 0.
			int iSourceLength = result.Length < iTmpLength ? result.Length : iTmpLength;
			int i = 0;

			for (i = 0; i < iSourceLength; i++) {
				AddByte(result[i]);
			}

			// rest mit 0 - Ende lt. AsCiiZ
			while (i < _Length) {
				AddByte((byte)0);
				i++;
			}
		}

	}
}
