/*
 * Turns the gateway's diagnostic text stream into a coloured, timestamped log in a RichProtokoll.
 * Execute splits incoming text into lines and passes each finished line to Ausgabe, a state
 * machine driven by m_Phase. A KNX receive header begins a sequence expecting Source, Destination,
 * Value and Datalength lines and then an end line, after which one decoded telegram line is
 * written. A transmit header followed by a line containing <STX> is written as a host message. Any
 * line outside these sequences, or one that breaks a sequence, is written as plain text.
 */
using System;
using System.Drawing;
using System.Linq;

namespace GwBaseDefines
{
    public class FilterDiagnose
    {
        /// <summary>
        /// The markers are matched with Contains, so each may appear anywhere in a line.
        /// </summary>
        private const string constRxKNX = "--- RECEIVE KNX ---";
        private const string constTxStr = "--TRANSMIT STRING--";
        private const string constEndLine = "-------------------";
        private const string constSource = "Source";
        private const string constDestination = "Destination";
        private const string constValue = "Value";
        private const string constDatalength = "Datalength";
        private const string constSTX = "<STX>";

        /// <summary>
        /// Width of the label that GetSource, GetDestination, GetValue and GetDatalength skip; the
        /// text after it is the field value.
        /// </summary>
        private const int constLeftCharacters = 14;

        private enum Phase
        {
            Normal = 0,
            RxKNX,
            WaitRxSource,
            WaitRxDestination,
            WaitRxValue,
            WaitRxDatalength,
            WaitRxEnd,
            WaitTxInfo
        };

        /// <summary>
        /// Holds the current unfinished line. It lasts across Execute calls, so a line split over
        /// two messages is still handled as one.
        /// </summary>
        private string m_sOutput = string.Empty;
        private RichProtokoll m_Protokoll;
        private KNXGrpNotification m_Notification;
        private Phase m_Phase = Phase.Normal;

        /// <summary>
        /// True when the next text written to the log must open a new timestamped line. Execute
        /// sets it after every line feed.
        /// </summary>
        private bool m_StartOfLine = true;

        private int m_RxSource = 0;
        private int m_RxDestination = 0;
        private string m_RxValue = string.Empty;
        private int m_RxDatalength = 0;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_Protokoll">Referenz auf Protokoll</param>
        /// <param name="_Notification">KNX Notifikation</param>
        public FilterDiagnose(RichProtokoll _Protokoll, KNXGrpNotification _Notification)
        {
            m_Protokoll = _Protokoll;
            m_Notification = _Notification;
            m_sOutput = string.Empty;
            m_StartOfLine = true;
        }
        #region Farben

        private Color m_ColorText = Color.Black;
        private Color m_ColorTime = Color.Blue;
        private Color m_ColorKnx = Color.Black;
        private Color m_ColorSource = Color.Green;
        private Color m_ColorDestination = Color.Blue;
        private Color m_ColorValue = Color.Purple;
        private Color m_ColorHost = Color.DarkRed;
        #endregion

