  /*
   * Writes leveled, timestamped text lines to a file that is overwritten each time it opens. Log
   * owns one StreamWriter, and Level decides which writeLine calls reach it. Changing Level to or
   * from Off closes or opens the file. Each leveled line is formatted by writeLogLine and written
   * through writeLine(String), which flushes after each line. LogData is an immutable entry with
   * display formats, and LogEvent carries level, message, class and function as EventArgs.
   */
  using System;

using System.IO;

namespace BelreRia
{
  public enum LogLevel
  {
    Off = 0,
    Error = 1,
    Warning = 2,
    Info = 3,
    Debug = 4
  };

  public class Log
  {
    private string m_sFilePath = String.Empty;
    /// <summary>
    /// Starts as Off, the enum default, so a new Log writes only its header lines until Level is
    /// raised.
    /// </summary>
    private LogLevel m_Level;
    /// <summary>
    /// Null while closed; every write method checks it and silently does nothing when it is null.
    /// </summary>
    private StreamWriter m_swLog;

    public string FilePath
    {
      get
      {
        return m_sFilePath;
      }
      set
      {
        m_sFilePath = value;
      }
    }

    public LogLevel Level
    {
      get
      {
        return m_Level;
      }
      set
      {
        // Switching to Off closes the file only when leaving another level; setting Off while
        // already Off changes nothing.
        if (value == LogLevel.Off)
        {
          if (m_Level != value)
          {
            Close();
          }
        }
        else
        {
          // Leaving Off opens the file, but Open returns at once when the constructor has already
          // opened it.
          if (m_Level == LogLevel.Off)
          {
            Open();
          }
        }
        m_Level = value;
      }
    }

    //------------------------------------------------
    public Log( string _sFilePath )
    {
      m_sFilePath = _sFilePath;
      if( String.IsNullOrEmpty( m_sFilePath))
      {
        // A null or empty path falls back to CompanyName under LocalApplicationData, with the file
        // named ProductName.log.
        m_sFilePath = BuildFilePath();
      }
      // Opens while Level is still Off, so the header is written even though leveled lines are
      // not.
      Open();
    }

    public Log() : this(String.Empty) 
    {
    }

    //------------------------------------------------
    private string BuildFilePath()
    {
      string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
      sFilePath += Path.DirectorySeparatorChar;
      sFilePath += System.Windows.Forms.Application.CompanyName;
      sFilePath += Path.DirectorySeparatorChar;
      sFilePath += System.Windows.Forms.Application.ProductName;
      sFilePath += ".log";
      return sFilePath;
    }

    /// <summary>
    /// Maps a level to one letter; '-' covers values outside the enum.
    /// </summary>
    private String getLevelText( LogLevel _Level )
    {
      switch( _Level )
      {
        case LogLevel.Off:
          return "o";
        case LogLevel.Error:
          return "e";
        case LogLevel.Warning:
          return "w";
        case LogLevel.Info:
          return "i";
        case LogLevel.Debug:
          return "d";
      }
      return "-";
    }

    private void writeLogLine( LogLevel _Level, string _sInfo )
    {
      DateTime DateTime = DateTime.Now;
      String sLine = DateTime.ToString("yyyy-MM-dd HH:mm:ss.ffff") + ": ";
      // Writes the message level and then the logger's current level, e.g. 'w/d: ' for a Warning
      // written while Level is Debug.
      sLine += getLevelText(_Level) + "/" + getLevelText(m_Level) + ": ";
      sLine += _sInfo;
      writeLine( sLine );
    }

    //------------------------------------------------
    public void Open()
    {
      if( m_swLog != null )
      {
        return;   // Already open.
      }
      try
      {
        // Passing false means overwrite, so each open, including a reopen after Close, discards
        // the earlier contents.
        m_swLog = new StreamWriter( m_sFilePath, false ); // overwrite
      }
      catch (System.Exception)
      {
        // A path that cannot be opened, such as one whose folder does not exist, turns logging off
        // instead of throwing.
        m_Level = LogLevel.Off; // WE PUT IT OFF NOW.
        m_swLog = null;
        return;
      }
      try
      {
        // We should now start the log....
        string sInfo = "Application.Path = '" + Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "'";
        // Header lines use LogLevel.Off and call writeLogLine directly, so they bypass
        // doCheckLevel.
        writeLogLine( LogLevel.Off, sInfo );
        sInfo = "Application.Name = '" + Path.GetFileName(System.Windows.Forms.Application.ExecutablePath) + "'";
        writeLogLine(LogLevel.Off, sInfo); 
      }
      catch( System.Exception )
      {
        m_Level = LogLevel.Off; // WE PUT IT OFF NOW.
        m_swLog = null;
      }
      return;
    }

