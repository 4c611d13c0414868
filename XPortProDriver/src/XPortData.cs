/*
 * Holds what is known about one device, each value paired with a validity flag. Public setters
 * store a value and mark it valid, except that the three address setters mark empty input invalid.
 * The getters are private, so callers read through the AsString, AsValue and AsBoolean methods,
 * which return a fixed default when the flag is false. The public IsValid properties can set or
 * clear a flag without touching the value.
 */
using System;
using GwBaseDefines;
using Lantronix;

namespace XPortPro.Driver {
  public class XPortData {
    /// <summary>
    /// The marker searched for in the version text, and its replacement; used only by
    /// AsStringVersion.
    /// </summary>
    private const string constZALNOVIO_GATEWAY = ".ZALNOVIO Gateway";
    private const string constNORDWERK_GATEWAY = ".Nordwerk Gateway";

    /// <summary>
    /// Created once in the constructor and never replaced; the setters write into their Data.
    /// </summary>
    private MAC m_MAC;
    private IPv4Addr m_IPv4Addr;
    private IPv4Addr m_IPv4Gateway;
    private IPv4Addr m_IPv4Mask;
    private UInt16 m_wIPPort;
    private string m_sVersion;
    private Products m_Product;
    private string m_sHostName;

    /// <summary>
    /// All validity flags start false, so a new record reports every value as unknown.
    /// </summary>
    private bool m_IsValidMAC;
    private bool m_IsValidIPAddr;
    private bool m_IsValidIPGateway;
    private bool m_IsValidIPMask;
    private bool m_IsValidIPPort;
    private bool m_IsValidVersion;
    private bool m_IsValidProduct;
    private bool m_IsValidHostName;

    /// <summary>
    /// BootP and DHCP values, each with its own flag, start false and unknown.
    /// </summary>
    private bool m_fBootP;
    private bool m_fDHCP;
    private bool m_IsValidDHCP;
    private bool m_IsValidBootP; 

    /// <summary>
    /// No check is made on the array; the flag is set once m_MAC.Data accepts it.
    /// </summary>
    public byte[] MAC
    {
      private get { return this.m_MAC.Data; }
      set
      {
        this.m_MAC.Data = value;
        this.m_IsValidMAC = true;
      }
    }

