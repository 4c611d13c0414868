namespace GwBaseDefines
{
    /// <summary>
    /// Bytes of the gateway protocol. Both directions use the same frame: STX, the hex pairs of
    /// [command][payload][checksum], CR; the checksum makes the byte sum equal the protocol mode
    /// byte. A request that needs only an acknowledgement is answered with a bare ACK or NACK.
    /// </summary>
    public static class GwDefines
    {
        // control bytes (ASCII)
        public const byte constNull = 0x00;
        public const byte constSTX = 0x02;
        public const byte constACK = 0x06;
        public const byte constLF = 0x0A;
        public const byte constCR = 0x0D;
        public const byte constNACK = 0x15;

        // commands
        public const byte constVersion = 0x01;
        public const byte constWriteFlash = 0x02;
        public const byte constWriteEEProm = 0x03;
        public const byte constReadData = 0x04;
        public const byte constForwardData = 0x05;
        public const byte constDownload = 0x06;
        public const byte constSetConfig = 0x07;
        public const byte constGetConfig = 0x08;
        public const byte constPortSpeed = 0x09;
        public const byte constFlashPageSize = 0x0A;
        public const byte constFlashEraseValue = 0x0B;
        public const byte constReset = 0x0C;
        public const byte constDownloadFW = 0x0D;
    }
}
