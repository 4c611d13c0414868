/*
 * Keeps string values in a two-level tree of major sections and minor keys, held in a
 * ProfileDaten, and loads and saves it as an XML file under the local application data folder. The
 * constructor builds the file path from company, product and exe names, then reads the file if it
 * exists. Setters mark the data dirty. In write-direct mode they rewrite the whole file at once;
 * otherwise Flush or Dispose writes it. Int, bool and double accessors convert through the string
 * accessors.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Diagnostics;


namespace AppCore
{
  public class ProfileInfo:IDisposable
  {
    #region Members
    private string m_sCompanyName;       // Name der Firma
    private string m_sProductName;       // Name des Produktes
    private string m_sAppExeName;        // Name der Exe-Datei 
    
    private string m_RootFolder;         // Root-Folder für die Profile
    private string m_ProfilePath;        // Dateiname für das Profil

    private ProfileDaten m_ProfileDaten; // Profile

    private bool m_IsDirty;              // --> ProfileDaten müssen in Datei gelandet werden
    private bool m_IsWriteDirect;        // Wenn true --> Immer Datei schreiben, wenn sich was am Profile ändert
    private bool m_IsDisposed;           // Objekt ist bereits vom Heap gefegt
    #endregion

    public string FilePath
    {
      get { return(m_ProfilePath); }
      set { m_ProfilePath=value; }
    }

    #region Construction and Destruction
    /// <summary>
    /// The parameterless constructor uses write-direct mode.
    /// </summary>
    public ProfileInfo() : this("","","",true)
    {}

    public ProfileInfo(bool _IsWriteDirect) : this("","","",_IsWriteDirect)
    {}

    public ProfileInfo(string _sCompanyName,
                       string _sProductName,
                       string _sAppExeName,
                       bool  _IsWriteDirect)
    {
      m_IsWriteDirect=_IsWriteDirect;
      m_IsDirty=false;
      m_IsDisposed=false;
      m_ProfileDaten=new ProfileDaten();

      m_sCompanyName=_sCompanyName;
      // Null or empty names are replaced by fixed defaults, so the path always has all three
      // parts.
      if (string.IsNullOrEmpty(m_sCompanyName)) m_sCompanyName="Example Engineering";

      m_sProductName=_sProductName;
      if (string.IsNullOrEmpty(m_sProductName)) m_sProductName="AppCore";

      m_sAppExeName=_sAppExeName;
      if (string.IsNullOrEmpty(m_sAppExeName)) m_sAppExeName="AppCore.exe";
      
      m_RootFolder=Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

      // The path must be set before Read, because Read checks that file.
      GetProfilePath();
      Read();
    }

    public override string ToString()
    {
      return(String.Format("[ProfileInfo] File:'{0}'",m_ProfilePath));
    }

    ~ProfileInfo()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);      // GC braucht Objekt nicht mehr zu finalisieren
    }

    private void Dispose(bool _IsDisposing)
    {
      if (m_IsDisposed)
      {
        return;
      }

      if (_IsDisposing)
      {
        Flush();
      }
    }
    #endregion

    #region File-Handling
    /// <summary>
    /// Example: names "Co", "Prod" and "Tool.exe" give &lt;LocalAppData&gt;\Co\Prod\Tool.exe.xml.
    /// </summary>
    private void GetProfilePath()
    {
      m_ProfilePath=m_RootFolder+Path.DirectorySeparatorChar;
      m_ProfilePath=m_ProfilePath+m_sCompanyName+Path.DirectorySeparatorChar;
      m_ProfilePath=m_ProfilePath+m_sProductName+Path.DirectorySeparatorChar;
      m_ProfilePath=m_ProfilePath+m_sAppExeName+".xml";
    }

    /// <summary>
    /// Returns false for an empty path or a missing file. The exception thrown here is caught in
    /// the same method.
    /// </summary>
    private bool CheckProfileFile()
    {
      bool Result=false;
      try
      {
        if (string.IsNullOrEmpty(m_ProfilePath))
        {
          throw new Exception("No profile file name is defined!");
        }
        Result=File.Exists(m_ProfilePath);
      }
      catch (Exception)
      {
        Result=false;
      }
      return(Result);
    }

    /// <summary>
    /// Creates the directory chain and an empty file. Any underlying error is replaced by a generic
    /// exception message.
    /// </summary>
    private void CreateProfileFile()
    {
      if (!File.Exists(m_ProfilePath))
      {
        //************************************************************************
        // Directory anlegen
        try
        {
          string DirName=Path.GetDirectoryName(m_ProfilePath);
          Directory.CreateDirectory(DirName);
        }
        catch
        {
          throw new Exception("Cannot create directory!");
        }
        
        //************************************************************************
        // Datei anlegen 
        try
        {
          using (StreamWriter TextOut=new StreamWriter(m_ProfilePath))
          {
            TextOut.Flush();
            TextOut.Close();
          }
        }
        catch
        {
          throw new Exception("Cannot create profile file!");
        }
      }
    }

    /// <summary>
    /// If the file is missing, the empty ProfileDaten from the constructor stays. A parse error is
    /// only traced, so the earlier data and dirty flag stay as they were.
    /// </summary>
    private void Read()
    {
      XmlSerializer ser=null;
      XmlTextReader xmlReader=null;

      
      if (!CheckProfileFile()) return;

      try
      {
        ser=new XmlSerializer(typeof(ProfileDaten));
        xmlReader=new XmlTextReader(m_ProfilePath);
        // With no resolver, external DTDs or entities in the file are not fetched.
        xmlReader.XmlResolver=null;

        m_ProfileDaten=(ProfileDaten) ser.Deserialize(xmlReader);
        xmlReader.Close();
        m_IsDirty=false;
      }
      catch (Exception e)
      {
        Trace.WriteLine(e.Message);
      }
      finally
      {
        if (xmlReader!=null) xmlReader.Close();
        ser=null;
        xmlReader=null;
      }
    }

    /// <summary>
    /// A failure is traced and rethrown as a generic exception. m_IsDirty is then still true, so a
    /// later Flush tries again.
    /// </summary>
    private void Write()
    {
      if (!CheckProfileFile())
      {
        CreateProfileFile();
      }

      XmlSerializer ser=null;
      XmlTextWriter xmlWriter=null;

      try
      {
        // Opening the writer on the path overwrites the whole file. The full tree is serialized
        // each time.
        xmlWriter=new XmlTextWriter(m_ProfilePath,Encoding.UTF8);
        xmlWriter.Formatting=Formatting.Indented;
        ser=new XmlSerializer(typeof(ProfileDaten));
        ser.Serialize(xmlWriter,m_ProfileDaten);
        xmlWriter.Flush();
        xmlWriter.Close();
        m_IsDirty=false;
      }
      catch (Exception e)
      {
        Trace.WriteLine(e.Message);
        throw new Exception("Cannot write profile file!");
      }
      finally
      {
        if (xmlWriter!=null) xmlWriter.Close();
        ser=null;
        xmlWriter=null;
      }
    }

    public void Flush()
    {
      if (!m_IsDirty) return;     // ==> Nix zu tun

      Write();
    }
    #endregion

    #region String
    /// <summary>
    /// The first major with an equal name (ordinal, case-sensitive) decides the result. If that
    /// major lacks the minor, the default is returned without looking at later majors of the same
    /// name.
    /// </summary>
    public string GetString(string _sMajor,string _sMinor,string _sDefault)
    {
      foreach(ProfileMajor m in m_ProfileDaten.Major)
      {
        if (m.Name==_sMajor)
        {
          foreach(ProfileMinor mi in m.Minor)
          {
            if (mi.Name==_sMinor)
            {
              return(mi.Value);
            }
          }
          return(_sDefault);
        } 
      }
      return(_sDefault);
    }

    /// <summary>
    /// Returns true when a new minor (and, if needed, a new major) was added, and false when an
    /// existing value was replaced. Both paths set dirty.
    /// </summary>
    public bool SetString(string _sMajor,string _sMinor,string _sValue)
    {
      ProfileMajor Major=null;
      ProfileMinor Minor=null;

      try
      {
        foreach(ProfileMajor m in m_ProfileDaten.Major)
        {
          if (m.Name==_sMajor)
          {
            foreach(ProfileMinor mi in m.Minor)
            {
              if (mi.Name==_sMinor)
              {
                mi.Value=_sValue;
                m_IsDirty=true;
                return(false);
              }
            }
            Minor=new ProfileMinor();
            Minor.Name=_sMinor;
            Minor.Value=_sValue;
            m.Minor.Add(Minor);
            m_IsDirty=true;
            return(true);
          }
        }
        // ==> Minor mit Major suchen erfolglos
        Minor=new ProfileMinor();
        Minor.Name=_sMinor;
        Minor.Value=_sValue;
        Major=new ProfileMajor();
        Major.Name=_sMajor;
        Major.Minor.Add(Minor);
        m_ProfileDaten.Major.Add(Major);
        m_IsDirty=true;
        return(true);
      }
      finally
      {
        // This runs after every return. In write-direct mode, an exception from Write leaves this
        // method in place of the return value.
        if (m_IsDirty)
        {
          if (m_IsWriteDirect)
          {
            Write();
          }
        }
      }
    }
    #endregion

    #region Integer
    /// <summary>
    /// A stored value that Convert cannot parse, such as "abc", gives the default. A missing key
    /// gives the default's own string form, which parses back to it.
    /// </summary>
    public int GetInt(string _sMajor,string _sMinor,int _nDefault)
    {
      int Result=_nDefault;
      
      try
      {
        string DefaultValue=String.Format("{0}",_nDefault);
        string Value=GetString(_sMajor,_sMinor,DefaultValue);
        Result=Convert.ToInt32(Value);
      }
      catch
      {
        Result=_nDefault;
      }

      return(Result);
    }

    public bool SetInt(string _sMajor,string _sMinor,int _nValue)
    {
      string sValue=String.Format("{0}",_nValue);
      return(SetString(_sMajor,_sMinor,sValue));
    }
    #endregion

    #region Boolean
    public bool GetBool(string _sMajor, string _sMinor, bool _fDefault)
    {
      bool Result=_fDefault;

      try
      {
        // Booleans are stored as "0" or "1". On reading, any non-zero integer is true; for
        // example, a stored "5" reads as true.
        int DefaultValue=Convert.ToInt32(_fDefault);
        int Value=GetInt(_sMajor,_sMinor,DefaultValue);
        Result=Convert.ToBoolean(Value);
      }
      catch
      {
        Result=_fDefault;
      }
      return(Result);
    }

    public bool SetBool(string _sMajor,string _sMinor,bool _fValue)
    {
      int nValue=Convert.ToInt32(_fValue);
      return(SetInt(_sMajor,_sMinor,nValue));
    }
    #endregion

    #region Double
    public double GetDouble(string _sMajor,string _sMinor,double _lftDefault)
    {
      double Result=_lftDefault;

      try
      {
        // Formatting here and parsing below both use the current culture. A value saved under one
        // decimal separator may therefore read back differently, or as the default, under another.
        string DefaultValue=String.Format("{0}",_lftDefault);
        string Value=GetString(_sMajor,_sMinor,DefaultValue);
        Result=Convert.ToDouble(Value);
      }
      catch
      {
        Result=_lftDefault;
      }
      return(Result);
    }

    public bool SetDouble(string _sMajor,string _sMinor,double _lftValue)
    {
      string sValue=String.Format("{0}",_lftValue);
      return(SetString(_sMajor,_sMinor,sValue));
    }
    #endregion
  }

}
