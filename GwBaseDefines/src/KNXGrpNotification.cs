/*
 * Three notification choices for a KNX group, numbered zero to two.
 */
namespace GwBaseDefines
{
  public enum KNXGrpNotification
  {
    dreistufig = 0,

    zweistufig = 1,

    userdefined = 2
  }    
}
