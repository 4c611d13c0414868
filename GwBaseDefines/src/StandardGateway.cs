namespace GwBaseDefines
{
  public static class DefinesStandardGateway
  {
    public const ushort const_wMagic = 0x2830;

    public const int const_MaxAnzahlGrpAddr = 2000;

    /// <summary>
    /// Byte offsets into the gateway memory image. Each block starts where the previous ends:
    /// 22+26=48, 48+54=102, 102+1024=1126.
    /// </summary>
    public const int const_dwStartConfig = 22;
    public const int const_dwStartEMail  = 48;
    public const int const_dwStartXPort  = 102;
    public const int const_dwStartAddrTab = 1126;
    public const int const_dwSizeConfig  = 26;
    public const int const_dwSizeEMail   = 54;
    public const int const_dwSizeXPort   = 1024;
    /// <summary>
    /// Lies inside the config block, which spans 22 to 47.
    /// </summary>
    public const int const_dwAddrMagicWord = 30;
    /// <summary>
    /// Same offset as const_dwStartConfig.
    /// </summary>
    public const int const_dwAddrAddrTab   = 22;
  } // DefinesStandardGateway

  public enum GatewayEMailOperator
  {
    /// <summary>WERT = X</summary>
    Equal           = 0,
    NotEqual        = 1,
    Greater         = 2,
    Lower           = 3,
    GreaterOrEqual  = 4,
    LowerOrEqual    = 5,
    /// <summary>no comparison: the trigger is off</summary>
    Aus             = 6
  } // GatewayEMailOperator

  public enum GatewayEMailTrigger
  {
    NoTrigger_Event = 0,
    EMail1_Event    = 1,
    EMail2_Event    = 2,
    EMail3_Event    = 3,
    /// <summary>same as NoTrigger_Event: no e-mail is sent</summary>
    OFF             = NoTrigger_Event
  } // GatewayEMailTrigger

  public static class XPortEmailDefines
  {
    public const int TriggerRestart    = 0;  /* Restart nach unerwartetem Reset */
    public const int TriggerSpannung   = 1;  /* Spannungsausfall */
    public const int TriggerCommError  = 2;  /* Kommunikations Alarm */
    public const int Trigger3Reserved  = 3;
    public const int Trigger4Reserved  = 4;
    public const int Trigger5Reserved  = 5;
    public const int Trigger6Reserved  = 6;
    /// <summary>
    /// Exclusive upper bounds: internal triggers are 0..6. Konnex triggers are counted separately.
    /// </summary>
    public const int maxTriggerInternal  = 7;
    public const int maxTriggerKonnex    = 5;
  } // XPortEmailDefines

  public enum GwProtocolMode
  {
    /// <summary>
    /// Values are protocol bytes, not consecutive indices.
    /// </summary>
    ZALNOVIO     = 0xFF,
    Crestron = 0xA4,
    /// <summary>The ASCII protocol, checked as ZALNOVIO.</summary>
    GwProtocolAscii = ZALNOVIO,
    /// <summary>Not a byte: every frame fails the check.</summary>
    Unknown = -1
  } // GwProtocolMode
}
