using System.Net;

namespace GwBaseDefines
{
  public class IPv4Addr
  {
    private IPAddress m_IPAddress;

    public IPv4Addr()
    {
      // Null-safe default, so Data and ToString never fail on a fresh instance.
      m_IPAddress      = IPAddress.Parse("0.0.0.0");
    }

    public string Data
    {
      get { 
        return m_IPAddress.ToString(); 
      }
      set { 
        try {
          m_IPAddress = IPAddress.Parse(value);
        } catch {
          m_IPAddress = IPAddress.Parse("0.0.0.0");
        }
      }
    }

    public override string ToString()
    {
      return m_IPAddress.ToString();
    }
  }
}