        /// <summary>
        /// Zeitstempel yyyy-mm-dd hh:mm:ss.sss
        /// </summary>
        /// <returns></returns>
        public string TimeStamp()
        {
            // Prints four fractional second digits and ends with ": ", so the log text follows
            // straight after the timestamp.
            return (DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff: "));
        }

        private bool GetSource()
        {
            try
            {
                // Reads the text after the label as hex, so a value of "1105" sets m_RxSource to
                // 0x1105 = 4357. A line shorter than the label, text that is not hex, or a value
                // out of range throws; the exception is caught and the result is false.
                string sData = m_sOutput.Substring(constLeftCharacters);
                m_RxSource = Convert.ToInt32(sData, 16);
                return (true);
            }
            catch { }

            return (false);
        }

        private bool GetDestination()
        {
            try
            {
                string sData = m_sOutput.Substring(constLeftCharacters);
                m_RxDestination = Convert.ToInt32(sData, 16);
                return (true);
            }
            catch
            { 
            }
            return (false);
        }

        private bool GetValue()
        {
            try
            {
                // Keeps the value as raw text with no parsing, so it fails only when the line is
                // shorter than the label. A line exactly 14 characters long gives an empty value.
                m_RxValue = m_sOutput.Substring(constLeftCharacters);
                return (true);
            }
            catch
            {
            }
            return (false);
        }

        private bool GetDatalength()
        {
            try
            {
                string sData = m_sOutput.Substring(constLeftCharacters);
                m_RxDatalength = Convert.ToInt32(sData, 16);
                return (true);
            }
            catch
            {
            }
            return (false);
        }

        /// <summary>
        /// Neue Zeile.
        /// Zeile mit Zeitstempel beginnen .
        /// </summary>
        private void ggfNewLineAndTimeStamp()
        {
            if (m_StartOfLine)
            {
                // Skips the line break while the log is still empty, so the first entry does not
                // begin with a blank line.
                if (m_Protokoll.TextLength != 0)
                    m_Protokoll.NewLine();
                m_Protokoll.Add(TimeStamp(), m_ColorTime);
                m_StartOfLine = false;
            }
        }

        private void AusgabeRxKnx()
        {
            // Forces a fresh line even if plain text is still open, so each decoded telegram
            // stands on its own timestamped line. Setting the flag again at the end makes the next
            // output start a new line too.
            m_StartOfLine = true;
            ggfNewLineAndTimeStamp();
            m_Protokoll.Add("KNX->GW: ", m_ColorKnx);
            m_Protokoll.Add(" Device:", m_ColorText);
            m_Protokoll.Add(BuildPhysAddr(m_RxSource), m_ColorSource);
            m_Protokoll.Add(" Addr:", m_ColorText);
            m_Protokoll.Add(BuildKnxAddr(m_Notification, m_RxDestination), m_ColorDestination);
            m_Protokoll.Add(" Value:", m_ColorText);
            m_Protokoll.Add(m_RxValue, m_ColorValue);
            m_StartOfLine = true;
        }

        private void AusgabeTxHost()
        {
            m_StartOfLine = true;
            ggfNewLineAndTimeStamp();
            m_Protokoll.Add("GW->Host: ", m_ColorText);
            m_Protokoll.Add(m_sOutput, m_ColorHost);
            m_sOutput = string.Empty;
            m_StartOfLine = true;
        }

        /// <summary>
        /// Bilden einer String aus Physikalische Adresse im Klassensystem.
        /// </summary>
        /// <param name="_PhysAddr">physikalische Adresse</param>
        /// <returns></returns>
        private string BuildPhysAddr(int _PhysAddr)
        {
            // Area.line.device from bits 15-12, 11-8 and 7-0; for example 0x1105 gives "1.1.5".
            return (string.Format("{0}.{1}.{2}",
                (_PhysAddr >> 12 & 0x0F),
                (_PhysAddr >> 8 & 0x0F),
                (_PhysAddr & 0xFF)));
        }

        /// <summary>
        /// Bilden einer String aus Gruppenadresse im Klassensystem.
        /// </summary>
        /// <param name="_GrpAddr">Gruppenadresse</param>
        /// <returns></returns>
        public static string BuildKnxAddr(KNXGrpNotification _Notification, int _GrpAddr)
        {
            switch (_Notification)
            {
                case (KNXGrpNotification.dreistufig):
                default:
                    {
                        // Three-level main/middle/sub from bits 15-11, 10-8 and 7-0; for example
                        // 0x0A03 gives "1/2/3". Any enum value not listed also lands here.
                        return (string.Format("{0}/{1}/{2}",
                                (_GrpAddr >> 11 & 0x1F),
                                (_GrpAddr >> 8 & 0x07),
                                (_GrpAddr & 0xFF)));
                    }
                case (KNXGrpNotification.zweistufig):
                    {
                        // Two-level main/sub with an 11-bit sub part; for example 0x0A03 gives
                        // "1/515".
                        return (string.Format("{0}/{1}",
                                (_GrpAddr >> 11 & 0x1F),
                                (_GrpAddr & 0x7FF)));
                    }
                case (KNXGrpNotification.userdefined):
                    {
                        // Prints the raw decimal value in brackets, so 0x0A03 gives "[2563]".
                        return (string.Format("[{0}]",
                                _GrpAddr));
                    }
            }
        }

        private void Ausgabe()
        {
           // Empty lines leave m_Phase as it is, so blank lines inside a receive or transmit block
           // do not end the sequence.
           if (m_sOutput.Length == 0)
                return;

     
            switch (m_Phase)
            {
                case (Phase.Normal):
                    {
                        // Header lines are used up and never written to the log.
                        if (m_sOutput.Contains(constRxKNX))
                        {
                            m_Phase = Phase.WaitRxSource;
                            m_sOutput = string.Empty;
                            return;
                        }

                        if (m_sOutput.Contains(constTxStr))
                        {
                            m_Phase = Phase.WaitTxInfo;
                            m_sOutput = string.Empty;
                            return;
                        }
                        break;
                    }
                case (Phase.WaitRxSource):
                    {
                        if(m_sOutput.Contains(constSource))
                        {
                            if (GetSource())
                            {
                                m_Phase = Phase.WaitRxDestination;
                                m_sOutput = string.Empty;
                                return;
                            }
                        }
                        // A line that does not match drops back to Normal and falls through to be
                        // logged as plain text. It is not checked again for a new header.
                        m_Phase = Phase.Normal;
                        break;
                    }
                case (Phase.WaitRxDestination):
                    {
                        if (m_sOutput.Contains(constDestination))
                        {
                            if (GetDestination())
                            {
                                m_Phase = Phase.WaitRxValue;
                                m_sOutput = string.Empty;
                                return;
                            }
                        }
                        m_Phase = Phase.Normal;
                        break;
                    }
                case (Phase.WaitRxValue):
                    {
                        if (m_sOutput.Contains(constValue))
                        {
                            if (GetValue())
                            {
                                m_Phase = Phase.WaitRxDatalength;
                                m_sOutput = string.Empty;
                                return;
                            }
                        }
                        m_Phase = Phase.Normal;
                        break;
                    }
                case (Phase.WaitRxDatalength):
                    {
                        if (m_sOutput.Contains(constDatalength))
                        {
                            if (GetDatalength())
                            {
                                m_Phase = Phase.WaitRxEnd;
                                m_sOutput = string.Empty;
                                return;
                            }
                        }
                        m_Phase = Phase.Normal;
                        break;
                    }
                // Only the end marker produces the telegram output. Any other line here throws
                // away the collected Source, Destination and Value.
                case (Phase.WaitRxEnd):
                    {
                        if (m_sOutput.Contains(constEndLine))
                        {
                            AusgabeRxKnx();
                            m_Phase = Phase.Normal;
                            m_sOutput = string.Empty;
                            return;
                        }
                        m_Phase = Phase.Normal;
                        break;
                    }
                case (Phase.WaitTxInfo):
                    {
                        // Only the first line after the transmit header is checked. If it holds no
                        // <STX>, it is logged as plain text and the sequence ends.
                        if (m_sOutput.Contains(constSTX))
                        {
                            AusgabeTxHost();
                            m_Phase = Phase.Normal;
                            m_sOutput = string.Empty;
                            return;
                        }
                        m_Phase = Phase.Normal;
                        break;
                    }
            }
            // Es ist nichts gefunden worden. 
            ggfNewLineAndTimeStamp();
            // Reached for plain text in Normal and for each line that ends a sequence without
            // completing it.
            m_Protokoll.Add(m_sOutput, m_ColorText);
            m_sOutput = string.Empty;
        }

        public void Execute(string _Message)
        {
            int I;
            for (I = 0; I < _Message.Length; I++)
            {
                char c = _Message[I];
                switch (c)
                {
                    // Carriage returns are dropped, so CRLF and LF line endings behave the same.
                    case ('\r'): continue;
                    case ('\n'):
                        {
                            Ausgabe();
                            m_StartOfLine = true;
                            break;
                        }
                    default:
                        {
                            // Text after the last line feed stays buffered until a later call
                            // brings its line feed.
                            m_sOutput += ASCII.ToString(c);
                            break;
                        }
                }
            }
        }
    }
}
