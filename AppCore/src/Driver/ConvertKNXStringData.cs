/*
 * Converts KNX datapoint values between raw byte arrays and display text, choosing the encoding by
 * the GwBaseDefines.KNX_DPT_Typ value. ToString decodes a byte array whose length must match the
 * type exactly. FromString parses text and, on success, replaces the caller's array with a newly
 * built one. FromByteArray cuts a four-byte buffer down to the width each type uses, and those
 * widths (1, 2, 3 or 4 bytes) are the lengths ToString accepts for the same type. All three
 * methods report failure by returning false instead of throwing, and the 16- and 32-bit integer
 * types are stored least significant byte first.
 */
using System;
using System.Text;

using KonnexDPT;
using System.Runtime.InteropServices;

namespace AppCore.Driver
  {
  public static class ConvertKNXStringData
    {
    /// <summary>
    /// Overlays a float and its four bytes at the same address, so writing the bytes and reading
    /// ftData (or the reverse) reinterprets the IEEE 754 bit pattern without any arithmetic.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UnionIEEEFloat
      {
      [FieldOffset(0)]
      public float ftData;

      /// <summary>
      /// Byte0 to Byte3 follow memory order, so on a little-endian host Byte0 is the lowest
      /// mantissa byte and Byte3 holds the sign and the high exponent bits.
      /// </summary>
      [FieldOffset(0)] 
      public byte Byte0;

      [FieldOffset(1)]
      public byte Byte1;

      [FieldOffset(2)]
      public byte Byte2;

      [FieldOffset(3)]
      public byte Byte3;
      }

    /// <summary>
    /// Returns true with the decoded text when _Data has the exact length the type needs and passes
    /// its range check. Otherwise it returns false with _sResult left empty, including for a type
    /// the switch does not handle and for a null array, whose exception the catch swallows.
    /// </summary>
    public static bool ToString(out string _sResult, byte[] _Data, GwBaseDefines.KNX_DPT_Typ _Type)
      {
      _sResult = string.Empty;
      try
        {
        switch (_Type)
          {
          // Both switch spellings accept a single byte of 0 or 1 and print it as a digit.
          case GwBaseDefines.KNX_DPT_Typ.DPT_SWITCH:
          case GwBaseDefines.KNX_DPT_Typ.DPT_Switch:
            if (_Data.Length != 1)
              return false;
            if (_Data[0] < 0 || _Data[0] > 1 )
              return false;
            _sResult = string.Format("{0}", _Data[0]);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DIMMSTEP:
            if (_Data.Length != 1)
              return false;
            if (_Data[0] < 0 || _Data[0] > 15 )
              return false;
            _sResult = string.Format("{0}", _Data[0]);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_CHAR:
            if (_Data.Length != 1)
              return false;
            // The byte is printed as the character with that code, so 65 gives "A".
            _sResult = string.Format("{0}", (char)_Data[0]);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_BYTE:
            if (_Data.Length != 1)
              return false;
            _sResult = string.Format("{0}", (uint)_Data[0]);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_RAW:
            if (_Data.Length != 1)
              return false;
            // Scales 0–255 to 0–100 with integer division, rounding down: 128 gives 12800 / 255 =
            // 50, and 255 gives 100.
            int iDimmValue = (100 * _Data[0]) / 255;
            _sResult = string.Format("{0}", iDimmValue);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_ANGLE:
            if (_Data.Length != 1)
              return false;
            // Scales 0–255 to 0–360 degrees, rounding down: 64 gives 23040 / 255 = 90.
            int iAngle = (360 * _Data[0]) / 255;
            _sResult = string.Format("{0}", iAngle);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_SCALING:
            if (_Data.Length != 1)
              return false;
            int _iScaling = _Data[0];
            // Reads the byte as two's complement: 200 becomes 200 − 256 = −56, while 0 to 127 stay
            // as they are.
            if (_iScaling > 127)
              _iScaling = _iScaling - 256;
            _sResult = string.Format("{0}", _iScaling);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_PERCENTU16:
            if (_Data.Length != 2)
              return false;
            // Byte 1 is the high byte and byte 0 the low byte, so {0x34, 0x12} gives 0x1234 =
            // 4660.
            int _iPerU16 = _Data[1];
            _iPerU16 = _iPerU16 << 8;
            _iPerU16 = _iPerU16 + _Data[0];
            _sResult = string.Format("{0}", (UInt16)_iPerU16);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_PERCENTV16:
            if (_Data.Length != 2)
              return false;
            int _iPerV16 = _Data[1];
            _iPerV16 = _iPerV16 << 8;
            _iPerV16 = _iPerV16 + _Data[0];
            // The cast to Int16 reinterprets the same 16 bits as signed, so {0xFF, 0xFF} gives
            // 65535 and then −1.
            _sResult = string.Format("{0}", (Int16)_iPerV16);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_VALUE:
            if (_Data.Length != 2)
              return false;
            // Only the length is checked here; DPT9.BigEndianToDouble decodes the two bytes, and
            // the result is printed in the current culture's number format.
            double x = DPT9.BigEndianToDouble(_Data);
            _sResult = string.Format("{0}", x);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_TIMEDAY:
            if (_Data.Length != 3)
              return false;
            // Each byte is masked to its low bits before printing, and argument {3} supplies the
            // ':' separator, so {3, 10, 30} gives "03:10:30".
            int _iWday = _Data[0] & 0x1f;
            int _iHour = _Data[1] & 0x3f;
            int _iMin = _Data[2] & 0x3f;
            _sResult = string.Format("{0:00}{3}{1:00}{3}{2:00}", _iWday, _iHour, _iMin, ":");
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_TIME:
            if (_Data.Length != 3)
              return false;
            int _iHour1 = _Data[0] & 0x1f;
            // After masking to five bits, hours above 12 are brought down by 12: 14 gives "02",
            // while 12 and 0 stay unchanged.
            if (_iHour1 > 12)
              _iHour1 -= 12;
            int _iMin1 = _Data[1] & 0x3f;
            int _iSec1 = _Data[2] & 0x3f;
            _sResult = string.Format("{0:00}{3}{1:00}{3}{2:00}", _iHour1, _iMin1, _iSec1, ":");
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DATE:
            if (_Data.Length != 3)
              return false;
            // Printed as day.month.two-digit year, so {5, 3, 24} gives "05.03.24".
            int _iDay = _Data[0] & 0x1f;
            int _iMonth = _Data[1] & 0x0f;
            int _iYear = _Data[2] & 0x7f;
            _sResult = string.Format("{0:00}.{1:00}.{2:00}", _iDay, _iMonth, _iYear);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DATETIME:
            if (_Data.Length != 3)
              return false;
            int _iDay1 = _Data[0] & 0x1f;
            int _iMonth1 = _Data[1] & 0x0f;
            int _iYear1 = _Data[2] & 0x7f;
            // Year bytes below 99 get 2000 added and the rest get 1900, so 24 gives 2024 and 99
            // gives 1999.
            _iYear1 = _iYear1 + ((_iYear1 < 99)?2000:1900);
            _sResult = string.Format("{0:00}.{1:00}.{2:0000}", _iDay1, _iMonth1, _iYear1);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DATEUS:
            if (_Data.Length != 3)
              return false;
            int _iDay2 = _Data[0] & 0x1f;
            int _iMonth2 = _Data[1] & 0x0f;
            int _iYear2 = _Data[2] & 0x7f;
            // Same byte layout as DPT_DATE, but the month is printed first: {5, 3, 24} gives
            // "03.05.24".
            _sResult = string.Format("{0:00}.{1:00}.{2:00}", _iMonth2, _iDay2, _iYear2);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DATETIMEUS:
            if (_Data.Length != 3)
              return false;
            int _iDay3 = _Data[0] & 0x1f;
            int _iMonth3 = _Data[1] & 0x0f;
            int _iYear3 = _Data[2] & 0x7f;
            _iYear3 = _iYear3 + ((_iYear3 < 99) ? 2000 : 1900);
            // Combines the month-first order of DPT_DATEUS with the century rule of DPT_DATETIME.
            _sResult = string.Format("{0:00}.{1:00}.{2:0000}", _iMonth3, _iDay3, _iYear3);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_UCOUNT8:
            if (_Data.Length != 4)
              return false;
            // Byte 3 is the most significant, so {0x78, 0x56, 0x34, 0x12} gives 0x12345678 =
            // 305419896.
            UInt32 _iUCount8 = _Data[3];
            _iUCount8 = _iUCount8 << 8;
            _iUCount8 += _Data[2];
            _iUCount8 = _iUCount8 << 8;
            _iUCount8 += _Data[1];
            _iUCount8 = _iUCount8 << 8;
            _iUCount8 += _Data[0];
            _sResult = string.Format("{0}", _iUCount8);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_COUNT8:
            if (_Data.Length != 4)
              return false;
            // Built in a signed int, so a top byte of 0x80 or more yields a negative number; four
            // 0xFF bytes give −1.
            int _iCount = _Data[3];
            _iCount = _iCount << 8;
            _iCount += _Data[2];
            _iCount = _iCount << 8;
            _iCount += _Data[1];
            _iCount = _iCount << 8;
            _iCount += _Data[0];
            _sResult = string.Format("{0}", _iCount);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_FLOAT:
            if (_Data.Length != 4)
              return false;
              UnionIEEEFloat fl;
              // ftData must be assigned before the byte fields so that the compiler treats it as
              // definitely assigned when it is read below. The four byte writes then overwrite
              // those zero bits, whereas assigning ftData last would zero the bytes again.
              fl.ftData = 0.0F;
              fl.Byte0 = _Data[0];
              fl.Byte1 = _Data[1];
              fl.Byte2 = _Data[2];
              fl.Byte3 = _Data[3];
              // On a little-endian host {0x00, 0x00, 0x80, 0x3F} reads as 1.
              _sResult = string.Format("{0}", fl.ftData);
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_STRING:
            // Anything from 0 to 14 bytes is accepted and decoded as ASCII.
            if (_Data.Length > 14)
              return false;
            _sResult = Encoding.ASCII.GetString(_Data);
            return true;
          }
        }
      catch
        {
        }
      // Reached for a type without a case and after any caught exception.
      return false;
      }


    /// <summary>
    /// Parses _sText for the given type and replaces _Data with a new array of the type's width
    /// only when parsing and the range checks succeed; on false the caller's array is left as it
    /// was. Numbers go through Convert, so text is read with the current culture, and malformed or
    /// overflowing text throws an exception that the case's catch turns into false.
    /// </summary>
    public static bool FromString(ref byte[] _Data, GwBaseDefines.KNX_DPT_Typ _Type, string _sText)
      {
      try
        {
        // Because null and empty text are rejected here, the single-character and substring cases
        // below never see an empty string.
        if (String.IsNullOrEmpty(_sText))
          return false;
        switch (_Type)
          {
          case GwBaseDefines.KNX_DPT_Typ.DPT_SWITCH:
          case GwBaseDefines.KNX_DPT_Typ.DPT_Switch:
            try
              {
              // Convert.ToUInt16 throws for negative text such as "-1", which becomes false; "2"
              // parses but fails the check below.
              UInt16 _U16 = Convert.ToUInt16(_sText);
              if (_U16 > 1)
                return false;
              _Data = new byte[1];
              _Data[0] = (byte)_U16;
              return true;
              }
            catch { }
          return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DIMMSTEP:
            try
              {
              UInt16 _U16 = Convert.ToUInt16(_sText);
              if (_U16 > 15)
                return false;
              _Data = new byte[1];
              _Data[0] = (byte)_U16;
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_CHAR:
            try
              {
              // The character's UTF-16 code is cast to a byte, which keeps only its low 8 bits in
              // an unchecked context.
              if (_sText.Length > 1)
                return false;
              _Data = new byte[1];
              _Data[0] = (byte)_sText[0];
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_BYTE:
            try
              {
              // Parsed as UInt16 so that 256 to 65535 fail the check below instead of needing a
              // byte conversion.
              UInt16 _U16 = Convert.ToUInt16(_sText);
              if (_U16 > 255)
                return false;
              _Data = new byte[1];
              _Data[0] = (byte)_U16;
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_RAW:
            try
              {
              // Reverses the ToString scaling with truncation: 50 gives 255 × 50 / 100 = 127, and
              // 100 gives 255.
              int _U16 = Convert.ToInt16(_sText);
              if (_U16 < 0)
                return false;
              if (_U16 > 100)
                return false;
              _Data = new byte[1];
              _Data[0] = (byte)((255 * _U16) / 100);
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_ANGLE:
            try
              {
              // 90 degrees gives 255 × 90 / 360 = 63.
              int _U16 = Convert.ToInt16(_sText);
              if (_U16 < 0)
                return false;
              if (_U16 > 360)
                return false;
              _Data = new byte[1];
              _Data[0] = (byte)((255 * _U16) / 360);
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_SCALING:
            try
              {
              int _U16 = Convert.ToInt16(_sText);
              if (_U16 < -128)
                return false;
              if (_U16 > 127)
                return false;
              _Data = new byte[1];
              // The unchecked cast stores negative values as two's complement, so −56 becomes 200,
              // which ToString turns back into −56.
              _Data[0] = (byte)_U16;
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_PERCENTU16:
            try
              {
              UInt16 _iPerU16 = Convert.ToUInt16(_sText);

              _Data = new byte[2];
              // Stored low byte first to match ToString: 4660 gives {0x34, 0x12}.
              _Data[0] = (byte)((_iPerU16 & 0x000000FF));
              _Data[1] = (byte)((_iPerU16 >> 8) & 0x000000FF);

              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_PERCENTV16:
            try
              {
              Int16 _iPerV16 = Convert.ToInt16(_sText);

              _Data = new byte[2];
              // The arithmetic right shift keeps the sign, so −1 gives {0xFF, 0xFF}.
              _Data[0] = (byte)((_iPerV16) & 0x000000FF);
              _Data[1] = (byte)((_iPerV16 >> 8) & 0x000000FF);
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_VALUE:
            try
              {
              // Parsed with the current culture's decimal separator, then encoded to bytes by
              // DPT9.DoubleToBigEndian.
              double x = Convert.ToDouble(_sText);

              _Data = DPT9.DoubleToBigEndian(x);
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_TIME:
            try
              {
              // Expects exactly eight characters with the fields at positions 0, 3 and 6, as in
              // "10:20:30"; the characters at positions 2 and 5 are never examined.
              if (_sText.Length != 8)
                return false;
              byte _iHour = Convert.ToByte(_sText.Substring(0, 2));
              byte _iMin = Convert.ToByte(_sText.Substring(3, 2));
              byte _iSec = Convert.ToByte(_sText.Substring(6, 2));

              // Hours are limited to 0–12, matching the 12-hour display in ToString; minutes and
              // seconds are only masked to six bits below.
              if (_iHour > 12)
                return false;

              _Data = new byte[3];
              _Data[0] = (byte)((_iHour) & 0x0000007f);
              _Data[1] = (byte)((_iMin) & 0x0000003f);
              _Data[2] = (byte)((_iSec) & 0x0000003f);
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_TIMEDAY:
            try
              {
              // Same fixed layout as DPT_TIME but without the hour limit; the first field goes
              // into byte 0, which ToString reads as the weekday through a five-bit mask.
              if (_sText.Length != 8)
                return false;
              byte _iHour = Convert.ToByte(_sText.Substring(0, 2));
              byte _iMin = Convert.ToByte(_sText.Substring(3, 2));
              byte _iSec = Convert.ToByte(_sText.Substring(6, 2));

              _Data = new byte[3];
              _Data[0] = (byte)((_iHour) & 0x0000007f);
              _Data[1] = (byte)((_iMin) & 0x0000003f);
              _Data[2] = (byte)((_iSec) & 0x0000003f);
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DATE:
            try
              {
              // Expects "dd.MM.yy", so "05.03.24" gives {5, 3, 24}; the day and month are
              // range-checked, the separators are not.
              if (_sText.Length != 8)
                return false;
              byte _iDay = Convert.ToByte(_sText.Substring(0, 2));
              if (_iDay < 1 || _iDay > 31)
                return false;
              byte _iMonth = Convert.ToByte(_sText.Substring(3, 2));
              if (_iMonth < 1 || _iMonth > 12)
                return false;
              byte _iYear = Convert.ToByte(_sText.Substring(6, 2));
              if(_iYear > 99)
                return false;
              _Data = new byte[3];
              _Data[0] = _iDay;
              _Data[1] = _iMonth;
              _Data[2] = _iYear;
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DATEUS:
            try
              {
              if (_sText.Length != 8)
                return false;
              // In US text the first field is the month.
              byte _iMonth = Convert.ToByte(_sText.Substring(0, 2));
              if (_iMonth < 1 || _iMonth > 12)
                return false;
              byte _iDay = Convert.ToByte(_sText.Substring(3, 2));
              if (_iDay < 1 || _iDay > 31)
                return false;
              byte _iYear = Convert.ToByte(_sText.Substring(6, 2));
              if (_iYear > 99)
                return false;
              // The bytes keep the day, month, year order of DPT_DATE and only the text order
              // differs, so "03.05.24" also gives {5, 3, 24}.
              _Data = new byte[3];
              _Data[0] = _iDay;
              _Data[1] = _iMonth;
              _Data[2] = _iYear;
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DATETIME:
            try
              {
              // Expects a four-digit year as in "dd.MM.yyyy", but only the digits at positions 8–9
              // are stored, so "05.03.2024" gives {5, 3, 24}.
              if (_sText.Length != 10)
                return false;
              byte _iDay = Convert.ToByte(_sText.Substring(0, 2));
              if (_iDay < 1 || _iDay > 31)
                return false;
              byte _iMonth = Convert.ToByte(_sText.Substring(3, 2));
              if (_iMonth < 1 || _iMonth > 12)
                return false;
              byte _iYear = Convert.ToByte(_sText.Substring(8, 2));
              if (_iYear > 99)
                return false;
              _Data = new byte[3];
              _Data[0] = _iDay;
              _Data[1] = _iMonth;
              _Data[2] = _iYear;
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_DATETIMEUS:
            try
              {
              // Same as DPT_DATETIME with the month first: "03.05.2024" gives {5, 3, 24}.
              if (_sText.Length != 10)
                return false;
              byte _iMonth = Convert.ToByte(_sText.Substring(0, 2));
              if (_iMonth < 1 || _iMonth > 12)
                return false;
              byte _iDay = Convert.ToByte(_sText.Substring(3, 2));
              if (_iDay < 1 || _iDay > 31)
                return false;
              byte _iYear = Convert.ToByte(_sText.Substring(8, 2));
              if (_iYear > 99)
                return false;
              _Data = new byte[3];
              _Data[0] = _iDay;
              _Data[1] = _iMonth;
              _Data[2] = _iYear;
              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_UCOUNT8:
            try
              {
              // Parsed as UInt64 and written least significant byte first, keeping only the low 32
              // bits: 305419896 (0x12345678) gives {0x78, 0x56, 0x34, 0x12}.
              UInt64 _U64 = Convert.ToUInt64(_sText);

              _Data = new byte[4];
              _Data[0] = (byte)(_U64 & 0x00000000000000FF);
              _Data[1] = (byte)((_U64 >> 8) & 0x00000000000000FF);
              _Data[2] = (byte)((_U64 >> 16) & 0x00000000000000FF);
              _Data[3] = (byte)((_U64 >> 24) & 0x00000000000000FF);

              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_COUNT8:
            try
              {
              // A negative value keeps its two's complement bits, so −1 gives four 0xFF bytes.
              Int64 _I64 = Convert.ToInt64(_sText);

              _Data = new byte[4];
              _Data[0] = (byte)(_I64 & 0x00000000000000FF);
              _Data[1] = (byte)((_I64 >> 8) & 0x00000000000000FF);
              _Data[2] = (byte)((_I64 >> 16) & 0x00000000000000FF);
              _Data[3] = (byte)((_I64 >> 24) & 0x00000000000000FF);

              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_FLOAT:
            try
              {
              UnionIEEEFloat _Float;
              // The byte fields are zeroed only so that the compiler sees them as assigned before
              // they are read; the float write that follows replaces all four.
              _Float.Byte0 = 0;
              _Float.Byte1 = 0;
              _Float.Byte2 = 0;
              _Float.Byte3 = 0;
              _Float.ftData = (float)Convert.ToDouble(_sText);

              _Data = new byte[4];
              // On a little-endian host 1.0 gives {0x00, 0x00, 0x80, 0x3F}, the same layout
              // ToString reads back.
              _Data[0] = _Float.Byte0;
              _Data[1] = _Float.Byte1;
              _Data[2] = _Float.Byte2;
              _Data[3] = _Float.Byte3;

              return true;
              }
            catch { }
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_STRING:
            try
              {
              // Characters outside ASCII are encoded as '?', and the check applies to the
              // resulting byte count, not to the text length.
              byte[] _Ascii = Encoding.ASCII.GetBytes(_sText);
              if (_Ascii.Length > 14)
                return false;

              _Data = _Ascii;
              return true;
              }
            catch { }
            return false;
          }
        }
      catch { }
      // Reached for a type without a case, since every case returns on its own.
      return false;
      }

    /// <summary>
    /// Copies the leading bytes of a four-byte buffer into a new _Data array that is as wide as the
    /// type needs: one byte for the single-byte types, two for the 16-bit types, three for the time
    /// and date types and four for the counters and the float. A buffer of any other length,
    /// DPT_STRING, a null buffer or a type without a case returns false and leaves _Data unchanged.
    /// </summary>
    public static bool FromByteArray(ref byte[] _Data, GwBaseDefines.KNX_DPT_Typ _Type, byte[] _Array)
      {
      try
        {
        if (_Array.Length != 4)
          return false;
        switch (_Type)
          {
          case GwBaseDefines.KNX_DPT_Typ.DPT_SWITCH:
          case GwBaseDefines.KNX_DPT_Typ.DPT_Switch:
          case GwBaseDefines.KNX_DPT_Typ.DPT_DIMMSTEP:
          case GwBaseDefines.KNX_DPT_Typ.DPT_CHAR:
          case GwBaseDefines.KNX_DPT_Typ.DPT_BYTE:
          case GwBaseDefines.KNX_DPT_Typ.DPT_RAW:
          case GwBaseDefines.KNX_DPT_Typ.DPT_ANGLE:
          case GwBaseDefines.KNX_DPT_Typ.DPT_SCALING:
            _Data = new byte[1];
            _Data[0] = _Array[0];
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_STRING:
            return false;

          case GwBaseDefines.KNX_DPT_Typ.DPT_PERCENTU16:
          case GwBaseDefines.KNX_DPT_Typ.DPT_PERCENTV16:
            _Data = new byte[2];
            // For example, {0x34, 0x12, 0x00, 0x00} gives {0x34, 0x12}, which ToString reads as
            // 4660 for DPT_PERCENTU16.
            _Data[0] = _Array[0];
            _Data[1] = _Array[1];
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_VALUE:
            _Data = new byte[2];
            _Data[0] = _Array[0];
            _Data[1] = _Array[1];
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_TIMEDAY:
          case GwBaseDefines.KNX_DPT_Typ.DPT_TIME:
          case GwBaseDefines.KNX_DPT_Typ.DPT_DATE:
          case GwBaseDefines.KNX_DPT_Typ.DPT_DATEUS:
          case GwBaseDefines.KNX_DPT_Typ.DPT_DATETIME:
          case GwBaseDefines.KNX_DPT_Typ.DPT_DATETIMEUS:
            _Data = new byte[3];
            _Data[0] = _Array[0];
            _Data[1] = _Array[1];
            _Data[2] = _Array[2];
            return true;

          case GwBaseDefines.KNX_DPT_Typ.DPT_UCOUNT8:
          case GwBaseDefines.KNX_DPT_Typ.DPT_COUNT8:
          case GwBaseDefines.KNX_DPT_Typ.DPT_FLOAT:
            _Data = new byte[4];
            _Data[0] = _Array[0];
            _Data[1] = _Array[1];
            _Data[2] = _Array[2];
            _Data[3] = _Array[3];
            return true;
          }
        }
      catch { }
      return false;
      }
    }
  }
