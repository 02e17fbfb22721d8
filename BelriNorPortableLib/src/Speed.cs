using System;

namespace BelriNorPortableLib
{
    /// <summary>
    /// Stored in meters per second. The display unit is static and shared by all instances, and
    /// defaults to km/h.
    /// </summary>
    public class Speed : MultiUnitValue
    {
        public enum ESpeedUnits
        {
            Mtps,
            Kmph,
            Kts,
            Miph,
            MaxUseableRange,
            None
        };

        /// <summary>
        /// Indexed by ESpeedUnits, so the order must match the enum. MaxUseableRange and None have
        /// no entry.
        /// </summary>
        private static double[] m_aFactorsMpsToDisplayUnit =
        {
            1,          // MPS
            3.6,        // KM/H
            1.94384449, // KTS
            2.23693629  // Miles/H
        };

        private static ESpeedUnits m_eDisplayUnit = ESpeedUnits.Kmph;

        private double m_fSpdMps;

        /// <summary>
        /// Cycles m/s -&gt; km/h -&gt; kts -&gt; mph -&gt; m/s.
        /// </summary>
        public static void IncrementSetting()
        {
            int nTmp = (int)m_eDisplayUnit;

            nTmp++;
            if (nTmp == (int)ESpeedUnits.MaxUseableRange)
            {
                nTmp = (int)ESpeedUnits.Mtps;
            }
            m_eDisplayUnit = (ESpeedUnits)nTmp;
        }

        // public method: Use "SelectedGlobalSpeedUnit" to get the actually chosen unit. 
        // Do only use this unit for output to user.
        public static ESpeedUnits SelectedGlobalSpeedUnit
        {
            get { return m_eDisplayUnit; }
            set { m_eDisplayUnit = value; }
        }

        // !!!! Do not use this unit for computation, only for output to user. !!!!
        // This property is read for providing the user interface with data, after the user unit
        // was set up in "BelriNorCmnAppVars".
        public override double ValueInDisplayUnit
        {
            get { return (m_fSpdMps * m_aFactorsMpsToDisplayUnit[(int)m_eDisplayUnit]); }
            set { m_fSpdMps = (value / m_aFactorsMpsToDisplayUnit[(int)m_eDisplayUnit]); }
        }

        // This is the only unit that should be used internally by any algorithm.
        // Convert only for communication with the user/plugin.
        public override double Value
        {
            get { return m_fSpdMps; }
            set { m_fSpdMps = value; }
        }

        public void SetValueRoundedToDisplayUnit(double fValueInMps, double fPrecision)
        {
            ValueInDisplayUnit = GetValueRoundedToDisplayUnit(fValueInMps, fPrecision);
        }

        /// <summary>
        /// For example 10 m/s shown in km/h with precision 1 gives 36. The result is in the display
        /// unit.
        /// </summary>
        public static double GetValueRoundedToDisplayUnit(double fValueInMps, double fPrecision)
        {
            return (Math.Round(fValueInMps * m_aFactorsMpsToDisplayUnit[(int)m_eDisplayUnit] / fPrecision) * fPrecision);
        }

        public static String UnitAsString
        {
            get
            {
                string strUnit = "UNDEF";

                switch (m_eDisplayUnit)
                {
                    case ESpeedUnits.Mtps:
                        strUnit = "MPS (m/s)";
                        break;
                    case ESpeedUnits.Kmph:
                        strUnit = "KMPH (km/h)";
                        break;
                    case ESpeedUnits.Kts:
                        strUnit = "KTS (nm/h)";
                        break;
                    case ESpeedUnits.Miph:
                        strUnit = "MPH (mph)";
                        break;
                }

                return strUnit;
            }
        }
    }
}
