using System;
using System.Text;

namespace AppCore.StdLibs
  {
  /// <summary>
  /// Formats one double through the C runtime's sprintf so printf-style format strings can be used.
  /// </summary>
  public static class stdio
    {
    /// <summary>
    /// Schreibt das formatierte Ergebnis in einen String
    /// </summary>
    /// <param name="sOut">Der Zeiger zum Speicher</param>
    /// <param name="sFormat">Format-String</param>
    /// <param name="lftValue">Der formatierte Wert</param>
    /// <returns>Anzahl der geschriebenen Zeichen</returns>
    public static int sprintf(ref string sOut, string sFormat, double lftValue)
      {
      // The buffer starts with a capacity of 256 characters; the format string must keep the
      // result within that size.
      System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
      // The return value is the C runtime's count of written characters, passed through unchanged.
      int iRes = msvcrt.sprintf(sb, sFormat, lftValue);
      sOut = sb.ToString();
      return iRes;
      }
    }
  }
