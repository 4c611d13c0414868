using GwBaseDefines;

namespace AppCore.Driver
{
    /// <summary>
    /// A group address carries a DPT name that ConvertDPT maps to the gateway's type code;
    /// ConvertKNXStringData names the same value encodings otherwise. This maps the first onto the
    /// second; names it knows already pass through.
    /// </summary>
    public static class ConvertKNXStringDataTyp
    {
        public static KNX_DPT_Typ FromDPT(KNX_DPT_Typ _DPT)
        {
            switch (_DPT)
            {
                case KNX_DPT_Typ.DPT_Bool:              return KNX_DPT_Typ.DPT_SWITCH;
                case KNX_DPT_Typ.DPT_Control:           return KNX_DPT_Typ.DPT_DIMMSTEP;
                case KNX_DPT_Typ.DPT_Bits_4:            return KNX_DPT_Typ.DPT_DIMMSTEP;
                case KNX_DPT_Typ.DPT_Scaling:           return KNX_DPT_Typ.DPT_RAW;
                case KNX_DPT_Typ.DPT_Value_1_Ucount:    return KNX_DPT_Typ.DPT_BYTE;
                case KNX_DPT_Typ.DPT_Bits_1:            return KNX_DPT_Typ.DPT_BYTE;
                case KNX_DPT_Typ.DPT_Value_1_Count:     return KNX_DPT_Typ.DPT_SCALING;
                case KNX_DPT_Typ.DPT_Value_2_Ucount:    return KNX_DPT_Typ.DPT_PERCENTU16;
                case KNX_DPT_Typ.DPT_Value_2_Count:     return KNX_DPT_Typ.DPT_PERCENTV16;
                case KNX_DPT_Typ.DPT_Value_Temp:
                case KNX_DPT_Typ.DPT_Value_Tempd:
                case KNX_DPT_Typ.DPT_Value_Tempa:
                case KNX_DPT_Typ.DPT_Value_Lux:
                case KNX_DPT_Typ.DPT_Value_Wsp:
                case KNX_DPT_Typ.DPT_Value_Pres:
                case KNX_DPT_Typ.DPT_Value_Humidity:
                case KNX_DPT_Typ.DPT_Value_Ppm:
                case KNX_DPT_Typ.DPT_Value_AirQuality:  return KNX_DPT_Typ.DPT_VALUE;
                case KNX_DPT_Typ.DPT_Value_Volume:      return KNX_DPT_Typ.DPT_FLOAT;
                case KNX_DPT_Typ.DPT_String_ASCII:      return KNX_DPT_Typ.DPT_STRING;
                default:                                return _DPT;
            }
        }
    }
}
