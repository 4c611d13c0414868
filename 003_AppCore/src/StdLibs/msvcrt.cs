using System.Runtime.InteropServices;
using System.Text;

namespace AppCore.StdLibs
  {
  /// <summary>
  /// The C runtime (Mono maps msvcrt to libc).
  /// </summary>
  internal static class msvcrt
    {
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int sprintf(StringBuilder _Buffer, string _Format, double _Value);
    }
  }
