/*
 * Open states, implicitly numbered from zero, so Closed is the default value.
 */
namespace GwBaseDefines
{
  public enum GwOpenState
  {
    Closed,
    InProgress,
    Open,
    Error
  }
}