    /// <summary>
    /// Only Copy reads this getter; outside code uses AsStringIPAddr.
    /// </summary>
    public string IPAddr
    {
      private get { return this.m_IPv4Addr.ToString(); }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          this.m_IPv4Addr.Data = "0.0.0.0";
          this.m_IsValidIPAddr = false;
        }
        else
        {
          this.m_IPv4Addr.Data = value;
          this.m_IsValidIPAddr = true;
        }
      }
    }

    public string IPMask
    {
      private get { return this.m_IPv4Mask.ToString(); }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          this.m_IPv4Mask.Data = "0.0.0.0";
          this.m_IsValidIPMask = false;
        }
        else
        {
          this.m_IPv4Mask.Data = value;
          this.m_IsValidIPMask = true;
        }
      }
    }

    public UInt16 IPPort
    {
      private get { return this.m_wIPPort; }
      set
      {
        this.m_wIPPort = value;
        this.m_IsValidIPPort = true;
      }
    }

    public string IPGateway
    {
      private get { return this.m_IPv4Gateway.ToString(); }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          // Unlike the address and mask, an empty gateway stores an empty string.
          this.m_IPv4Gateway.Data = string.Empty;
          this.m_IsValidIPGateway = false;
        }
        else
        {
          this.m_IPv4Gateway.Data = value;
          this.m_IsValidIPGateway = true;
        }
      }
    }

    public string Version
    {
      private get { return this.m_sVersion;  }
      set
      {
        this.m_sVersion = value;
        this.m_IsValidVersion = true;
      }
    }

    /// <summary>
    /// Stores the reference, so Copy shares this Products object rather than duplicating it.
    /// </summary>
    public Products Product {
      private get { return this.m_Product; }
      set
      {
        this.m_Product = value;
        this.m_IsValidProduct = true;
      }
    }

    public bool BootP
    {
      private get { return this.m_fBootP; }
      set
      {
        this.m_fBootP = value;
        this.m_IsValidBootP = true;
      }
    }
    public bool DHCP
    {
      private get { return this.m_fDHCP; }
      set
      {
        this.m_fDHCP = value;
        this.m_IsValidDHCP = true;
      }
    }

    public string HostName
    {
      private get { return this.m_sHostName; }
      set
      {
        this.m_sHostName = value;
        this.m_IsValidHostName = true;
      }
    }

    /// <summary>
    /// These setters change only the flag, so a value can be hidden or exposed again without being
    /// rewritten.
    /// </summary>
    public bool IsValidIPAddr { get { return this.m_IsValidIPAddr; } set { this.m_IsValidIPAddr = value; } }
    public bool IsValidIPMask { get { return this.m_IsValidIPMask; } set { this.m_IsValidIPMask = value; } }
    public bool IsValidIPGateway { get { return this.m_IsValidIPGateway; } set { this.m_IsValidIPGateway = value; } }
    public bool IsValidHostName { get { return this.m_IsValidHostName; } set { this.m_IsValidHostName = value; } }
    public bool IsValidMAC { get { return this.m_IsValidMAC; } set { this.m_IsValidMAC = value; } }
    public bool IsValidIPPort { get { return this.m_IsValidIPPort; } set { this.m_IsValidIPPort = value; } }

    public bool IsValidBootP { get { return this.m_IsValidBootP; } set { this.m_IsValidBootP = value; } }
    public bool IsValidDHCP { get { return this.m_IsValidDHCP; } set { this.m_IsValidDHCP = value; } }

    public bool IsValidVersion { get { return this.m_IsValidVersion; } set { this.m_IsValidVersion = value; } }
    public bool IsValidProduct { get { return this.m_IsValidProduct; } set { this.m_IsValidProduct = value; } }

    /// <summary>
    /// Products starts from its zero-byte constructor, so its Value is "??".
    /// </summary>
    public XPortData () {

      this.m_IPv4Addr = new IPv4Addr();
      this.m_IPv4Mask = new IPv4Addr();
      this.m_IPv4Gateway = new IPv4Addr();
      this.m_MAC = new MAC();
      this.m_wIPPort = 0;
      this.m_sVersion = string.Empty;
      this.m_Product = new Products();

      this.m_IsValidIPAddr = false;
      this.m_IsValidIPGateway = false;
      this.m_IsValidIPMask = false;
      this.m_IsValidMAC = false;
      this.m_IsValidIPPort = false;
      this.m_IsValidVersion = false;
      this.m_IsValidProduct = false;

      this.m_IsValidBootP = false;
      this.m_IsValidDHCP = false;

      this.m_IsValidHostName = false;
    }

    /// <summary>
    /// Only fields whose flag is true are copied, through the public setters; the others keep the
    /// new record's constructor defaults.
    /// </summary>
    public XPortData Copy () {
      XPortData copy = new XPortData();

      if (this.IsValidBootP)
        copy.BootP = this.BootP;
      if (this.IsValidDHCP)
        copy.DHCP = this.DHCP;

      if (this.IsValidHostName)
        copy.HostName = this.HostName;
      if (this.IsValidIPAddr)
        copy.IPAddr = this.IPAddr;
      if (this.IsValidIPMask)
        copy.IPMask = this.IPMask;
      if (this.IsValidIPPort)
        copy.IPPort = this.IPPort;
      if (this.IsValidMAC)
        copy.MAC = this.MAC;
      if (this.IsValidVersion)
        copy.Version = this.Version;
      if (this.IsValidIPGateway)
        copy.IPGateway = this.IPGateway;
      if (this.IsValidProduct)
        copy.Product = this.Product;
  
      return copy;
    }

    /// <summary>
    /// Empty when the MAC is unknown, otherwise the MAC object's own text form.
    /// </summary>
    public string AsStringMAC () {

      if (false == this.m_IsValidMAC)
        return string.Empty;
      return this.m_MAC.ToString();
    }

    /// <summary>
    /// Empty when the address is unknown. FindXPorts.IsInListe compares these strings, so two
    /// records without an address count as the same device.
    /// </summary>
    public string AsStringIPAddr () {

      if (false == this.m_IsValidIPAddr)
        return string.Empty;
      return this.m_IPv4Addr.ToString();
    }

    public string AsStringIPMask () {

      if (false == this.m_IsValidIPMask)
        return string.Empty;
      return this.m_IPv4Mask.ToString();
    }

    public string AsStringIPGateway () {

      if (false == this.m_IsValidIPGateway)
        return string.Empty;
      return this.m_IPv4Gateway.ToString();
    }

    /// <summary>
    /// Decimal text, e.g. port 10001 gives "10001"; empty when unknown.
    /// </summary>
    public string AsStringIPPort () {

      if (false == this.m_IsValidIPPort)
        return string.Empty;

      return string.Format("{0}", this.m_wIPPort);
    }

    /// <summary>
    /// Zero stands for an unknown port.
    /// </summary>
    public UInt16 AsValueIPPort () {

      if (false == this.m_IsValidIPPort)
        return 0;

      return this.m_wIPPort;
    }

    /// <summary>
    /// Replaces everything from the first ".ZALNOVIO Gateway" onward with ".Nordwerk Gateway".
    /// Example: "6.8.ZALNOVIO Gateway x" becomes "6.8.Nordwerk Gateway".
    /// </summary>
    public string AsStringVersion () {

      // An unknown version becomes empty, which contains no marker and is returned as is.
      string sRet = this.m_IsValidVersion ? this.m_sVersion : string.Empty;

      int nPos = sRet.IndexOf(constZALNOVIO_GATEWAY);
      if (-1 < nPos)
        sRet = sRet.Substring(0, nPos) + constNORDWERK_GATEWAY;
      return sRet;
    }

    /// <summary>
    /// The same "??" text that a default Products holds.
    /// </summary>
    public string AsStringProduct () {

      if (false == this.m_IsValidProduct)
        return "??";
      return this.m_Product.Value;
    }

    /// <summary>
    /// An unknown host name yields a fixed default name rather than empty.
    /// </summary>
    public string AsStringHostName () {
      if (false == this.m_IsValidHostName)
        return "KNXGate2";
      return this.m_sHostName;
    }

    /// <summary>
    /// An unknown flag reads as false, the same as a known false.
    /// </summary>
    public bool AsBooleanBootP () {
      if (false == this.m_IsValidBootP)
        return false;
      return this.m_fBootP;
    }

    public bool AsBooleanDHCP () {
      if (false == this.m_IsValidDHCP)
        return false;
      return this.m_fDHCP;
    }
  }
}
