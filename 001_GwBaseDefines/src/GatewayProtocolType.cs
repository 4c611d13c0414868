namespace GwBaseDefines
{
  /// <summary>
  /// undefined is 0, so it is the default value of an unset field.
  /// </summary>
  public enum GatewayProtocolType
  {
    undefined  = 0,
    
    ASCII      = 1,
    
    String     = 2
  }
} 