    public void Close()
    {
      if( m_swLog == null )
      {
        return;
      }
      Flush();
      m_swLog.Close();
      // Clearing the writer lets a later Open or Level change reopen the file.
      m_swLog = null;
    }

    public void Flush()
    {
      if( m_swLog == null )
      {
        return;
      }
      m_swLog.Flush();
    }

    //------------------------------------------------
    public bool doCheckLevel( LogLevel _Level ) 
    {
      if (m_Level == LogLevel.Off)
      {
        return false; // THE CORE IS OFF
      }
      if( _Level == LogLevel.Off )
      {
        return false; // THE INPUT MESSAGE IS OFF
      }
      // Lower values are more severe: with m_Level Info (3), a Warning (2) passes and a Debug (4)
      // is dropped.
      return (_Level <= m_Level ); // INPUT MESSAGE SPECIFIES THE LEVELS INCLUDE THESE
    }

    public void writeLine( String _sInfo )
    {
      // This overload applies no level check and writes whenever the file is open.
      if( m_swLog == null )
      {
        return; // NOTHING TO WRITE TO
      }
      m_swLog.WriteLine( _sInfo );
      m_swLog.Flush();
    }

    public void writeLine( LogLevel _Level, String _sInfo )
    {
      if( doCheckLevel( _Level ) )
      {
        writeLogLine( _Level, _sInfo );
      }
    }

    public void writeLine( LogLevel _Level, String _sFunc, String _sInfo )
    {
      if (doCheckLevel(_Level))
      {
        writeLogLine( _Level, _sFunc + ": " + _sInfo );
      }
    }
  }

  //------------------------------------------------
  public class LogData
  {
    private DateTime m_DateTime;
    private LogLevel m_Level;
    private String m_Text;

    public DateTime Stamp { get { return m_DateTime; } }
    public String sStampHHMM { get { return m_DateTime.ToShortTimeString(); } }
    public String sStamp { get { return m_DateTime.ToString("dd.MM.yy HH:mm:ss.fff"); } }

    public LogLevel Level { get { return m_Level; } }
    public String sLevel { get { return m_Level.ToString(); } }
    /// <summary>
    /// Takes the first letter of the enum name, e.g. 'W' for Warning.
    /// </summary>
    public String sChrLevel { get { return sLevel.Substring(0, 1); } }

    public String Text { get { return m_Text; } }

    public LogData(DateTime _DateTime, LogLevel _Level, String _Text )
    {
      m_DateTime = _DateTime;
      m_Level = _Level;
      m_Text = _Text;
    }

    public LogData(LogLevel _Level, String _Text )
      : this( DateTime.Now, _Level, _Text )
    {
    }

    /// <summary>
    /// An entry built from text alone is stamped with the current time and ranked Debug.
    /// </summary>
    public LogData( String _Text ) 
      : this( DateTime.Now, LogLevel.Debug, _Text )
    {
    }
  }

  //------------------------------------------------
  public class LogEvent : EventArgs
  {
    public String Class = String.Empty;
    public String Function = String.Empty;
    public String Message = String.Empty;
    /// <summary>
    /// Stays Warning unless a constructor sets a level; Class and Function stay empty unless the
    /// four-argument constructor is used.
    /// </summary>
    public LogLevel Level = LogLevel.Warning;

    public LogEvent( String _Message )
    {
      Message = _Message;
    }
    
    public LogEvent( LogLevel _Level, String _Message )
    {
      Level = _Level;
      Message = _Message;
    }

    public LogEvent( LogLevel _Level, String _Message, String _Class, String _Function )
    {
      Level = _Level;
      Message = _Message;
      Class = _Class;
      Function = _Function;
    }
  }
}
