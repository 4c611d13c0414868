using RS485Defaults = KNXGate2Project.Define.RS485Defaults;
using System.IO.Ports;
using System.Xml.Serialization;

namespace GwBaseDefines
{
    /// <summary>
    /// RS485 settings without a port name; invalid values fall back to the RS485Defaults defaults,
    /// which match the RS232 ones but are kept apart, so changing RS232Defaults does not
    /// change them.
    /// </summary>
    public class RS485Setup : SerialSetupBasis
    {
        /*=======================================================*/
        /*=============== Properties ============================*/
        /*=======================================================*/
        #region Property BaudRate
        /// <summary>
        /// Property for BaudRate
        /// Validate on setting.
        /// </summary>
        public int BaudRate
        {
            get { return m_BaudRate; }
            set
            {
                // Validation uses RS485Defaults, so the accepted ranges come from that class, not
                // from RS232Defaults.
                if (RS485Defaults.IsBaudRate(value))
                    m_BaudRate = value;
                else
                    m_BaudRate = RS485Defaults.constDefaultBaudRate;
            }
        }
        #endregion

        #region Property DataBits
        /// <summary>
        /// Property for DataBits
        /// Validate on setting.
        /// </summary>
        public int DataBits
        {
            get { return m_DataBits; }
            set
            {
                if (RS485Defaults.IsDataBits(value))
                    m_DataBits = value;
                else
                    m_DataBits = RS485Defaults.constDefaultDataBits;
            }
        }
        #endregion

        #region Property StopBits
        /// <summary>
        /// Property for StopBits
        /// Validate on setting.
        /// </summary>
        public StopBits StopBits
        {
            get { return m_StopBits; }
            set
            {
                if (RS485Defaults.IsStopBits(value))
                    m_StopBits = value;
                else
                    m_StopBits = RS485Defaults.constDefaultStopBits;
            }
        }
        #endregion

        #region Property Parity
        /// <summary>
        /// Property for Parity
        /// Validate on setting.
        /// </summary>
        public Parity Parity
        {
            get { return m_Parity; }
            set
            {
                if (RS485Defaults.IsParity(value))
                    m_Parity = value;
                else
                    m_Parity = RS485Defaults.constDefaultParity;
            }
        }
        #endregion

        #region Property FullDuplex
        /// <summary>
        /// Property for FullDuplex
        /// </summary>
        public bool FullDuplex
        {
            get { return m_FullDuplex; }
            set { m_FullDuplex = value; }
        }
        #endregion
        /*=======================================================*/
        /*=============== Ctor ==================================*/
        /*=======================================================*/
        #region Ctor
        /// <summary>
        /// Constructor.
        /// </summary>
        public RS485Setup():base()
        {
            // The explicit base() call changes nothing; SetDefault then overwrites the zeroed base
            // fields.
            SetDefault();
        }
        #endregion

        #region SetDefault()
        /// <summary>
        /// Setzt Default Wert
        /// </summary>
        public void SetDefault()
        {
            // These go through the setters, so if RS485Defaults did not list a value the setter
            // would still store the same fallback.
            BaudRate = RS485Defaults.constDefaultBaudRate;
            DataBits = RS485Defaults.constDefaultDataBits;
            StopBits = RS485Defaults.constDefaultStopBits;
            Parity   = RS485Defaults.constDefaultParity;
            FullDuplex = RS485Defaults.constDefaultFullDuplex;
        }
        #endregion

        #region Set/Get
        /// <summary>
        /// Es wird eine Kopie geliefert.
        /// </summary>
        /// <returns></returns>
        public RS485Setup Get()
        {
            // Fields set in the initializer replace the defaults that the constructor wrote first.
            return (new RS485Setup()
            {
                BaudRate = this.BaudRate,
                DataBits = this.DataBits,
                StopBits = this.StopBits,
                Parity = this.Parity,
                FullDuplex = this.FullDuplex
            });
        }

        /// <summary>
        /// Es werden die Werte kopiert.
        /// </summary>
        /// <param name="value"></param>
        public void Set(RS485Setup  value)
        {
            BaudRate   = value.BaudRate;
            DataBits   = value.DataBits;
            StopBits   = value.StopBits;
            Parity     = value.Parity;
            FullDuplex = value.FullDuplex;
        }
        #endregion
    }
}
