using System;

namespace BelriNorPortableLib
{
    /// <summary>
    /// Values are stored in meters. The display unit is global and static, so changing it affects
    /// every Length instance at once.
    /// </summary>
    public class Length : MultiUnitValue
    {
        public enum ELengthUnit
        {
            Meter,
            Ft,
            MaxUseableRange,
            None
        };

        // This can only be used to convert between feet and meters. 1 meter -> 3.28 ft; 1 ft -> 0.305 m
        private static double[] m_aFactorsMeterToDisplayUnit =
        {
            1,           // METER
            3.280839895  // FEET
        };

        private static ELengthUnit m_eDisplayUnit = ELengthUnit.Meter;

        private double m_fValueInMeter;

        public Length()
        {
            m_fValueInMeter = 0f;
        }

        public Length(double fValue)
        {
            m_fValueInMeter = fValue;
        }

        /// <summary>
        /// Cycles Meter -&gt; Ft -&gt; Meter and skips the sentinel values.
        /// </summary>
        public static void IncrementSetting()
        {
            int nTmp = (int)m_eDisplayUnit;

            nTmp++;
            if (nTmp == (int)ELengthUnit.MaxUseableRange)
            {
                nTmp = (int)ELengthUnit.Meter;
            }

            m_eDisplayUnit = (ELengthUnit)nTmp;
        }

        // public method: Set "SelectedGlobalLengthUnit" to the actually chosen unit. 
        // Do only use this unit for output to user.
        public static ELengthUnit SelectedGlobalLengthUnit
        {
            get { return m_eDisplayUnit; }
            set { m_eDisplayUnit = value; }
        }

        // !!!! Do not use this unit for computation, only for output to user. !!!!
        // This property is read for providing the user interface with data, after the user unit 
        // was set up in "BelriNorCmnAppVars".
        public override double ValueInDisplayUnit
        {
            get { return (m_fValueInMeter * m_aFactorsMeterToDisplayUnit[(int)m_eDisplayUnit]); }
            // Setting is the inverse of getting: 1000 entered in Ft stores about 304.8 m.
            set { m_fValueInMeter = (value / m_aFactorsMeterToDisplayUnit[(int)m_eDisplayUnit]); }
        }

        // This is the only unit that should be used internally by any algorithm. 
        // Convert only for communication with the user/plugin.
        public override double Value
        {
            get { return m_fValueInMeter; }
            set { m_fValueInMeter = value; }
        }

        public void SetValueRoundedToDisplayUnit(double fValueInMeter, double fPrecision)
        {
            ValueInDisplayUnit = GetValueRoundedToDisplayUnit(fValueInMeter, fPrecision);
        }

        /// <summary>
        /// Rounds in the display unit, not in meters. With 100 m, Ft and precision 10: 328.08
        /// becomes 330 ft. The result is in the display unit.
        /// </summary>
        public static double GetValueRoundedToDisplayUnit(double fValueInMeter, double fPrecision)
        {
            return (Math.Round(fValueInMeter * m_aFactorsMeterToDisplayUnit[(int)m_eDisplayUnit] / fPrecision) * fPrecision);
        }

        public static String UnitAsString
        {
            get
            {
                string strUnit = "UNDEF";

                switch (m_eDisplayUnit)
                {
                    case ELengthUnit.Meter:
                        strUnit = "METER";
                        break;
                    case ELengthUnit.Ft:
                        strUnit = "FEET";
                        break;
                }

                return strUnit;
            }
        }

        public static string UnitAsShortString
        {
            get
            {
                string strUnit = "-";

                switch (m_eDisplayUnit)
                {
                    case ELengthUnit.Meter:
                        strUnit = "m";
                        break;
                    case ELengthUnit.Ft:
                        strUnit = "ft";
                        break;
                }

                return strUnit;
            }
        }

        /// <summary>
        /// Meter output longer than nMaxCharacters switches to km with one decimal: 12345 m with a
        /// limit of 4 becomes "12.3km". Feet are never shortened.
        /// </summary>
        public string GetInDisplayUnitAsString(bool bWithUnit, int nMaxCharacters)
        {
            string strOutput = ValueInDisplayUnit.ToString("0");
            string strShortUnit = UnitAsShortString;

            if ( (m_eDisplayUnit == Length.ELengthUnit.Meter) && (strOutput.Length > nMaxCharacters) )
            {
                // meter is default unit, if more than 4 digits we use km as displayed unit (special case)
                double fValueInKm = ValueInDisplayUnit / 1000;
                strOutput = fValueInKm.ToString("0.0");
                strShortUnit = "km";
            }

            if ( bWithUnit )
            {
                strOutput += strShortUnit;
            }

            return strOutput;
        }
    }
}
