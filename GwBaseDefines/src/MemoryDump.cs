/*
 * Formats bytes as a hex dump. Each line shows a four-digit hex address, up to sixteen hex bytes
 * padded to full width, and their printable ASCII, with codes below 32 or above 126 shown as dots.
 * The byte-array overloads copy into a list, capped at the array length, and pass it to the list
 * overload, which does the formatting.
 */
using System;
using System.Collections.Generic;

namespace GwBaseDefines
{
  public class MemoryDump
  {
    public static char ConvertByte(byte bData)
    {
      if (bData < 32) {
        return '.';
      }
      if (bData > 126) {
        return '.';
      }
      return Convert.ToChar(bData);
    }

    public static string Execute(byte[] _Memory, int _Addr, int _Size)
    {
      List<byte> Memory = new List<byte>();

      if (_Memory.Length < _Size) {
        _Size = _Memory.Length;
      }

      for (int i = 0; i < _Size; i++) {
        Memory.Add(_Memory[i]);
      }

      return Execute(Memory, _Addr);
    }

    public static string Execute(byte[] _Memory)
    {
      if (_Memory == null) {
        return string.Empty;
      }
      
      return Execute(_Memory, 0, _Memory.Length);
    }

    public static string Execute(List<byte> _Memory, int _Addr)
    {
      string sDump = string.Empty;
      int iLen      = _Memory.Count;
      int j         = 0;

      // The do-while emits one line even for an empty list, holding just the address and padding.
      do {
        int packSize = iLen >= 16 ? 16 : iLen;

        string sOut  = string.Format("{0:X4}:", _Addr);
        string sData = string.Empty;
        for (int i = 0; i < packSize; i++) {
          sOut  += string.Format(" {0:X2}", _Memory[j]);
          sData += ConvertByte(_Memory[j]).ToString();
          j++;
        }
        for (int i = packSize; i < 16; i++) {
          sOut += "   ";
        }
        sOut += " " + sData;
        if (!string.IsNullOrEmpty(sDump)) {
          sDump += Environment.NewLine;
        }
        sDump += sOut;
        
        iLen   -= packSize;
        _Addr  += packSize;
      } while (iLen != 0);

      return sDump;
    }
  }
}
