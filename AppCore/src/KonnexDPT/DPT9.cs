using System;

namespace KonnexDPT
{
    /// <summary>
    /// KNX DPT 9, the 2-byte float, big-endian: MEEEEMMM MMMMMMMM, value = 0.01 * M * 2^E with M a
    /// 12-bit two's complement mantissa (sign in the top bit) and E the exponent 0..15.
    /// </summary>
    public static class DPT9
    {
        public static double BigEndianToDouble(byte[] _Data)
        {
            int raw = (_Data[0] << 8) | _Data[1];
            if (raw == 0x7FFF) throw new ArgumentException("DPT9: invalid data");
            int exponent = (raw >> 11) & 0x0F;
            int mantissa = raw & 0x07FF;
            if ((raw & 0x8000) != 0) mantissa -= 2048;
            return 0.01 * mantissa * (1 << exponent);
        }

        public static byte[] DoubleToBigEndian(double _Value)
        {
            long mantissa = (long)Math.Round(_Value * 100);
            int exponent = 0;
            while (mantissa < -2048 || mantissa > 2047)
            {
                mantissa = (long)Math.Round(mantissa / 2.0, MidpointRounding.AwayFromZero);
                exponent++;
                if (exponent > 15) throw new ArgumentOutOfRangeException("_Value", "DPT9: out of range");
            }
            int raw = ((int)(mantissa & 0x800) << 4) | (exponent << 11) | (int)(mantissa & 0x7FF);
            return new byte[] { (byte)(raw >> 8), (byte)raw };
        }
    }
}
