using System;
using System.Runtime.InteropServices;
using System.Text;

namespace AppCore.StdLibs
  {
  /// <summary>
  /// The C runtime (Mono maps msvcrt to libc, and App.config maps _snprintf to libc's snprintf).
  /// </summary>
  internal static class msvcrt
    {
    /// <summary>
    /// Writes at most _Count characters into _Buffer.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "_snprintf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int snprintf(StringBuilder _Buffer, UIntPtr _Count, string _Format, double _Value);
    }
  }
