using System;

namespace GwBaseDefines
{
    /// <summary>
    /// Error payload; the constructors default to NoError and an empty message, so an instance made
    /// without arguments reports no error.
    /// </summary>
    public class GwEventError : EventArgs
    {
        #region Fields
        public ErrorTyp Typ;

        public string Msg = string.Empty;
        #endregion
        #region Ctor
        /// <summary>
        /// Ctor
        /// </summary>
        public GwEventError(ErrorTyp _Typ, string _Msg)
        {
            Typ = _Typ;
            Msg = _Msg;
        }

        public GwEventError(ErrorTyp _Typ)
            : this(_Typ, string.Empty)
        {
        }

        /// <summary>
        /// A message alone is tagged NoError, so do not decide whether something failed from Typ
        /// when only text was given.
        /// </summary>
        public GwEventError(string _Msg)
            : this(ErrorTyp.NoError, _Msg)
        {
        }

        public GwEventError()
            : this(ErrorTyp.NoError, string.Empty)
        {
        }
        #endregion

        public override string ToString()
        {
            // For example "GwEventError: Type='Timeout' Msg=''".
            return (string.Format("GwEventError: Type='{0}' Msg='{1}'", Typ.ToString(), Msg));
        }

        /// <summary>
        /// Die Liste der Error-Typen.
        /// </summary>
        public enum ErrorTyp
        {
            /// <summary>unknown error</summary>
            UnknownError = -2,	
            /// <summary>not implemented </summary>
            NotImplemented = -1,
	        /// <summary>No Error has occurred.</summary>
            NoError = 0,			
	        /// <summary>Timeout.</summary>
            Timeout = 1,			
	        /// <summary>Communication is not open.</summary>
            NotOpen = 2,			
	        /// <summary>exception error</summary>
            Exeption = 3,	
            /// <summary>Not Firmware 9v5.</summary>
            NotFirmware9v5 = 4,
            /// <summary>Not Firmware 4v0.</summary>
            NotFirmeare4v0 = 5,
            /// <summary>Wrong Firmware Receice MSG.</summary>
            WrongFirmware = 6,
            /// <summary>The gateway answered NACK (or a corrupt frame) to a request that expects a reply frame.</summary>
            Nack = 7
        }
    }
}
