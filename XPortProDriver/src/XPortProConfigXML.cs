/*
 * Builds or parses an XML configuration record and reads typed device settings from it. The record
 * is a root element holding config groups; each group holds config items, and each item holds a
 * value child whose text is the setting. Create() builds a fresh record containing only a device
 * group, while Create(string) and ReadFromFile load existing XML. Each of the three refreshes the
 * cached group list that every getter searches, so one of them must run before any Get method.
 * Every getter goes through GetValue, which finds the group, then the item, then the value text,
 * and throws if any step finds nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

namespace XPortPro.Driver
{
  public class XPortProConfigXML
  {
    /// <summary>
    /// Used only by Create() to write the XML declaration at the top of a newly built record.
    /// </summary>
    public const string constXMLVersion = "1.0";
    public const string constXMLEncoding = "utf-8";
    public const string constXMLStandalone = "yes";

    /// <summary>
    /// Compared as this exact literal against the decoded text of the IP address and gateway
    /// values (written &lt;None&gt; in the XML). A match is returned as an empty string.
    /// </summary>
    public const string constValueNONE = "<None>";

    /// <summary>
    /// Element and attribute names used for lookups; all matching against them is exact and
    /// case-sensitive.
    /// </summary>
    public const string constConfigRecord = "configrecord";
    public const string constConfigGroup = "configgroup";
    public const string constConfigItem = "configitem";
    public const string constInstance = "instance";
    public const string constInterface = "interface";
    public const string constValue = "value";
    public const string constName = "name";
    public const string constEnable = "enable";
    public const string constDisable = "disable";

    public const string constDevice = "device";
    /// <summary>
    /// Names that contain spaces are used as values of the name attribute, never as element names.
    /// </summary>
    public const string constShortName = "short name";
    public const string constLongName = "long name";

    public const string constSerialNumber = "serial number";
    public const string constFirmwareVersion = "firmware version";

    public const string constTunnelAccept = "tunnel accept";
    public const string constLocalPort = "local port";

    public const string constEth0 = "eth0";
    public const string constHostName = "hostname";
    public const string constBootP = "bootp";
    public const string constDHCP = "dhcp";
    public const string constIpAddress = "ip address";
    public const string constDefaultGateway = "default gateway";

    private XmlDocument m_XmlDocument;
    private XmlDeclaration m_XmlDeclaration;
    private XmlNode m_Root;
    /// <summary>
    /// Cached list of root-level configgroup elements that both FindConfigGroup overloads walk;
    /// Clear sets it to null.
    /// </summary>
    private XmlNodeList m_xnlConfigGroups;

    public XPortProConfigXML()
    {
      Clear();
    }

    /// <summary>
    /// Always adds an attribute called "name", whatever kind of node is passed in.
    /// </summary>
    private void AddAttribute(XmlNode _xmlNode, string _Name)
    {
      XmlAttribute xmlAttribute = m_XmlDocument.CreateAttribute(constName);
      xmlAttribute.InnerText = _Name;
      _xmlNode.Attributes.Append(xmlAttribute);
    }

    /// <summary>
    /// Appends the new group to m_Root, so it may only be called after Create() has built the root.
    /// </summary>
    private XmlNode CreateConfigGroup(string _Name)
    {
      XmlNode xmlNode = m_XmlDocument.CreateElement(constConfigGroup);
      AddAttribute(xmlNode, _Name);
      m_Root.AppendChild(xmlNode);
      return xmlNode;
    }

    /// <summary>
    /// Builds an item of the form configitem name="long name" with a value child holding _Value;
    /// the name attribute is always the long-name constant.
    /// </summary>
    private void AddItem(XmlNode _xnParent, string _Name, string _Value)
    {
      XmlNode xmlNode = m_XmlDocument.CreateElement(constConfigItem);
      AddAttribute(xmlNode, constLongName);
      XmlNode xmlValue = m_XmlDocument.CreateElement(constValue);
      xmlValue.InnerText = _Value;
      xmlNode.AppendChild(xmlValue);
      _xnParent.AppendChild(xmlNode);
    }

    private void BuildDevice()
    {
      XmlNode configGroup = CreateConfigGroup(constDevice);
      // The long name is a fixed text followed by the current local date formatted as
      // year.month.day.
      AddItem(configGroup, constLongName, "ZALNOVIO KNX-Gateway " + DateTime.Now.ToString("yyyy.MM.dd"));
    }

    /// <summary>
    /// Returns true only if some attribute matches both the name and the value exactly.
    /// </summary>
    private Boolean HasAttribute(XmlNode _xn, string _sName, string _sValue)
    {
      foreach (XmlAttribute attribute in _xn.Attributes)
      {
        if (attribute.Name == _sName && attribute.Value == _sValue)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// A group matches only if it has both the requested name attribute and the requested instance
    /// attribute.
    /// </summary>
    private XmlNode FindConfigGroup(string sConfigGroup, string sInstance)
    {
      foreach (XmlNode xn in m_xnlConfigGroups)
      {
        if (HasAttribute(xn, constName, sConfigGroup) && HasAttribute(xn, constInstance, sInstance))
        {
          return xn;
        }
      }
      return null;
    }

    /// <summary>
    /// Ignores the instance attribute and returns the first group in document order with this name,
    /// so when several instances share a name, the earliest one wins.
    /// </summary>
    private XmlNode FindConfigGroup(string sConfigGroup)
    {
      foreach (XmlNode xn in m_xnlConfigGroups)
      {
        foreach (XmlAttribute attribute in xn.Attributes)
        {
          if (attribute.Name == constName && attribute.Value == sConfigGroup)
          {
            return xn;
          }
        }
      }
      return null;
    }

    private XmlNode FindConfigItem(XmlNode _xnGroup, string _sConfigItem)
    {
      // The relative path selects only direct configitem children of the group, not deeper
      // descendants.
      XmlNodeList xnl = _xnGroup.SelectNodes(constConfigItem);
      foreach (XmlNode xn in xnl)
      {
        foreach (XmlAttribute attribute in xn.Attributes)
        {
          if (attribute.Name == constName && attribute.Value == _sConfigItem)
          {
            return xn;
          }
        }
      }
      return null;
    }

    private string GetValue(string sConfigGroup, string sConfigItem)
    {
      XmlNode configGroup = FindConfigGroup(sConfigGroup);
      if (configGroup == null)
      {
        throw new Exception("config group not found '" + sConfigGroup + ":" + sConfigItem + "'");
      }

      XmlNode configItem = FindConfigItem(configGroup, sConfigItem);
      if (configItem == null)
      {
        throw new Exception("config item not found '" + sConfigGroup + ":" + sConfigItem + "'");
      }

      // Only the first value child is read; its InnerText joins all the text beneath it.
      XmlNode configValue = configItem.SelectSingleNode(constValue);
      if (configValue == null)
      {
        throw new Exception("config item '" + sConfigGroup + ":" + sConfigItem + "' has no a value node");
      }
      return configValue.InnerText;
    }

    private string GetValue(string sConfigGroup, string sInstance, string sConfigItem)
    {
      XmlNode configGroup = FindConfigGroup(sConfigGroup, sInstance);
      if (configGroup == null)
      {
        throw new Exception("config group not found '" + sConfigGroup + ":" + sConfigItem + "'");
      }

      XmlNode configItem = FindConfigItem(configGroup, sConfigItem);
      if (configItem == null)
      {
        throw new Exception("config item not found '" + sConfigGroup + ":" + sConfigItem + "'");
      }

      XmlNode configValue = configItem.SelectSingleNode(constValue);
      if (configValue == null)
      {
        throw new Exception("config item '" + sConfigGroup + ":" + sConfigItem + "' has no a value node");
      }

      return configValue.InnerText;
    }

    public void Clear()
    {
      m_XmlDocument = new XmlDocument();
      // A null resolver keeps the document from fetching DTDs or external entities that the XML
      // refers to.
      m_XmlDocument.XmlResolver = null;
      m_xnlConfigGroups = null;
    }

    public void Create()
    {
      Clear();

      m_XmlDeclaration = m_XmlDocument.CreateXmlDeclaration(constXMLVersion, constXMLEncoding, constXMLStandalone);
      m_XmlDocument.AppendChild(m_XmlDeclaration);
      m_Root = m_XmlDocument.CreateElement(constConfigRecord);
      m_XmlDocument.AppendChild(m_Root);
      BuildDevice();
      m_xnlConfigGroups = m_XmlDocument.SelectNodes(constConfigRecord + "/" + constConfigGroup);
    }

    public void Create(string _sData)
    {
      Clear();
      // The string is turned into ASCII bytes before parsing, so any non-ASCII character reaches
      // the parser as '?'.
      MemoryStream ms = new MemoryStream(System.Text.Encoding.ASCII.GetBytes(_sData));
      XmlTextReader reader = new XmlTextReader(ms);
      reader.XmlResolver = null;
      m_XmlDocument.Load(reader);
      m_xnlConfigGroups = m_XmlDocument.SelectNodes(constConfigRecord + "/" + constConfigGroup);
    }

    public string GetFirmwareVersion()
    {
      return GetValue(constDevice, constFirmwareVersion);
    }

    public string GetSerialNumber()
    {
      return GetValue(constDevice, constSerialNumber);
    }

    public string GetIPAddress()
    {
      String sIPAddress = GetValue(constInterface, constEth0, constIpAddress);
      // The device writes the literal <None> when no address is set; callers receive an empty
      // string for that case.
      if (sIPAddress == constValueNONE)
      {
        sIPAddress = String.Empty;
      }
      return sIPAddress;
    }

    public string GetGateway()
    {
      String sGateway = GetValue(constInterface, constEth0, constDefaultGateway);
      if (sGateway == constValueNONE)
      {
        sGateway = String.Empty;
      }
      return sGateway;
    }

    public ushort GetLocalPort()
    {
      // Reads instance "1" of the tunnel accept group; for example, "10001" gives 10001. Text that
      // is not a number throws FormatException, and "70000" throws OverflowException.
      return Convert.ToUInt16(GetValue(constTunnelAccept, "1", constLocalPort));
    }

    public bool GetBootP()
    {
      // Only the exact text "enable" gives true; "disable", "Enable" or any other text gives
      // false.
      return (GetValue(constInterface, constEth0, constBootP) == constEnable);
    }

    public bool GetDHCP()
    {
      return (GetValue(constInterface, constEth0, constDHCP) == constEnable);
    }

    public string GetHostName()
    {
      return GetValue(constInterface, constEth0, constHostName);
    }

    //
    // disk operations
    //
    public void SaveToFile(string _FilePath)
    {
      m_XmlDocument.Save(_FilePath);
    }

    public void ReadFromFile(string _FilePath)
    {
      // Loads into the existing document object, replacing its content and keeping its null
      // resolver, then rebuilds the group cache.
      m_XmlDocument.Load(_FilePath);
      m_xnlConfigGroups = m_XmlDocument.SelectNodes(constConfigRecord + "/" + constConfigGroup);
    }
  }
}
