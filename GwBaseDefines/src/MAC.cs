/*
 * Stores a six-byte hardware address that can be set from a byte array or from hex text, and
 * prints it as colon-separated uppercase hex pairs.
 */
using System;

namespace GwBaseDefines
{
  public class MAC
  {
    private const int        constDataSize = 6;
    private byte[]           m_Data;
    
    public MAC()
    {
      m_Data = new byte[constDataSize];
    }

    public byte[] Data
    {
      get { 
        return m_Data;
      }
      set { 
        if (value.Length != constDataSize) {
          throw new Exception("invalid Data");
        }

        // The bytes are copied one by one, so the caller's array is not kept.
        for (int i = 0; i < constDataSize; i++) {
          m_Data[i] = value[i];
        }
      }
    }
    
    public void Parse(string _sValue)
    {
      if (_sValue.Length != (constDataSize * 3 - 1)) {
        throw new Exception("invalid Data");
      }

      for (int i = 0; i < constDataSize; i++) {
        // Reads two hex digits at offsets 0, 3, and so on up to 15 of the 17-character text; the
        // separator characters in between are never checked.
        string s      = _sValue.Substring((i * 3), 2);
        m_Data[i]     = Convert.ToByte(s, 16);
      }
    }

    public override string ToString()
    {
      return $"{m_Data[0]:X2}:{m_Data[1]:X2}:{m_Data[2]:X2}:{m_Data[3]:X2}:{m_Data[4]:X2}:{m_Data[5]:X2}";
    }
  }
}
