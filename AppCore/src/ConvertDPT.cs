/*
 * Translates the shared KNX_DPT_Typ enumeration into three other encodings: a one-byte code, a
 * KNX_EIS_Typ and a KNX_TPB_Typ. Each translation is a fixed switch that throws on any value it
 * has no case for. FromKnxU8Typ inverts the byte code by running ToKnxU8Typ over a range of enum
 * values, so the two must be changed together. The switches do not accept the same inputs:
 * ToKnxU8Typ accepts neither DPT_Undefined nor DPT_Unknown, ToEIS accepts both, and ToTPB accepts
 * only DPT_Unknown.
 */
using System;
using GwBaseDefines;

namespace AppCore
    {
    public static class ConvertDPT
        {
        /// <summary>
        /// Several types share one code, so the byte alone does not identify the type, and code 18
        /// is never produced.
        /// </summary>
        public static byte ToKnxU8Typ(GwBaseDefines.KNX_DPT_Typ _DPT)
            {
            switch (_DPT)
                {
                // DPT_Switch and DPT_Bool both give 0, just as the two 1-byte counters below both
                // give 3.
                case KNX_DPT_Typ.DPT_Switch:            return 0;
                case KNX_DPT_Typ.DPT_Bool:              return 0;
                case KNX_DPT_Typ.DPT_Control:           return 1;         //  threeBitControl(dim)
                case KNX_DPT_Typ.DPT_Scaling:           return 2;         //  1-Byte-skaliert
                case KNX_DPT_Typ.DPT_Value_1_Ucount:    return 3;
                case KNX_DPT_Typ.DPT_Value_1_Count:     return 3;
                case KNX_DPT_Typ.DPT_Bits_4:            return 4;
                case KNX_DPT_Typ.DPT_Bits_1:            return 5;

                case KNX_DPT_Typ.DPT_Value_2_Ucount:    return 6;         //  2-Byte-Vorzeichenlos
                case KNX_DPT_Typ.DPT_Value_2_Count:     return 7;         //  2-Byte-Vorzeichenbehaftet

                case KNX_DPT_Typ.DPT_Value_Temp:        return 8;         //  2-Byte Float Temperatur (Grad Celsius)
                case KNX_DPT_Typ.DPT_Value_Tempd:       return 9;         //  Delta-Temperatur in Kelvin
                case KNX_DPT_Typ.DPT_Value_Tempa:       return 10;        //  absolute Temperatur in Kelvin
                case KNX_DPT_Typ.DPT_Value_Lux:         return 11;
                case KNX_DPT_Typ.DPT_Value_Wsp:         return 12;        //  Windgeschwindigkeit
                case KNX_DPT_Typ.DPT_Value_Pres:        return 13;
                case KNX_DPT_Typ.DPT_Value_Humidity:    return 14;
                case KNX_DPT_Typ.DPT_Value_Ppm:         return 15;
                case KNX_DPT_Typ.DPT_Value_AirQuality:  return 16;
                case KNX_DPT_Typ.DPT_Value_Volume:      return 17;

                case KNX_DPT_Typ.DPT_String_ASCII:      return 19;

                default:
                    throw new Exception("unsupported KNX-Type");
                }
            }

        /// <summary>
        /// The inverse of ToKnxU8Typ: the first name in enum order with that code, so 0 gives
        /// DPT_Switch (not DPT_Bool) and 3 DPT_Value_1_Ucount (not DPT_Value_1_Count);
        /// DPT_Undefined for a code no name has.
        /// </summary>
        public static KNX_DPT_Typ FromKnxU8Typ(byte _Code)
            {
            // The loop steps through every underlying value from DPT_Switch up to
            // DPT_String_ASCII, so each of those values must have a case in ToKnxU8Typ or this
            // call throws. A type declared after DPT_String_ASCII is never found.
            for (KNX_DPT_Typ dpt = KNX_DPT_Typ.DPT_Switch; dpt <= KNX_DPT_Typ.DPT_String_ASCII; dpt++)
                {
                if (ToKnxU8Typ(dpt) == _Code) return dpt;
                }
            // For example, code 18 matches no case, so the loop runs through the whole range and
            // ends here.
            return KNX_DPT_Typ.DPT_Undefined;
            }

        /// <summary>
        /// Unlike ToKnxU8Typ, this accepts DPT_Undefined and DPT_Unknown and maps them to their EIS
        /// counterparts.
        /// </summary>
        public static KNX_EIS_Typ ToEIS(GwBaseDefines.KNX_DPT_Typ _DPT)
            {
            switch (_DPT)
                {
                case KNX_DPT_Typ.DPT_Undefined:                         return KNX_EIS_Typ.EIS_Undefined;
                case KNX_DPT_Typ.DPT_Unknown:                           return KNX_EIS_Typ.EIS_Unknown;
                case KNX_DPT_Typ.DPT_Switch: 							return KNX_EIS_Typ.EIS_Switch;
                case KNX_DPT_Typ.DPT_Bool: 								return KNX_EIS_Typ.EIS_Bool;
                case KNX_DPT_Typ.DPT_Control: 							return KNX_EIS_Typ.EIS_Control;
                // Scaling, the signed 1-byte counter and both bit types become EIS_Int8, while the
                // unsigned 1-byte counter alone becomes EIS_Charakter.
                case KNX_DPT_Typ.DPT_Scaling: 							return KNX_EIS_Typ.EIS_Int8;
                case KNX_DPT_Typ.DPT_Value_1_Ucount:                    return KNX_EIS_Typ.EIS_Charakter;
                case KNX_DPT_Typ.DPT_Value_1_Count:                     return KNX_EIS_Typ.EIS_Int8;
                case KNX_DPT_Typ.DPT_Bits_1: 							return KNX_EIS_Typ.EIS_Int8;
                case KNX_DPT_Typ.DPT_Bits_4: 							return KNX_EIS_Typ.EIS_Int8;
                case KNX_DPT_Typ.DPT_Value_2_Ucount: 					return KNX_EIS_Typ.EIS_ValueFixPoint;
                case KNX_DPT_Typ.DPT_Value_2_Count: 					return KNX_EIS_Typ.EIS_ValueFixPoint;
                // Temperature maps to EIS_ValueFloat; delta and absolute temperature, lux and wind
                // speed map to EIS_ValueFloatE3; pressure and humidity map to EIS_ValueFloatE2.
                case KNX_DPT_Typ.DPT_Value_Temp: 						return KNX_EIS_Typ.EIS_ValueFloat;
                case KNX_DPT_Typ.DPT_Value_Tempd: 						return KNX_EIS_Typ.EIS_ValueFloatE3;
                case KNX_DPT_Typ.DPT_Value_Tempa: 						return KNX_EIS_Typ.EIS_ValueFloatE3;
                case KNX_DPT_Typ.DPT_Value_Lux: 						return KNX_EIS_Typ.EIS_ValueFloatE3;
                case KNX_DPT_Typ.DPT_Value_Wsp: 						return KNX_EIS_Typ.EIS_ValueFloatE3;
                case KNX_DPT_Typ.DPT_Value_Pres: 						return KNX_EIS_Typ.EIS_ValueFloatE2;
                case KNX_DPT_Typ.DPT_Value_Humidity:                    return KNX_EIS_Typ.EIS_ValueFloatE2;
                case KNX_DPT_Typ.DPT_Value_Ppm:                         return KNX_EIS_Typ.EIS_Int32;
                case KNX_DPT_Typ.DPT_Value_AirQuality:                  return KNX_EIS_Typ.EIS_Int32;
                case KNX_DPT_Typ.DPT_Value_Volume:                      return KNX_EIS_Typ.EIS_Float;
                case KNX_DPT_Typ.DPT_String_ASCII:                      return KNX_EIS_Typ.EIS_CharakterBlock;
                default: throw new Exception("unsupported KNX-Type");
                }
            }

        /// <summary>
        /// Collapses all types into one of seven TPB values, so many types share a result.
        /// </summary>
        public static KNX_TPB_Typ ToTPB(GwBaseDefines.KNX_DPT_Typ _DPT)
            {
            switch (_DPT)
                {
                // DPT_Unknown is accepted but DPT_Undefined is not, so ToTPB(DPT_Undefined) throws
                // even though ToEIS(DPT_Undefined) succeeds.
                case KNX_DPT_Typ.DPT_Unknown:                           return KNX_TPB_Typ.TPB_Unknown;
                case KNX_DPT_Typ.DPT_Switch: 							return KNX_TPB_Typ.TPB_BOOL;
                case KNX_DPT_Typ.DPT_Bool: 								return KNX_TPB_Typ.TPB_BOOL;
                // DPT_Control joins the BOOL group here, even though its byte code 1 differs from
                // the 0 of DPT_Switch and DPT_Bool.
                case KNX_DPT_Typ.DPT_Control: 							return KNX_TPB_Typ.TPB_BOOL;
                case KNX_DPT_Typ.DPT_Scaling:							return KNX_TPB_Typ.TPB_INT8;
                case KNX_DPT_Typ.DPT_Value_1_Ucount:                    return KNX_TPB_Typ.TPB_INT8;
                case KNX_DPT_Typ.DPT_Value_1_Count:                     return KNX_TPB_Typ.TPB_INT8;
                case KNX_DPT_Typ.DPT_Bits_1: 							return KNX_TPB_Typ.TPB_INT8;
                case KNX_DPT_Typ.DPT_Bits_4: 							return KNX_TPB_Typ.TPB_INT8;
                case KNX_DPT_Typ.DPT_Value_2_Ucount: 					return KNX_TPB_Typ.TPB_INT16;
                case KNX_DPT_Typ.DPT_Value_2_Count: 					return KNX_TPB_Typ.TPB_INT16;
                // Temperature shares TPB_INT16 with the 2-byte counters, while the other measured
                // values go to TPB_INT24 or TPB_INT32.
                case KNX_DPT_Typ.DPT_Value_Temp: 						return KNX_TPB_Typ.TPB_INT16;
                case KNX_DPT_Typ.DPT_Value_Tempd: 						return KNX_TPB_Typ.TPB_INT24;
                case KNX_DPT_Typ.DPT_Value_Tempa: 						return KNX_TPB_Typ.TPB_INT24;
                case KNX_DPT_Typ.DPT_Value_Lux: 						return KNX_TPB_Typ.TPB_INT24;
                case KNX_DPT_Typ.DPT_Value_Wsp:							return KNX_TPB_Typ.TPB_INT24;
                case KNX_DPT_Typ.DPT_Value_Pres:						return KNX_TPB_Typ.TPB_INT24;
                case KNX_DPT_Typ.DPT_Value_Humidity:                    return KNX_TPB_Typ.TPB_INT24;
                case KNX_DPT_Typ.DPT_Value_Ppm:                         return KNX_TPB_Typ.TPB_INT32;
                case KNX_DPT_Typ.DPT_Value_AirQuality:                  return KNX_TPB_Typ.TPB_INT32;
                case KNX_DPT_Typ.DPT_Value_Volume: 						return KNX_TPB_Typ.TPB_INT32;
                // Only the ASCII string type maps to TPB_OCTET.
                case KNX_DPT_Typ.DPT_String_ASCII:						return KNX_TPB_Typ.TPB_OCTET;
                default: throw new Exception("unsupported KNX-Type");
                }
            }
        }
    }
