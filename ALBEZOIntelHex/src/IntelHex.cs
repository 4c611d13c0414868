namespace ALBEZO.IntelHex
{
	using System;
	using System.IO;
	using System.Collections.Generic;

	/// converts data which is given in IntelHex-format to binary (MotorolaHex) format
	public class IntelHex : IntelHexEvents
	{
#region Reading/Writing

		/// <summary>
		/// Returns true only after an end-of-file record was read; any exception makes it false.
		/// Each address record replaces the offset; offsets are not summed.
		/// </summary>
		private bool StringToBin(StreamReader _Stream, out List<BinMemory> BinLines)
		{
			bool retValue = false; 
			string strLine = string.Empty;	// current read line
			int rOffset = 0;	// IntelHex offset

			BinLines = new List<BinMemory>();

			try
			{
				bool bEof = false;
				// Lines after the end-of-file record are only reported as ignored.
				while((strLine = _Stream.ReadLine()) != null)
				{
					if(bEof)	// technically inapplicable, file will be set to end
					{
						// nur falls mehr Zeilen im Stack vorhanden sein sollten (diese uninteressant)
						while((strLine = _Stream.ReadLine()) != null)
						{
							ggfIgnored(strLine);
						}
					}
					else
					{
						// A new block for every line, since ReadLine sets its Data and Address
						// through the out parameters.
						BinMemory Line = new BinMemory();
						int tmpOffset = 0;
						RecordTyp recTyp = ReadLine(strLine, out Line.Data, out Line.Address, out tmpOffset);
						switch(recTyp)
						{
							case RecordTyp.Data:
							{
								// The record address is 16 bit; the last offset lifts it to the
								// full address, e.g. offset 0x10000 and address 0x0120 give
								// 0x10120.
								Line.Address += rOffset;
								BinLines.Add(Line);
								ggfData(Line.Address, Line.Data);
								break;
							}
							case RecordTyp.EndOfFile:
							{
								bEof = true;
								retValue = true;
								break;
							}
							case RecordTyp.ErrChecksum:
							{
								bEof = true;
								retValue = false;
								break;
							}
							case RecordTyp.ExtSegAddr:
							case RecordTyp.ExtLinAddr:
							case RecordTyp.StartLinAddr:
							{
								rOffset = tmpOffset;
								ggfOffset(recTyp, rOffset);
								break;
							}
							default:
							{
								// Lines that fail to parse arrive here as NoIntelHex; they are
								// reported as ignored and reading goes on.
								ggfIgnored(strLine);
								break;
							}
						}
					}
				}
			}
			catch
			{
				retValue = false;
			}

			return retValue;
		}

		/// convert BinLines to BinMemory
		/// <param name="_BinLines">bin memory block</param>
		/// <param name="_Data">cohesive binary data blocks in each bin memory object</param>
		private void BinLinesToBinMemory(List<BinMemory> _BinLines, out List<BinMemory> _Data)
		{
			_Data = new List<BinMemory>();

			// no content
			if(_BinLines.Count == 0) return;

			// only one BinLine
			if(_BinLines.Count == 1)
			{
				// A single record is returned as it is, with no range message.
				_Data.Add(_BinLines[0]);
				return;
			}

			// more than one BinLine
			List<int> idx = new List<int>();
			// Records are merged in file order only: 16 bytes at 0x100 followed by 0x110 continue
			// a block, while 0x120 starts a new one. Nothing is sorted first.
			int start=_BinLines[0].Address + _BinLines[0].Data.Length;	// address after first Object
			for(int i = 1; i < _BinLines.Count; i++)
			{
				if(start != _BinLines[i].Address)
				{
					// BinLines (_BinLines[i]) are not following Objects of n-1 (_BinLines[i-1])
					idx.Add(i-1);
				}
				start = _BinLines[i].Address + _BinLines[i].Data.Length;	// address after Object
			}
			// The last record always closes the final block, so idx holds the inclusive last index
			// of each block.
			idx.Add(_BinLines.Count-1);	// last index

			int tmpStart=0, tmpEnd;
			foreach(int i in idx)
			{
				tmpEnd = i;

				// n-th data part
				BinMemory newData = new BinMemory();
				newData.Address = _BinLines[tmpStart].Address;
				FillData(ref _BinLines, tmpStart, tmpEnd, ref newData);
				_Data.Add(newData);
				ggfMessage(string.Format("0x{0:X6}..0x{1:X6}", newData.Address, newData.Address+newData.Data.Length-1));

				// The next block begins right after this block's last record.
				tmpStart = tmpEnd+1;
			}
		}

		/// fills data into single data-block
		/// <param name="_BinLines">all bin lines</param>
		/// <param name="_firstIndex">index of first bin line</param>
		/// <param name="_lastIndex">last index is included, so the 'last' range limiter is "<="</param>
		/// <param name="_Memory">descriptor for _begin/_end, counter and data</param>
		private void FillData(ref List<BinMemory> _BinLines, int _firstIndex, int _lastIndex, ref BinMemory _Memory)
		{
			// Records in one block are contiguous, so their bytes are copied back to back without
			// gaps.
			int size = GetSize(_BinLines, _firstIndex, _lastIndex);
			_Memory.Data = new byte[size];

			int idxMemory = 0;
			for(int i = _firstIndex; i <= _lastIndex; i++)
			{
				foreach(byte b in _BinLines[i].Data)
				{
					_Memory.Data[idxMemory++] = b;
				}
			}
		}

		/// gets size of blocks in range of '_firstIndex' and '_lastIndex'
		/// <param name="_BinLines">all bin lines</param>
		/// <param name="_firstIndex">index of first bin line</param>
		/// <param name="_lastIndex">last index is included, so the 'last' range limiter is "<="</param>
		private int GetSize(List<BinMemory> _BinLines, int _firstIndex, int _lastIndex)
		{
			int retValue = 0;
			for(int i = _firstIndex; i <= _lastIndex; i++)
			{
				retValue += _BinLines[i].Data.Length;
			}
			return retValue;
		}
#endregion

		/// checks if <paramref name="_FlashPageSize"/> is 2^n
		private bool CheckFlashPageSize(int _FlashPageSize)
		{
			bool retValue = true;
			int counter=0;
			// Counts set bits in all 32 positions. Only a power of two has exactly one, so 0 and
			// values like 0x60 are rejected.
			for(int i = 0; i < 32; i++)
			{
				if((_FlashPageSize & 0x01) == 1)
				{
					counter++;
				}
				_FlashPageSize = _FlashPageSize >> 1;
			}

			if(counter != 1)
			{
				ggfError("wrong flash page size, not 2^n");
				retValue = false;
			}

			return retValue;
		}

		/// builds address mask from <paramref name="_FlashPageSize"/>
		/// if <paramref name="_FlashPageSize"/> is 0, function returns 0
		/// e.g. 0x80 (2^7) -> 0x0000007F
		/// <param name="_FlashPageSize">page size of flash memory</param>
		private int BuildFlashAddrMask(int _FlashPageSize)
		{
			int retValue = 0;

			try
			{
				if(!CheckFlashPageSize(_FlashPageSize))
				{
					throw new Exception();
				}

				int shiftedPageSize = _FlashPageSize;
				// Adds one mask bit per shift until the set bit reaches bit 0: 0x80 takes seven
				// shifts and gives 0x7F. A page size of 1 gives 0, which callers treat as failure.
				for(int i = 0; i < 32; i++)
				{
					if((shiftedPageSize & 0x01) == 1) break;
					shiftedPageSize = shiftedPageSize >> 1;
					retValue = retValue << 1;
					retValue |= 0x01;
				}
			}
			catch
			{
				// Any rejected size ends as 0, the failure value callers check for.
				retValue = 0;
			}
			return retValue;
		}

		/// checks if a flash page with <paramref name="_FlashAddrStart"/> as start address already exists in <paramref name="_FlashPagePool"/>
		/// <param name="_FlashPagePool">pool of flash pages</param>
		/// <param name="_FlashAddrStart">address to check</param>
		private bool IsFlashPageInPool(List<BinMemory> _FlashPagePool, int _FlashAddrStart)
		{
			foreach(BinMemory flashPage in _FlashPagePool)
			{
				if(flashPage.Address == _FlashAddrStart)
				{
					return true;
				}
			}
			return false;
		}

		/// build discrete list of flash pages, addresses are only start adresses
		private bool BuildFlashPagePool(List<BinMemory> _BinData, int _FlashPageSize, byte _FlashErasedValue, out List<BinMemory> _FlashPagePool)
		{
			bool retValue = true;
			int flashAddrMask = 0;
			_FlashPagePool = new List<BinMemory>();

			try
			{
				ggfMessage("BuildFlashPagePool");

				flashAddrMask = BuildFlashAddrMask(_FlashPageSize);
				if(flashAddrMask == 0)
				{
					throw new Exception();
				}
				// Beispiel:
				// 0x00000100 => 0xFFFFFF00
				// 0x00000080 => 0xFFFFFF80
				// 0x00000040 => 0xFFFFFFC0
				// 0x00000020 => 0xFFFFFFE0
				// 0x00000010 => 0xFFFFFFF0
				// 0x00000008 => 0xFFFFFFF8
				// 0x00000004 => 0xFFFFFFFC
				flashAddrMask ^= -1;

				foreach(BinMemory bin in _BinData)
				{
					// calculate addresses
					int addrStart = bin.Address;	// MemoryBlock - Startadresse
					int addrEnd = bin.EndAddress;	// MemoryBlock - Endadresse
					ggfMessage(string.Format("Memory: 0x{0:X6}..0x{1:X6}", addrStart, addrEnd));
					if(addrStart == addrEnd)
					{
						// special case: only one byte in memory block (obsolete, is a special case of the following "loop for()")
						int flashStart = addrStart & flashAddrMask;
						int flashEnd = flashStart + _FlashPageSize - 1;
						if(!IsFlashPageInPool(_FlashPagePool, flashStart))
						{
							ggfMessage(string.Format("Flash: 0x{0:X6}..0x{1:X6}", flashStart, flashEnd));
							_FlashPagePool.Add(new BinMemory(flashStart, _FlashPageSize, _FlashErasedValue));
						}
					}
					else
					{
						// build FlashPagePool
						for(int addrCounter = (addrStart & flashAddrMask); addrCounter <= addrEnd; addrCounter += _FlashPageSize)
						{
							// doppelte vermeiden!
							int flashStart = addrCounter;
							int flashEnd = flashStart + _FlashPageSize - 1;
							// Blocks that share a page add it only once; the check scans the whole
							// pool.
							if(!IsFlashPageInPool(_FlashPagePool, flashStart))
							{
								ggfMessage(string.Format("Flash: 0x{0:X6}..0x{1:X6}", flashStart, flashEnd));
								_FlashPagePool.Add(new BinMemory(flashStart, _FlashPageSize, _FlashErasedValue));
							}
						}
					}
				}
				// Pages are added block by block, so they are sorted before any data is copied in.
				_FlashPagePool.Sort();	// sort by addresse (IComparable)
			}
			catch
			{
				retValue = false;
			}
			return retValue;
		}

		/// return index of flash page into which this _Address is in
		/// <param name="_FlashPages">collection of flash page objects</param>
		/// <param name="_Address">address to check with flash page</param>
		private int GetIndexOfFlashPage(ref List<BinMemory> _FlashPages, int _Address)
		{
			// Returns the first page whose inclusive range holds the address.
			for(int idxFlash = 0; idxFlash < _FlashPages.Count; idxFlash++)
			{
				BinMemory curFlashPage = _FlashPages[idxFlash];
				if((_Address >= curFlashPage.Address) && (_Address <= curFlashPage.EndAddress))
				{
					return idxFlash;
				}
			}
			return -1;	// address is in no flash page in memory
		}

		/// function fill memory into flash page;
		/// size of memory is that small as to be fitting in FlashPage
		private bool FillMemoryIntoFlash(ref List<BinMemory> _FlashPages, BinMemory _Memory)
		{
			bool retValue = true;
			
			try
			{
				if(_FlashPages.Count == 0)
				{
					throw new Exception("_FlashPages.Count == 0");
				}
				// Each block's pages were added without gaps, so after sorting, idxPage + 1 is the
				// next address range of the same block.
				_FlashPages.Sort();	// sort by addresse (IComparable)

				int idxPage = GetIndexOfFlashPage(ref _FlashPages, _Memory.Address);
				if(idxPage < 0)
				{
					throw new Exception("idxPage < 0");
				}
				BinMemory flashPage = _FlashPages[idxPage];

				int startFlash = _Memory.Address - flashPage.Address;	// nur anterograd nötig, sonst hätte die Funktion GetIndexOfFlashPage schon abgebrochen
				for(int idxMemory = 0; idxMemory < _Memory.Data.Length; idxMemory++)
				{
					// At the end of a page the copy goes on at offset 0 of the next page; a block
					// that runs past the last page throws.
					if(startFlash >= flashPage.Size)
					{
						startFlash = 0;
						idxPage++;
						if(idxPage >= _FlashPages.Count)
						{
							throw new Exception("idxPage >= _FlashPages.Count");
						}
						flashPage = _FlashPages[idxPage];
					}

					if(startFlash >= flashPage.Data.Length)
					{
						throw new Exception("idxDes >= FlashPage.Data.Length");
					}

					flashPage.Data[startFlash++] = _Memory.Data[idxMemory];
				}
			}
			catch(Exception X)
			{
				ggfMessage(X.Message);
				retValue = false;
			}

			return retValue;
		}

		/// convert any value to printable letter
		/// only for ASCII characters
		/// non printable and non ASCII to dot ('.')
		public static char ConvertByte(byte bData)
		{
			// Only 0x20..0x7E print as themselves; control codes and bytes above 0x7E become '.'.
			if(bData < (byte)0x20) return '.';
			if(bData > (byte)0x7E) return '.';
			return Convert.ToChar(bData);
		}

		/// dump memory block
		/// not recommended for binary data!
		public string Dump(BinMemory _BinMemory)
		{
			string retValue = string.Empty;

			int length = _BinMemory.Data.Length;
			int currAddr = _BinMemory.Address;
			int currIdx = 0;

			// dump data
			do
            {
				// Each output line holds up to 16 bytes: 40 bytes give lines of 16, 16 and 8. An
				// empty block still yields one line with only the address and padding.
				int range = length >= 16 ? 16 : length;
				string strAdr = string.Format("{0:X6}:", currAddr);
				string strDat = string.Empty;
				for(int i = 0; i < range; i++)
				{
					strAdr += string.Format(" {0:X2}", _BinMemory.Data[currIdx]);
					strDat += ConvertByte(_BinMemory.Data[currIdx]).ToString();
					currIdx++;
				}
				// fill missing space
				for(int i = range; i < 16; i++)
				{
					strAdr += "   ";
				}
				strAdr += " " + strDat;
				// The newline goes only between lines, so the result has no trailing newline.
				if(!String.IsNullOrEmpty(retValue))
				{
					retValue += Environment.NewLine;
				}
				retValue += strAdr;
				length -= range;
				currAddr += range;
			}
			while(length != 0);

			return retValue;
		}
		
		/// builds output with offset of _BlockSize / _FlashPageSize
		/// <param name="_BinData">unprinted, binary data</param>
		/// <param name="_BlockSize">container-size of the microprocessor to write (_BlockSize / _FlashPageSize)</param>
		/// <param name="_FlashPageSize">size of one flash page</param>
		/// <param name="_FlashErasedValue">eased value in flash</param>
		/// <param name="_DownloadBlocks">list of lines with CONTINUOUS-data as printable text strings starting with offset of central microcontroller processor (_Offset / _FlashPageSize)</param>
		public bool BuildDownloadBlocks(BinMemory _BinData, int _BlockSize, int _FlashPageSize, byte _FlashErasedValue, out List<BinMemory> _DownloadBlocks)
		{
			// BuildFlashPages
			List<BinMemory> inList = new List<BinMemory>();
			inList.Add(_BinData);
			// _BlockSize is passed as the page size, so download blocks are _BlockSize long and
			// aligned to it.
			if(!BuildFlashPages(inList, _BlockSize, _FlashErasedValue, out _DownloadBlocks)) return false;

			// FlashAdress - mask
			int flashAddrMask = BuildFlashAddrMask(_FlashPageSize);
			if(flashAddrMask == 0)
			{
				throw new Exception();
			}
			// Beispiel:
			// 0x00000100 => 0xFFFFFF00
			// 0x00000080 => 0xFFFFFF80
			// 0x00000040 => 0xFFFFFFC0
			// 0x00000020 => 0xFFFFFFE0
			// 0x00000010 => 0xFFFFFFF0
			// 0x00000008 => 0xFFFFFFF8
			// 0x00000004 => 0xFFFFFFFC
			flashAddrMask ^= -1;

			for(int i = 0; i < _DownloadBlocks.Count; i++)
			{
				_DownloadBlocks[i].Address %= flashAddrMask;
			}
			return true;
		}

		/// builds set of '_BlockSize'-Blocks (flash pages) to write
		/// <param name="_BinData">list of n separated blocks in binary (MotorolaS19) format</param>
		/// <param name="_FlashPageSize">size of one flash page</param>
		/// <param name="_FlashErasedValue">"clean" flash page value</param>
		/// <param name="_FlashPages">list of blocks to write relative to flash page containers</param>
		public bool BuildFlashPages(List<BinMemory> _BinData, int _FlashPageSize, byte _FlashErasedValue, out List<BinMemory> _FlashPages)
		{
			bool retValue = false;

			try
			{
				// Checks the page size first, so a bad size fails before any pages are built.
				if(BuildFlashAddrMask(_FlashPageSize) == 0)
				{
					throw new Exception();
				}

				if(!BuildFlashPagePool(_BinData, _FlashPageSize, _FlashErasedValue, out _FlashPages))
				{
					throw new Exception();
				}

				// Bytes not covered by any block keep the erased value.
				foreach(BinMemory bin in _BinData)
				{
					if(!FillMemoryIntoFlash(ref _FlashPages, bin))
					{
						throw new Exception();
					}
				}
				retValue = true;
			}
			catch
			{
				// On any failure the caller gets an empty list, never partly filled pages.
				_FlashPages = new List<BinMemory>();
				retValue = false;
			}

			return retValue;
		}

		/// read a line with Data
		///
		///        ; IntelHex line format (hex chars):  (1byte = 2 chars)
		///        ; :DDAAAATTSS...SSCC
		///        ;
		///        ; DD      number of bytes in data area  (8 bit)
		///        ; AAAA    address                       (16 bit)
		///        ; TT      type .. 00=data, 01=endofdata (8 bit)
		///        ; S..S    data                          (8 bit each)
		///        ; CC      2 complement checksum         (8 bit)
		/// 
		/// <param name="_Line">The line. Typical ':10000000757275727163723F6A792F667A38302E6801DD'</param>
		/// <param name="_Data">data</param>
		/// <param name="_Address">Address with upper values. Zero (0) if not set in line.</param>
		/// <param name="_Offset">Offset with upper values. Zero (0) if not set in line.</param>
		public RecordTyp ReadLine(string _Line, out byte[] _Data, out int _Address, out int _Offset)
		{
			RecordTyp retValue = RecordTyp.NoIntelHex;
			int idxLine = 0;

			_Data = new byte[0];
			 _Address = 0;
			_Offset = 0;

			try
			{
				if(string.IsNullOrEmpty(_Line))
				{
					throw new Exception("'Line' is empty");
				}
				// 11 characters is the shortest record: the colon plus count, address, type and
				// checksum, five bytes.
				if(_Line.Length < 11)
				{
					throw new Exception("'Line' is too short");
				}
				if(Helper.GetChar(_Line, ref idxLine) != ':')
				{
					throw new Exception("'Line' do not start with ':'");
				}
				// A valid line is ':' plus an even number of hex characters, so its total length
				// is odd.
				if((_Line.Length & 0x01) == 0)
				{
					throw new Exception("'Line' wrong length");
				}

				byte bHex0, bHex1;
				// Counts every byte after the colon, checksum included: 43 characters give 21
				// bytes.
				int lenData = (_Line.Length-1)/2;	// incl. checksum
				byte[] Line = new byte[lenData];
				byte bChecksum = 0x00;
				int idxData = 1;	// skip ':' in first element
				for(int i = 0; i < lenData; i++)
				{
					bHex0 = Helper.HexToBin(_Line[idxData++]);
					bHex1 = Helper.HexToBin(_Line[idxData++]);
					Line[i] = (byte)((bHex0 << 4) + bHex1);
					// The byte sum wraps modulo 256; with the two's complement checksum included,
					// a valid record sums to zero.
					bChecksum += Line[i];
				}
				if(bChecksum != 0x00)
				{
					ggfError("Wrong checksum in IntelHex record! - Line: " + _Line);
					return RecordTyp.ErrChecksum;
				}

				// parse fields
				byte lenMemory = Line[0];
				// Big-endian 16-bit address from bytes 1 and 2.
				_Address = (Line[1] << 8) + Line[2];
				_Data = new byte[lenMemory];
				retValue = (RecordTyp)Line[3];
				
				switch(retValue)
				{
					case RecordTyp.Data:
					{
						// If the line holds fewer data bytes than the count says, indexing past
						// Line throws and the line comes back as NoIntelHex.
						for(int i = 0; i < lenMemory; i++)
						{
							_Data[i] = Line[4+i];
						}
						break;
					}
					case RecordTyp.EndOfFile:
						break;
					case RecordTyp.ExtSegAddr:	// no datas in memory
					{
						// The segment base is the value times 16: 0x1000 gives offset 0x10000.
						_Offset = (Line[4] << 8) + Line[5];
						_Offset = _Offset << 4;
						break;
					}
					case RecordTyp.StartSegAddr:	// is'nt interesting and not supported
					{
						retValue = RecordTyp.NoIntelHex;
						break;
					}
					case RecordTyp.ExtLinAddr:	// no datas in memory
					{
						// The value becomes the upper 16 address bits: 0x0001 gives offset
						// 0x10000.
						_Offset = (Line[4] << 8) + Line[5];
						_Offset = _Offset << 16;
						break;
					}
					case RecordTyp.StartLinAddr:	// not used
					{
						throw new Exception("'RecordTyp.StartLinAddr' not supported");
					}
					default:
					{
						throw new Exception("Unkown IntelHex record type");
					}
				}
			}
			catch(Exception X)
			{
				// Every other parse error is reported and returned as NoIntelHex.
				ggfError(X.Message + " - Line: " + _Line);
				retValue = RecordTyp.NoIntelHex;
			}

			return retValue;
		}

		/// reads content of a given StreamReader stream of lines with DATA in
		///	IntelHex-Format and gives '_Data' in MotorolaHex-Format 
		/// <param name="_Stream">stream with lines in intelhex format</param>
		/// <param name="_Data">separated blocks in MotorolaHex-Format</param>
		public bool ReadFromStream(StreamReader _Stream, out List<BinMemory> _Data)
		{
			List<BinMemory> BinLines = null;
			if(!StringToBin(_Stream, out BinLines))
			{
				_Data = new List<BinMemory>();
				return false;
			}

			// Blocks are built only after the whole stream parsed and ended with an end-of-file
			// record.
			BinLinesToBinMemory(BinLines, out _Data);
			return true;
		}

		/// read a intelhexformat file and write it into MotorolaHexFormat
		/// <param name="_File">file with lines in intelhex format</param>
		/// <param name="_Data">separated blocks in MotorolaHex-Format</param>
		public bool ReadFromFile(string _File, out List<BinMemory> _Data)
		{
			bool retValue = false;
			StreamReader ifs = null;

			try
			{
				ifs = new StreamReader(_File);
				retValue = ReadFromStream(ifs, out _Data);
				ifs.Close();
			}
			catch
			{
				// An I/O exception leaves _Data null, while a failed parse in ReadFromStream gives
				// an empty list.
				_Data = null;
				retValue = false;
				if(ifs != null)
				{
					ifs.Close();
				}
			}
			
			return retValue;
		}

	}
}
