/*
 * Static helpers used across the library: duration and GPS-fix text, a 32-bit byte hash, and
 * conversion between generic flight modes and per-vehicle byte mode values. The mode conversions
 * search either PlaneModes or CopterModes, chosen by one static vehicle class. That class defaults
 * to Copter, so SetCurrentVehicleType must be called before lookups for a fixed-wing vehicle, and
 * the setting applies to every caller at once. The short and speakable name helpers turn a generic
 * mode into display or speech text.
 */
using System;

namespace BelriNorPortableLib
{
    public class BelriNorCommon
    {
        #region Public_Enums_Structs_Classes
        public enum EBelriNorReturnCodes
        {
            None = 0,
            SystemNotYetPowered = 1,
            CapturingAlreadyOngoing = 2,
            NormalNotYetCaptured = 3,
            InvalidParameter = 4,
            NoGravityVectorsRecorded = 5,
            OnlyNormal = 6,
            Fully = 7,
            Max = 8
        };

        /// <summary>
        /// These numeric values belong to the library and do not match the vehicle's byte values;
        /// conversion in either direction goes through PlaneModes or CopterModes.
        /// </summary>
        public enum EGenericFlightControllerModes
        {
            NONE = 0,
            MANUAL = 1,
            CIRCLE = 2,
            STABILIZE = 3,
            TRAINING = 4,
            ACRO = 5,
            FBWA = 6,
            FBWB = 7,
            CRUISE = 8,
            AUTOTUNE = 9,
            AUTO = 10,
            RETURN_TO_LAUNCH = 11,
            LOITER = 12,
            LAND = 13,
            GUIDED = 14,
            INITIALIZING = 15,
            //Copter additional modes (Copter names are used as the Generic ones as well)
            ALTITUDE_HOLD = 16,
            POSITION = 17,
            OF_LOITER = 18,
            DRIFT = 19,
            SPORT = 20,
            FLIP = 21,
            POS_HOLD = 22,
        };

        public enum EVehicleClass
        {
            Copter = 0,
            FixedWing = 1,
        };
        #endregion //Public_Enums_Structs_Classes

        /// <summary>
        /// Days and hours are folded into the minute count, and fractions of a second are dropped.
        /// So 1 h 5 min 7.9 s gives "65:07", and 2 h 5 min gives "125:00"; any negative span gives
        /// "--:--".
        /// </summary>
        public static string GetDurationAsString(TimeSpan duration)
        {
            string strDuration = "--:--";

            if (duration.TotalSeconds >= 0)
            {
                strDuration = (duration.Days * 24 * 60 + duration.Hours * 60 + duration.Minutes).ToString("00") + ":" + duration.Seconds.ToString("00");
            }
            return (strDuration);
        }
        /// <summary>
        /// Runs 32-bit FNV-1a over the bytes, then applies extra shift-add and shift-xor mixing so
        /// small input changes spread over more bits. Because of params, callers can pass single
        /// bytes; an empty input returns the mixed starting value.
        /// </summary>
        public static int ComputeHash(params Byte[] data)
        {
            // The constant is larger than int allows, so unchecked reinterprets it as a negative
            // int instead of failing.
            int nHash = unchecked((int)2166136261);

            for (int i = 0; i < data.Length; i++)
                nHash = unchecked((nHash ^ data[i]) * 16777619);

            nHash += nHash << 13;
            // On int, >> is an arithmetic shift, so a negative hash copies its sign bit downward;
            // the result differs from an unsigned run of the same steps.
            nHash ^= nHash >> 7;
            nHash += nHash << 3;
            nHash ^= nHash >> 17;
            nHash += nHash << 5;
            return (nHash);
        }
        /// <summary>
        /// Codes 0 and 1 both read as no fix, and any code outside 0 to 5 keeps the "-"
        /// placeholder.
        /// </summary>
        public static string GetGPSFixType(int nGPSFixType)
        {
            string strGPSFixType = "-";

            //From MAVLink common.h
            //FIXED 0,  ///< No GPS connected
            //FIXED 1,  ///< No position information, GPS is connected
            //FIXED 2,  ///< 2D position
            //FIXED 3,  ///< 3D position
            //FIXED 4,  ///< DGPS/SBAS aided 3D position
            //FIXED 5,	///< RTK
            switch(nGPSFixType)
            {
                case 0 :
                case 1 :
                {
                    strGPSFixType = "NoFix";
                    break;
                }
                case 2 :
                {
                    strGPSFixType = "2D";
                    break;
                }
                case 3 :
                {
                    strGPSFixType = "3D";
                    break;
                }
                case 4 :
                {
                    strGPSFixType = "DGPS";
                    break;
                }
                case 5 :
                {
                    strGPSFixType = "RTK";
                    break;
                }
            }
            return (strGPSFixType);
        }

        #region Public_Structs
        /// <summary>
        /// One row of a vehicle's mode table. Lookups scan a table in order and stop at the first
        /// row whose field matches.
        /// </summary>
        public class ModeMapping
        {
            public EGenericFlightControllerModes GenericMode { get; set; }
            public Byte ValueCustomMode { get; set; }
        };
        #endregion //Public_Structs

