/*
 * Reads typed values from the calling application's appSettings through one AppSettingsReader and
 * turns any failure, such as a missing key or an unconvertible value, into a default the caller
 * supplies. Each type has two overloads, and the shorter one passes a fixed default to the longer.
 * GetBool and GetGwProtocolMode do not use the reader directly but build on GetString and GetInt.
 */
using System;
using System.Text;
using System.Configuration;

using GwBaseDefines;

namespace AppCore
    {
    /// <summary>
	/// Referenz auf AppConfig des Aufrufenden
	/// </summary>
	public class AppConfigData
        {
        /// <summary>
        /// Created once in the constructor and shared by every read.
        /// </summary>
        private AppSettingsReader m_Reader;

	    /// <summary>
	    /// Konstruktor
	    /// </summary>
	    public AppConfigData()
            {
		    m_Reader = new AppSettingsReader();
            }

        /// <summary>
        /// Read String
        /// </summary>
        public string GetString(string _sKey, string _sDefault)
            {
            try
                {
                // AppSettingsReader throws when the key is absent or the value cannot be converted
                // to the requested type, and the bare catch below turns either case into the
                // default.
                return (string)m_Reader.GetValue(_sKey, typeof(System.String));
                }
            catch
                {
                return _sDefault;
                }
            }

        /// <summary>
        /// Read String
        /// </summary>
        public string GetString(string _sKey)
            {
            // A missing key therefore yields an empty string rather than null.
            return this.GetString(_sKey, string.Empty);
            }

        /// <summary>
		/// Read Int
		/// </summary>
        public int GetInt(string _sKey, int _nDefault)
            {
            try
                {
                return (int)m_Reader.GetValue(_sKey, typeof(System.Int32));
                }
            catch
                {
                return _nDefault;
                }
            }

        /// <summary>
		/// Read Int
		/// </summary>
        public int GetInt(string _sKey)
            {
            return GetInt(_sKey, 0);
            }

        /// <summary>
		/// Read Bool
		/// </summary>
        public bool GetBool(string _sKey, bool _fDefault)
            {
            bool ret = _fDefault;

            try
                {
                // The default is passed as text, so a missing key falls through to the same
                // comparison and gives back _fDefault.
                string sDefault = _fDefault ? "true" : "false";
                string sVal = this.GetString(_sKey, sDefault).ToLower();
			    // Only the text "true" in any letter case counts as true; a configured "1", "yes"
			    // or any other text gives false, not the default.
			    ret = (sVal == "true");
                }
            catch
                {
                ret = _fDefault;
                }

            return ret;
            }

        /// <summary>
		/// Read Bool
		/// </summary>
        public bool GetBool(string _sKey)
            {
            return GetBool(_sKey, false);
            }

        /// <summary>
        /// Read GwProtocolMode
        /// </summary>
        public GwBaseDefines.GwProtocolMode GetGwProtocolMode(string _sKey, GwBaseDefines.GwProtocolMode _Default)
            {
            try
                {
                int nDefault = (int)_Default;
                int nValue = this.GetInt(_sKey, nDefault);
                // The cast does not check that the number names a GwProtocolMode member, so a
                // configured 42 comes back as (GwProtocolMode)42; a missing or non-numeric value
                // yields _Default by way of GetInt.
                return (GwBaseDefines.GwProtocolMode)nValue;
                }
            catch
                {
                return _Default;
                }
            }

        /// <summary>
        /// Read GwProtocolMode
        /// </summary>
        public GwBaseDefines.GwProtocolMode GetGwProtocolMode(string _sKey)
            {
            return GetGwProtocolMode(_sKey, GwBaseDefines.GwProtocolMode.Unknown);
            }

        /// <summary>
        /// Read Double
        /// </summary>
        public double GetDouble(string _sKey, double _Default)
            {
            try
                {
                return (double)m_Reader.GetValue(_sKey, typeof(System.Double));
                }
            catch
                {
                return _Default;
                }
            }

        /// <summary>
        /// Read Double
        /// </summary>
        public double GetDouble(string _sKey)
            {
            return GetDouble(_sKey, 0.0d);
            }
        }
    }
