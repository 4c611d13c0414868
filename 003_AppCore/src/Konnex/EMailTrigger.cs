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
