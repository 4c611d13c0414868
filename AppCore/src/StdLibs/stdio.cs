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
      // The buffer has a capacity of 256 characters; a longer result is cut to fit it.
      System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
      // The return value is the C runtime's count, passed through unchanged.
      int iRes = msvcrt.snprintf(sb, (UIntPtr)sb.Capacity, sFormat, lftValue);
      sOut = sb.ToString();
      return iRes;
      }
    }
  }
