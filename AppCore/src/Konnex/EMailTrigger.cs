using System;
using AppCore.Compiler;
using AppCore.Driver;
using GwBaseDefines;

namespace AppCore.Konnex
{
    /// <summary>
    /// Turns a trigger's compare value into the 32-bit value of the gateway's trigger table.
    /// </summary>
    public class EMailTrigger
    {
        /// <summary>
        /// The value's bytes as ConvertKNXStringData gives them for the DPT, the first byte lowest;
        /// 0 for UINVALID (no group address). A value the DPT cannot take throws
        /// ExceptionValueDouble.
        /// </summary>
        public static uint ConvertDataToUInt32(KNX_DPT_Typ _Typ, double _Data)
        {
            if (_Typ == KNX_DPT_Typ.UINVALID) return 0;
            byte[] Data = null;
            if (!ConvertKNXStringData.FromString(ref Data, ConvertKNXStringDataTyp.FromDPT(_Typ), _Data.ToString()) || Data.Length > 4)
                throw new ExceptionValueDouble();
            uint Value = 0;
            for (int i = Data.Length - 1; i >= 0; i--)
            {
                Value = (Value << 8) + Data[i];
            }
            return Value;
        }

        /// <summary>
        /// The inverse of ConvertDataToUInt32: the number ConvertKNXStringData reads from the
        /// value's bytes; 0 for UINVALID or bytes the DPT has no number for.
        /// </summary>
        public static double ConvertUInt32ToData(KNX_DPT_Typ _Typ, uint _Value)
        {
            byte[] Data = null;
            string sText;
            KNX_DPT_Typ Typ = ConvertKNXStringDataTyp.FromDPT(_Typ);
            byte[] Array = new byte[] { (byte)_Value, (byte)(_Value >> 8), (byte)(_Value >> 16), (byte)(_Value >> 24) };
            if (_Typ == KNX_DPT_Typ.UINVALID || !ConvertKNXStringData.FromByteArray(ref Data, Typ, Array) || !ConvertKNXStringData.ToString(out sText, Data, Typ))
                return 0;
            return Convert.ToDouble(sText);
        }
    }

    /// <summary>
    /// An e-mail trigger on a KNX group address: when the address's value compares to Data by
    /// Operator, the gateway sends the e-mail that Trigger names.
    /// </summary>
    public class EMailTriggerKonnex
    {
        public ushort GrpAddr = 0;
        public double Data = 0;
        public GatewayEMailOperator Operator = GatewayEMailOperator.Aus;
        public GatewayEMailTrigger Trigger = GatewayEMailTrigger.OFF;
    }
}
