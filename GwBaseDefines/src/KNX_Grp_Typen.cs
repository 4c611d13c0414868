/*
 * Enumerations that classify KNX group values under several schemes, plus a bus priority. The
 * members mix explicit and implicit values. An implicit member takes the previous value plus one,
 * so its number depends on every member above it, and inserting a member shifts all the later
 * ones. The values -1 and -2 mark undefined and unusable entries.
 */
namespace GwBaseDefines
{
  public enum KNX_TPB_Typ
  {
    TPB_undefined = -1,

    TPB_Bits      = 0,

    TPB_1Byte     = 1,

    TPB_2Byte     = 2,

    TPB_3Byte     = 3,

    TPB_4Byte     = 4,

    TPB_14Byte    = 14,

    /// <summary>
    /// Implicit numbering counts on from 14, so TPB_Unknown is 15 and TPB_OCTET is 21.
    /// </summary>
    TPB_Unknown,
    TPB_BOOL,
    TPB_INT8,
    TPB_INT16,
    TPB_INT24,
    TPB_INT32,
    TPB_OCTET
  }

  public enum KNX_u8_Typ
  {
    /// <summary>
    /// The named values after undefined run from 0 to 19 without gaps.
    /// </summary>
    undefined        = -1,

    ku8t_1Bit        = 0,

    ku8t_4Bit        = 1,

    ku8t_1ByteS      = 2,

    ku8t_1ByteU      = 3,

    ku8t_1Byte100    = 4,

    ku8t_1Byte360    = 5,

    ku8t_2ByteS      = 6,

    ku8t_2ByteU      = 7,

    ku8t_2ByteKNXF   = 8,

    ku8t_DateTTMMJJJJ = 9,

    ku8t_DateTTMMJJ = 10,

    ku8t_DateMMTTJJJJ = 11,

    ku8t_DateMMTTJJ   = 12,

    ku8t_Time24       = 13,

    ku8t_Time12       = 14,

    ku8t_4ByteS       = 15,

    ku8t_4ByteU       = 16,

    ku8t_IEEE         = 17,

    ku8t_Access       = 18,

    ku8t_KNXStr       = 19
  }

  public enum KNX_DPT_Typ
  {
    DPT_unusable = -2,
    /// <summary>
    /// DPT_undefined shares -1 with UINVALID, and it differs from DPT_Undefined (21) only in case.
    /// </summary>
    DPT_undefined = -1,
    /// <summary>
    /// DPT1 starts at 0 and the rest count on, so DPT16_14Byte_String is 20. The groups below
    /// follow from 21 up to DPT_STRING at 63.
    /// </summary>
    DPT1_1Bit_EinAus = 0,
    DPT2_2Bit_Control,
    DPT3_4Bit_Control,
    DPT4_1Byte_Character,
    DPT5_1Byte_Unsigned,
    DPT5_1Byte_100,
    DPT5_1Byte_360,
    DPT6_1Byte_Signed,
    DPT7_2Byte_Unsigned,
    DPT8_2Byte_Signed,
    DPT9_KNX_Float,
    DPT10_Time_24h,
    DPT10_Time_12h,
    DPT11_Date_ttmmjjjj,
    DPT11_Date_ttmmjj,
    DPT11_Date_mmttjjjj,
    DPT11_Date_mmttjj,
    DPT12_4Byte_Unsigned,
    DPT13_4Byte_Signed,
    DPT14_IEEE_Float,
    DPT16_14Byte_String,
    /// <summary>
    /// The names the group addresses carry (ConvertDPT maps them to the gateway's type codes).
    /// </summary>
    DPT_Undefined,
    DPT_Unknown,
    /// <summary>
    /// DPT_Switch (23) is a different member from DPT_SWITCH (44).
    /// </summary>
    DPT_Switch,
    DPT_Bool,
    DPT_Control,
    DPT_Scaling,
    DPT_Value_1_Ucount,
    DPT_Value_1_Count,
    DPT_Bits_4,
    DPT_Bits_1,
    DPT_Value_2_Ucount,
    DPT_Value_2_Count,
    DPT_Value_Temp,
    DPT_Value_Tempd,
    DPT_Value_Tempa,
    DPT_Value_Lux,
    DPT_Value_Wsp,
    DPT_Value_Pres,
    DPT_Value_Humidity,
    DPT_Value_Ppm,
    DPT_Value_AirQuality,
    DPT_Value_Volume,
    DPT_String_ASCII,
    /// <summary>
    /// The value encodings of ConvertKNXStringData.
    /// </summary>
    DPT_SWITCH,
    DPT_DIMMSTEP,
    DPT_CHAR,
    DPT_BYTE,
    DPT_RAW,
    DPT_ANGLE,
    DPT_SCALING,
    DPT_PERCENTU16,
    DPT_PERCENTV16,
    DPT_VALUE,
    DPT_TIMEDAY,
    DPT_TIME,
    DPT_DATE,
    DPT_DATETIME,
    DPT_DATEUS,
    DPT_DATETIMEUS,
    DPT_UCOUNT8,
    DPT_COUNT8,
    DPT_FLOAT,
    DPT_STRING,
    /// <summary>
    /// No type: a trigger whose group address is not in the project. MemoryAccessDirect tests
    /// for -1.
    /// </summary>
    UINVALID = -1
  } // KNX_DPT_Typ

  public enum KNX_EIS_Typ
  {
    unusable = -2,
    undefined = -1,
    /// <summary>
    /// Starting at 1 makes each EISn equal n, up to EIS15 = 15, and the names after it continue
    /// from 16. No member is 0, which is the enum's default value.
    /// </summary>
    EIS1_1Bit_Switch = 1,
    EIS2_4Bit_Dimming_Control,
    EIS3_3Byte_Time,
    EIS4_3Byte_Date,
    EIS5_2Byte_KNX_Float,
    EIS6_1Byte_Scaling,
    EIS7_1Bit_Drive_Control,
    EIS8_2Bit_Priority_Control,
    EIS9_4Byte_IEEE_Float,
    EIS10_2Byte_Signed_Unsigend,
    EIS11_4Byte_Signed_Unsigend,
    EIS12_4Byte_Access_Control,
    EIS13_1Byte_ASCII_Character,
    EIS14_1Byte_Signed_Unsigned,
    EIS15_14Byte_ASCII_String,
    EIS_Undefined,
    EIS_Unknown,
    EIS_Switch,
    EIS_Bool,
    EIS_Control,
    EIS_Int8,
    EIS_Charakter,
    EIS_ValueFixPoint,
    EIS_ValueFloat,
    EIS_ValueFloatE3,
    EIS_ValueFloatE2,
    EIS_Int32,
    EIS_Float,
    EIS_CharakterBlock
  } // KNX_EIS_Typ

  public enum KnxPriority
  {
    /// <summary>
    /// Explicit codes 0 to 3; System is also the default value.
    /// </summary>
    System = 0,
    Height = 1,
    Normal = 2,
    Low = 3
  }
}