        /// <summary>
        /// Writes the static state that both mode lookups read, so it changes the result of all
        /// later calls from every caller.
        /// </summary>
        public static void SetCurrentVehicleType(EVehicleClass eCurrentVehicleType)
        {
            m_eCurrentVehicleType = eCurrentVehicleType;
        }
        /// <summary>
        /// The same byte means different modes per vehicle: 2 is STABILIZE for FixedWing but
        /// ALTITUDE_HOLD for Copter. Bytes with no row, such as 9 for FixedWing or 12 for Copter,
        /// give NONE.
        /// </summary>
        public static EGenericFlightControllerModes GetGenericFlightControllerMode(Byte customMode)
        {
            EGenericFlightControllerModes eGenericMode = EGenericFlightControllerModes.NONE;

            if (m_eCurrentVehicleType == EVehicleClass.FixedWing)
            {
                foreach (ModeMapping aMapping in BelriNorCommon.PlaneModes)
                {
                    if (aMapping.ValueCustomMode == customMode)
                    {
                        eGenericMode = aMapping.GenericMode;
                        break;
                    }
                }
            }
            else if (m_eCurrentVehicleType == EVehicleClass.Copter)
            {
                foreach (ModeMapping aMapping in BelriNorCommon.CopterModes)
                {
                    if (aMapping.ValueCustomMode == customMode)
                    {
                        eGenericMode = aMapping.GenericMode;
                        break;
                    }
                }
            }

            return (eGenericMode);
        }
        /// <summary>
        /// The underscore replacement must run last, because the longer names are matched with
        /// their underscores still in place. For example, ALTITUDE_HOLD becomes ALT_HOLD and then
        /// "ALT HOLD", and POS_HOLD becomes "POS HOLD".
        /// </summary>
        public static string GetShortFlightControllerMode(EGenericFlightControllerModes eGenericMode)
        {
            return (eGenericMode.ToString().
                Replace("RETURN_TO_LAUNCH", "RTL").
                Replace("ALTITUDE_HOLD", "ALT_HOLD").
                Replace("INITIALIZING", "INIT").
                Replace("STABILIZE", "STAB").
                Replace('_', ' '));
        }
        /// <summary>
        /// Letter groups are spelled out for speech, so FBWB becomes "F B W B" and OF_LOITER
        /// becomes "OPTICAL FLOW LOITER". Other names only lose their underscores, so
        /// RETURN_TO_LAUNCH becomes "RETURN TO LAUNCH".
        /// </summary>
        public static string GetSpeakableFlightControllerMode(EGenericFlightControllerModes eGenericMode)
        {
            return (eGenericMode.ToString().
                Replace("FBWA", "F B W A").
                Replace("FBWB", "F B W B").
                Replace("OF_LOITER", "OPTICAL FLOW LOITER").
                Replace("POS_HOLD", "POSITION HOLD").
                Replace('_', ' '));
        }
        /// <summary>
        /// 255 marks a mode missing from the current vehicle's table, for example POS_HOLD while
        /// FixedWing is set, or NONE for either vehicle.
        /// </summary>
        public static Byte GetCustomFlightControllerMode(EGenericFlightControllerModes eGenericMode)
        {
            Byte customMode = 255;

            if (m_eCurrentVehicleType == EVehicleClass.FixedWing)
            {
                foreach (ModeMapping aMapping in BelriNorCommon.PlaneModes)
                {
                    if (aMapping.GenericMode == eGenericMode)
                    {
                        customMode = aMapping.ValueCustomMode;
                        break;
                    }
                }
            }
            else if (m_eCurrentVehicleType == EVehicleClass.Copter)
            {
                foreach (ModeMapping aMapping in BelriNorCommon.CopterModes)
                {
                    if (aMapping.GenericMode == eGenericMode)
                    {
                        customMode = aMapping.ValueCustomMode;
                        break;
                    }
                }
            }
            return (customMode);
        }

        /// <summary>
        /// The byte values are not contiguous: 9 and 13 have no row, so those bytes map to NONE.
        /// </summary>
        public static ModeMapping[] PlaneModes = {
            new ModeMapping { GenericMode = EGenericFlightControllerModes.MANUAL, ValueCustomMode = 0 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.CIRCLE, ValueCustomMode = 1 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.STABILIZE, ValueCustomMode = 2 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.TRAINING, ValueCustomMode = 3 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.ACRO, ValueCustomMode = 4 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.FBWA, ValueCustomMode = 5 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.FBWB, ValueCustomMode = 6 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.CRUISE, ValueCustomMode = 7 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.AUTOTUNE, ValueCustomMode = 8 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.AUTO, ValueCustomMode = 10 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.RETURN_TO_LAUNCH, ValueCustomMode = 11 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.LOITER, ValueCustomMode = 12 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.LAND, ValueCustomMode = 14 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.GUIDED, ValueCustomMode = 15 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.INITIALIZING, ValueCustomMode = 16 }
        };

        /// <summary>
        /// These bytes map to different modes than in PlaneModes, and 12 has no row.
        /// </summary>
        public static ModeMapping[] CopterModes = {
            new ModeMapping { GenericMode = EGenericFlightControllerModes.STABILIZE, ValueCustomMode = 0 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.ACRO, ValueCustomMode = 1 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.ALTITUDE_HOLD, ValueCustomMode = 2 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.AUTO, ValueCustomMode = 3 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.GUIDED, ValueCustomMode = 4 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.LOITER, ValueCustomMode = 5 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.RETURN_TO_LAUNCH, ValueCustomMode = 6 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.CIRCLE, ValueCustomMode = 7 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.POSITION, ValueCustomMode = 8 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.LAND, ValueCustomMode = 9 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.OF_LOITER, ValueCustomMode = 10 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.DRIFT, ValueCustomMode = 11 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.SPORT, ValueCustomMode = 13 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.FLIP, ValueCustomMode = 14 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.AUTOTUNE, ValueCustomMode = 15 },
            new ModeMapping { GenericMode = EGenericFlightControllerModes.POS_HOLD, ValueCustomMode = 16 }
        };

        /// <summary>
        /// Starts as Copter, so the copter table is used until SetCurrentVehicleType is called. A
        /// value other than the two enum members matches neither branch, and lookups then return
        /// NONE or 255.
        /// </summary>
        private static EVehicleClass m_eCurrentVehicleType = EVehicleClass.Copter;
    };
}
