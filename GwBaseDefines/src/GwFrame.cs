using System;
using System.Collections.Generic;

namespace GwBaseDefines
{
    /// <summary>
    /// The frame rule of the gateway protocol, for both directions (see GwDefines): STX, the
    /// upper-case hex pairs of [command][payload][checksum], CR. The checksum byte makes the byte
    /// sum of command, payload and checksum (mod 256) equal the protocol mode byte. Multi-byte
    /// fields are big-endian. The PC (MngrGwCommunication) and the gateway stand-in both build and
    /// read frames here, so the two sides cannot drift apart.
    /// </summary>
    public static class GwFrame
    {
        private const string constHex = "0123456789ABCDEF";

        /// <summary>
        /// The byte a frame's byte sum must come to; throws ArgumentException for a mode that is
        /// not a byte (GwProtocolMode.Unknown).
        /// </summary>
        public static byte ModeByte(GwProtocolMode _Mode)
        {
            int value = (int)_Mode;
            if (value < 0 || value > 0xFF)
                throw new ArgumentException(string.Format("protocol mode {0} is not a byte", value));
            return (byte)value;
        }

        /// <summary>
        /// The checksum byte for the body [command][payload]: (mode - sum of the body) mod 256.
        /// </summary>
        public static byte Checksum(GwProtocolMode _Mode, IList<byte> _Body)
        {
            byte sum = 0;
            for (int i = 0; i < _Body.Count; i++)
                sum += _Body[i];
            return (byte)(ModeByte(_Mode) - sum);
        }

        /// <summary>
        /// A whole frame: STX, hex pairs of command, payload and checksum, CR. For example command
        /// 0x01 with payload 09 05 in mode 0xFF gives 02 "010905F0" 0D.
        /// </summary>
        public static byte[] Build(GwProtocolMode _Mode, byte _Command, params byte[] _Payload)
        {
            List<byte> body = new List<byte>();
            body.Add(_Command);
            if (_Payload != null)
                body.AddRange(_Payload);
            body.Add(Checksum(_Mode, body));

            byte[] frame = new byte[body.Count * 2 + 2];
            int idx = 0;
            frame[idx++] = GwDefines.constSTX;
            foreach (byte b in body)
            {
                frame[idx++] = (byte)constHex[b >> 4];
                frame[idx++] = (byte)constHex[b & 0x0F];
            }
            frame[idx++] = GwDefines.constCR;
            return frame;
        }

        /// <summary>
        /// Decodes the characters between STX and CR into [command][payload][checksum]. False for
        /// an odd count, a non-hex character, an empty body or a wrong checksum.
        /// </summary>
        public static bool Decode(GwProtocolMode _Mode, IList<byte> _Ascii, out byte[] _Bin)
        {
            _Bin = null;
            if (_Ascii.Count == 0 || (_Ascii.Count & 0x01) != 0)
                return false;
            byte[] bin = new byte[_Ascii.Count / 2];
            byte sum = 0;
            for (int i = 0; i < bin.Length; i++)
            {
                int high = Nibble(_Ascii[2 * i]);
                int low = Nibble(_Ascii[2 * i + 1]);
                if (high < 0 || low < 0)
                    return false;
                bin[i] = (byte)((high << 4) | low);
                sum += bin[i];
            }
            int mode = (int)_Mode;
            if (mode < 0 || mode > 0xFF || sum != (byte)mode)
                return false;
            _Bin = bin;
            return true;
        }

        /// <summary>
        /// Value of one hex character (upper or lower case), -1 for any other byte.
        /// </summary>
        public static int Nibble(byte _Char)
        {
            if (_Char >= (byte)'0' && _Char <= (byte)'9') return _Char - (byte)'0';
            if (_Char >= (byte)'A' && _Char <= (byte)'F') return _Char - (byte)'A' + 10;
            if (_Char >= (byte)'a' && _Char <= (byte)'f') return _Char - (byte)'a' + 10;
            return -1;
        }

        public static void AddWord(List<byte> _Des, int _Value)
        {
            _Des.Add((byte)(_Value >> 8));
            _Des.Add((byte)_Value);
        }

        public static void AddDWord(List<byte> _Des, int _Value)
        {
            _Des.Add((byte)(_Value >> 24));
            _Des.Add((byte)(_Value >> 16));
            _Des.Add((byte)(_Value >> 8));
            _Des.Add((byte)_Value);
        }

        /// <summary>
        /// Big-endian word at _Index: 0x12 0x34 gives 0x1234.
        /// </summary>
        public static ushort GetWord(byte[] _Src, int _Index)
        {
            return (ushort)((_Src[_Index] << 8) | _Src[_Index + 1]);
        }

        /// <summary>
        /// Big-endian dword at _Index, as int (0x80000000 and more come out negative).
        /// </summary>
        public static int GetDWord(byte[] _Src, int _Index)
        {
            return (_Src[_Index] << 24) | (_Src[_Index + 1] << 16) | (_Src[_Index + 2] << 8) | _Src[_Index + 3];
        }

        /// <summary>
        /// The download checksum rule: _Start plus the sum of the bytes, mod 65536. Sum the blocks
        /// of one download one after the other by passing the previous result as _Start.
        /// </summary>
        public static ushort Sum16(ushort _Start, byte[] _Data, int _Offset, int _Count)
        {
            int sum = _Start;
            for (int i = 0; i < _Count; i++)
                sum += _Data[_Offset + i];
            return (ushort)sum;
        }

        public static ushort Sum16(ushort _Start, byte[] _Data)
        {
            return Sum16(_Start, _Data, 0, _Data.Length);
        }
    }
}
