namespace GwBaseDefines
{
    /// <summary>
    /// Bytes of the gateway protocol. Both directions use the same frame: STX, the upper-case hex
    /// pairs of [command][payload][checksum], CR; the checksum makes the byte sum (mod 256) of
    /// command, payload and checksum equal the protocol mode byte (GwProtocolMode, 0xFF for the
    /// ASCII protocol). Multi-byte fields are big-endian. A request that needs only an
    /// acknowledgement is answered with a bare ACK or NACK byte; a frame the receiver cannot decode
    /// counts as NACK. GwFrame builds and decodes the frames.
    ///
    /// Requests (PC -> gateway) and their answers; addr and offset = dword, len and checksum = word:
    ///   constVersion                              -> frame [constVersion][word version]
    ///   constGetConfig                            -> frame [constGetConfig][PromStart PromEnd RamStart RamEnd Checksum] (5 words)
    ///   constReadData [addr][len]                 -> frame [constReadData][len data bytes] (NACK outside the memory)
    ///   constDownload [constSubStart]             -> ACK (a new project download begins)
    ///   constDownload [constSubData][addr][bytes] -> ACK (NACK outside PromStart..PromEnd, without start,
    ///                                             or not at the address where the previous block ended)
    ///   constDownload [constSubEnd]               -> frame [constDownload][word checksum]
    ///   constFlashPageSize                        -> frame [constFlashPageSize][dword page size]
    ///   constFlashEraseValue                      -> frame [constFlashEraseValue][byte erased value]
    ///   constDownloadFW [constSubStart]           -> ACK (a firmware download begins)
    ///   constWriteFlash [constSubPageErase][addr] -> ACK (page at addr erased, page buffer reset to the erased value)
    ///   constWriteFlash [constSubPageData][offset][bytes] -> ACK (bytes into the page buffer at offset)
    ///   constWriteFlash [constSubPageWrite][addr] -> ACK (page buffer written to the page at addr)
    ///   constDownloadFW [constSubEnd]             -> frame [constDownloadFW][word checksum]
    ///   constReset                                -> ACK, then the gateway restarts
    /// Checksums (GwFrame.Sum16): the 16-bit sum (mod 65536) of the data bytes of every download
    /// data block since the download start; for the firmware, of the bytes of every page written
    /// (full pages) since the firmware start. GetConfig's Checksum is the one of the last finished
    /// project download. constWriteEEProm, constForwardData, constSetConfig and constPortSpeed have
    /// no request yet (the gateway answers NACK).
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

        // sub-functions: first payload byte of constDownload and constDownloadFW requests
        public const byte constSubStart = 0x00;
        public const byte constSubData = 0x01;
        public const byte constSubEnd = 0x02;

        // sub-functions: first payload byte of constWriteFlash requests
        public const byte constSubPageErase = 0x03;
        public const byte constSubPageData = 0x04;
        public const byte constSubPageWrite = 0x05;

        /// <summary>
        /// Most data bytes one ReadData, download data or flash data request carries.
        /// </summary>
        public const int constMaxDataBlock = 256;
    }
}
