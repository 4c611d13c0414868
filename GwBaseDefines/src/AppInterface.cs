/*
 * Selectable connection interfaces, two serial standards and Ethernet, numbered 0 to 2.
 */
namespace GwBaseDefines
{
  public enum AppInterface
  {
    RS232    = 0,
    RS485    = 1,
    Ethernet = 2
  }
}
