/*
 * Gateway protocol kinds; undefined is zero, which is also the enum's default value.
 */
namespace GwBaseDefines
{
  public enum GatewayProtocolType
  {
    undefined  = 0,
    
    ASCII      = 1,
    
    String     = 2,

    KNXnet_IP_Tunneling_Client = 3,

    KNXnet_IP_Tunneling_Server = 4
  }
} 
