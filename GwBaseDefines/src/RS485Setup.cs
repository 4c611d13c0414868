using RS485Defaults = KNXGate2Project.Define.RS485Defaults;
using System.IO.Ports;
using System.Xml.Serialization;

namespace GwBaseDefines
{
    /// <summary>
    /// RS485 settings without a port name; invalid values fall back to hard-coded defaults that
    /// match the RS232 ones but are written here as literals, so changing RS232Defaults does not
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
                    m_BaudRate = 9600;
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
                    m_DataBits = 8;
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
                    m_StopBits = StopBits.One;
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
                    m_Parity = Parity.None;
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
            BaudRate = 9600;
            DataBits = 8;
            StopBits = StopBits.One;
            Parity   = Parity.None;
            FullDuplex = false;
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
