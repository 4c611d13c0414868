/*
 * Each value equals its baud rate, so a cast to int yields the number.
 */
namespace GwBaseDefines
{
  public enum Baudrates
  {
    Bd1K2   = 1200,

    Bd2K4   = 2400,

    Bd4K8   = 4800,

    Bd9K6   = 9600,

    Bd19K2  = 19200,

    Bd38K4  = 38400,

    Bd57K6  = 57600,

    Bd115K2 = 115200
  }
}
