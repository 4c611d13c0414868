namespace GwBaseDefines
{
    /// <summary>
    /// Names of the ASCII control characters, for showing a received text.
    /// </summary>
    public static class ASCII
    {
        private static readonly string[] m_ControlNames =
        {
            "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
            "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US"
        };

        /// <summary>
        /// A control character comes out as its token, for example STX as "&lt;STX&gt;"; any other
        /// character as itself.
        /// </summary>
        public static string ToString(char _c)
        {
            if (_c < m_ControlNames.Length)
                return ("<" + m_ControlNames[_c] + ">");
            if (_c == 127)
                return ("<DEL>");
            return (_c.ToString());
        }
    }
}
