namespace ALBEZO.IntelHex
{
	using System;

	/// This class is used to represent a block of binary memory
	public class BinMemory : System.IComparable
	{
		/// start address in memory
		public int Address;
		/// data
		public byte[] Data;

		/// constructor
		/// <param name="_Address">start address in memory</param>
		/// <param name="_Size">size of block</param>
		/// <param name="_FillValue">fill value</param>
		public BinMemory(int _Address, int _Size, byte _FillValue)
		{
			// Every byte starts as the fill value, so a page built with the erased value reads as
			// erased until data is copied over it.
			Address = _Address;
			Data = new byte[_Size];
			for(int i = 0; i < Data.Length; i++)
			{
				Data[i] = _FillValue;
			}
		}

		/// constructor
		/// <param name="_Address">start address in memory</param>
		/// <param name="_Size">size of block</param>
		public BinMemory(int _Address, int _Size)
			: this(_Address, _Size, (byte)0)
		{
		}

		/// constructor
		/// <param name="_Size">size of block</param>
		public BinMemory(int _Size)
			: this(0, _Size, (byte)0)
		{
		}

		/// default constructor
		public BinMemory()
			: this(0, 0, (byte)0)
		{
		}

		/// memory block size
		public int Size
		{
			get
			{
				if(Data == null) return 0;
				if(Data.Length == 0) return 0;
				return Data.Length;
			}
		}

		/// end address
		public int EndAddress
		{
			get
			{
				// Inclusive end: 16 bytes at 0x100 end at 0x10F. An empty block gives Address - 1.
				return Address + Size - 1;
			}
		}

		/// bin memory objects can be compared by its start addresses
		/// <param name="obj">bin memory object</param>
		public int CompareTo(object obj)
		{
			BinMemory _other = obj as BinMemory;
			if(_other == null)
			{
				throw new Exception("not a 'BinMemory' object");
			}
			// Orders by start address only and ignores size, so List.Sort puts blocks in ascending
			// address order.
			return this.Address.CompareTo(_other.Address);
		}

		/// converts bin memory OBJECT to string
		public override string ToString()
		{
			return string.Format("[0x{0:X6}..0x{1:X6}]", Address, EndAddress);
		}
	}
}
