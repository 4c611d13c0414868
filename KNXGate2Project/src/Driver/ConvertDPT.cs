/*
 * Maps a KNX_DPT_Typ value to three other forms: a one-byte type code, a KNX_EIS_Typ and a size
 * class, KNX_TPB_Typ. Each mapping is a switch that throws a plain System.Exception with
 * "unsupported KNX-Type" for any value it does not list. ToKnxU8Typ has no DPT_undefined case, so
 * an undefined type throws there, while ToEIS and ToTPB return their own undefined members. The
 * mappings are many-to-one, so none of the results can be turned back into a unique DPT.
 */
using System;
using KNXGate2Project.Enums;

namespace KNXGate2Project.Driver
{
    public static class ConvertDPT
    {
        /// <summary>
        /// The codes run from 0 to 17, then 19; 18 is never returned. Because some DPTs share a
        /// code, the byte alone does not identify the DPT.
        /// </summary>
        public static Byte ToKnxU8Typ(KNX_DPT_Typ _DPT)
        {
            switch (_DPT)
            {
                // DPT1 and DPT2 both give code 0.
                case KNX_DPT_Typ.DPT1_1Bit_EinAus: return (0);        //EIS 1-EIN-AUS
                case KNX_DPT_Typ.DPT2_1Bit_Control: return (0);       //EIS 8-CONTROL_1_BIT
                case KNX_DPT_Typ.DPT3_3Bit_Control: return (1);       //EIS 2-DIMSTEP
                // DPT6 takes code 2, which puts it between DPT3 (1) and DPT4 (3); its case is
                // placed before DPT4 only because the codes are listed in ascending order.
                case KNX_DPT_Typ.DPT6_1Byte_Signed: return (2);       // act as EIS 6-Percent_Value
                // DPT4 and DPT5_1Byte_Unsigned share code 3, while the two scaled DPT5 variants
                // get their own codes, 4 and 5.
                case KNX_DPT_Typ.DPT4_1Byte_Character: return (3);    //EIS13-ASCII-Character
                case KNX_DPT_Typ.DPT5_1Byte_Unsigned: return (3);     //EIS6-1BYTE_SCALING
                case KNX_DPT_Typ.DPT5_1Byte_100: return (4);     //EIS6-1BYTE_SCALING
                case KNX_DPT_Typ.DPT5_1Byte_360: return (5);     //EIS6-1BYTE_SCALING
                case KNX_DPT_Typ.DPT7_2Byte_Unsigned: return (6);     //EIS 10
                case KNX_DPT_Typ.DPT8_2Byte_Signed: return (7);       // EIS 10
                case KNX_DPT_Typ.DPT9_KNX_Float : return (8);     //EIS5-KNX-FLOAT
                // The four date layouts take codes 9 to 12 and the two time formats take 13 and
                // 14, so dates come before times even though DPT11 is higher than DPT10.
                case KNX_DPT_Typ.DPT11_Date_ttmmjjjj: return (9);    //EIS4-Date
                case KNX_DPT_Typ.DPT11_Date_ttmmjj: return (10);     //EIS4-Date
                case KNX_DPT_Typ.DPT11_Date_mmttjjjj: return (11);    //EIS4-Date
                case KNX_DPT_Typ.DPT11_Date_mmttjj: return (12);     //EIS4-Date
                case KNX_DPT_Typ.DPT10_Time_24h: return (13);     //EIS3-Time
                case KNX_DPT_Typ.DPT10_Time_12h: return (14);     //EIS3-Time
                // Signed DPT13 takes 15 and unsigned DPT12 takes 16, the reverse of their DPT
                // numbers.
                case KNX_DPT_Typ.DPT13_4Byte_Signed: return (15);    //EIS11-4BYTE_SIGEND
                case KNX_DPT_Typ.DPT12_4Byte_Unsigned: return (16);    //EIS11-4BYTE_SIGEND
                case KNX_DPT_Typ.DPT14_IEEE_Float: return (17);    //EIS9-IEEE-FLOAT
                case KNX_DPT_Typ.DPT16_14Byte_String: return (19);    //EIS15-ASCII-STRING
                // This also catches DPT_undefined and any DPT member not listed above.
                default: throw(new Exception("unsupported KNX-Type"));
            }
        }
        /// <summary>
        /// All four one-byte numeric types, DPT5 in its three variants and DPT6, map to EIS6; all
        /// date and time variants collapse to EIS4 and EIS3.
        /// </summary>
        public static KNX_EIS_Typ ToEIS(KNX_DPT_Typ _DPT)
        {
            switch (_DPT)
            {
                
                // Here an undefined DPT gives an undefined EIS instead of an exception.
                case KNX_DPT_Typ.DPT_undefined: return (KNX_EIS_Typ.undefined);
                case KNX_DPT_Typ.DPT1_1Bit_EinAus: return (KNX_EIS_Typ.EIS1_1Bit_Switch);        //EIS 1-EIN-AUS
                case KNX_DPT_Typ.DPT2_1Bit_Control: return (KNX_EIS_Typ.EIS8_2Bit_Priority_Control);       //EIS 8-CONTROL_1_BIT
                case KNX_DPT_Typ.DPT3_3Bit_Control: return (KNX_EIS_Typ.EIS2_4Bit_Dimming_Control);       //EIS 2-DIMSTEP
                case KNX_DPT_Typ.DPT4_1Byte_Character: return (KNX_EIS_Typ.EIS13_1Byte_ASCII_Character);    //EIS13-ASCII-Character
                case KNX_DPT_Typ.DPT5_1Byte_Unsigned: return (KNX_EIS_Typ.EIS6_1Byte_Scaling);     //EIS6-1BYTE_SCALING
                case KNX_DPT_Typ.DPT5_1Byte_100: return (KNX_EIS_Typ.EIS6_1Byte_Scaling);     //EIS6-1BYTE_SCALING
                case KNX_DPT_Typ.DPT5_1Byte_360: return (KNX_EIS_Typ.EIS6_1Byte_Scaling);     //EIS6-1BYTE_SCALING
                case KNX_DPT_Typ.DPT6_1Byte_Signed: return (KNX_EIS_Typ.EIS6_1Byte_Scaling);       // act as EIS 6-Percent_Value
                // The signed and unsigned 2-byte types share one EIS type, and so do the 4-byte
                // pair below.
                case KNX_DPT_Typ.DPT7_2Byte_Unsigned: return (KNX_EIS_Typ.EIS10_2Byte_Signed_Unsigend);     //EIS 10
                case KNX_DPT_Typ.DPT8_2Byte_Signed: return (KNX_EIS_Typ.EIS10_2Byte_Signed_Unsigend);       // EIS 10
                case KNX_DPT_Typ.DPT9_KNX_Float: return (KNX_EIS_Typ.EIS5_2Byte_KNX_Float);     //EIS5-KNX-FLOAT
                case KNX_DPT_Typ.DPT10_Time_24h: return (KNX_EIS_Typ.EIS3_3Byte_Time);     //EIS3-Time
                case KNX_DPT_Typ.DPT10_Time_12h: return (KNX_EIS_Typ.EIS3_3Byte_Time);     //EIS3-Time
                case KNX_DPT_Typ.DPT11_Date_ttmmjjjj: return (KNX_EIS_Typ.EIS4_3Byte_Date);    //EIS4-Date
                case KNX_DPT_Typ.DPT11_Date_ttmmjj: return (KNX_EIS_Typ.EIS4_3Byte_Date);     //EIS4-Date
                case KNX_DPT_Typ.DPT11_Date_mmttjjjj: return (KNX_EIS_Typ.EIS4_3Byte_Date);    //EIS4-Date
                case KNX_DPT_Typ.DPT11_Date_mmttjj: return (KNX_EIS_Typ.EIS4_3Byte_Date);     //EIS4-Date
                case KNX_DPT_Typ.DPT12_4Byte_Unsigned: return (KNX_EIS_Typ.EIS11_4Byte_Signed_Unsigend);    //EIS11-4BYTE_SIGEND
                case KNX_DPT_Typ.DPT13_4Byte_Signed: return (KNX_EIS_Typ.EIS11_4Byte_Signed_Unsigend);    //EIS11-4BYTE_SIGEND
                
                case KNX_DPT_Typ.DPT14_IEEE_Float: return (KNX_EIS_Typ.EIS9_4Byte_IEEE_Float);    //EIS9-IEEE-FLOAT
                case KNX_DPT_Typ.DPT16_14Byte_String: return (KNX_EIS_Typ.EIS15_14Byte_ASCII_String);    //EIS15-ASCII-STRING
                // Any DPT member not listed, apart from DPT_undefined, throws.
                default: throw(new Exception("unsupported KNX-Type"));
            }
        }
        /// <summary>
        /// Groups the DPTs by size: bits for DPT1 to DPT3, one byte for DPT4 to DPT6, two bytes for
        /// DPT7 to DPT9, three bytes for DPT10 and DPT11, four bytes for DPT12 to DPT14, and 14
        /// bytes for DPT16.
        /// </summary>
        public static KNX_TPB_Typ ToTPB(KNX_DPT_Typ _DPT)
        {
            switch (_DPT)
            {
                // As in ToEIS, undefined maps to an undefined result instead of throwing.
                case KNX_DPT_Typ.DPT_undefined: return (KNX_TPB_Typ.TPB_undefined);
                case KNX_DPT_Typ.DPT1_1Bit_EinAus: return (KNX_TPB_Typ.TPB_Bits);        //EIS 1-EIN-AUS
                case KNX_DPT_Typ.DPT2_1Bit_Control: return (KNX_TPB_Typ.TPB_Bits);       //EIS 8-CONTROL_1_BIT
                case KNX_DPT_Typ.DPT3_3Bit_Control: return (KNX_TPB_Typ.TPB_Bits);       //EIS 2-DIMSTEP
                case KNX_DPT_Typ.DPT4_1Byte_Character: return (KNX_TPB_Typ.TPB_1Byte);    //EIS13-ASCII-Character
                case KNX_DPT_Typ.DPT5_1Byte_Unsigned: return (KNX_TPB_Typ.TPB_1Byte);     //EIS6-1BYTE_SCALING
                case KNX_DPT_Typ.DPT5_1Byte_100: return (KNX_TPB_Typ.TPB_1Byte);     //EIS6-1BYTE_SCALING
                case KNX_DPT_Typ.DPT5_1Byte_360: return (KNX_TPB_Typ.TPB_1Byte);     //EIS6-1BYTE_SCALING
                case KNX_DPT_Typ.DPT6_1Byte_Signed: return (KNX_TPB_Typ.TPB_1Byte);       // act as EIS 6-Percent_Value
                case KNX_DPT_Typ.DPT7_2Byte_Unsigned: return (KNX_TPB_Typ.TPB_2Byte);     //EIS 10
                case KNX_DPT_Typ.DPT8_2Byte_Signed: return (KNX_TPB_Typ.TPB_2Byte);       // EIS 10
                // The KNX float is a 2-byte value, unlike the 4-byte IEEE float in DPT14.
                case KNX_DPT_Typ.DPT9_KNX_Float: return (KNX_TPB_Typ.TPB_2Byte);     //EIS5-KNX-FLOAT
                case KNX_DPT_Typ.DPT10_Time_24h: return (KNX_TPB_Typ.TPB_3Byte);     //EIS3-Time
                case KNX_DPT_Typ.DPT10_Time_12h: return (KNX_TPB_Typ.TPB_3Byte);     //EIS3-Time
                case KNX_DPT_Typ.DPT11_Date_ttmmjjjj: return (KNX_TPB_Typ.TPB_3Byte);    //EIS4-Date
                case KNX_DPT_Typ.DPT11_Date_ttmmjj: return (KNX_TPB_Typ.TPB_3Byte);     //EIS4-Date
                case KNX_DPT_Typ.DPT11_Date_mmttjjjj: return (KNX_TPB_Typ.TPB_3Byte);    //EIS4-Date
                case KNX_DPT_Typ.DPT11_Date_mmttjj: return (KNX_TPB_Typ.TPB_3Byte);     //EIS4-Date
                case KNX_DPT_Typ.DPT12_4Byte_Unsigned: return (KNX_TPB_Typ.TPB_4Byte);    //EIS11-4BYTE_SIGEND
                case KNX_DPT_Typ.DPT13_4Byte_Signed: return (KNX_TPB_Typ.TPB_4Byte);    //EIS11-4BYTE_SIGEND
                case KNX_DPT_Typ.DPT14_IEEE_Float: return (KNX_TPB_Typ.TPB_4Byte);    //EIS9-IEEE-FLOAT
                // DPT16 is the only type in the 14-byte class.
                case KNX_DPT_Typ.DPT16_14Byte_String: return (KNX_TPB_Typ.TPB_14Byte);    //EIS15-ASCII-STRING
                default: throw(new Exception("unsupported KNX-Type"));
            }
        }
    }
}
