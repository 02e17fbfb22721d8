using System.Collections.Generic;
using System.ComponentModel;
using BelriNorPortableLib;

namespace LorneRen
{
    /// <summary>
    /// A navaid as the property grid edits it. The coordinates are text, as the files hold them;
    /// Filename is the file the record is written back to.
    /// </summary>
    public class PropertyGridNavAid
    {
        public string Filename { get; set; } = "";
        public string ID { get; set; } = "";
        [TypeConverter(typeof(UniqueFrequencyListConverter))]
        public string Freq { get; set; } = "";
        public ENavAidType Type { get; set; }
        public string LocationLat { get; set; } = "";
        public string LocationLong { get; set; } = "";
    }

    /// <summary>
    /// An airport: a navaid with a code and a name. AllRunways holds the same runway objects as
    /// PropertyGridNavigationData.AllRunways.
    /// </summary>
    public class PropertyGridAirport : PropertyGridNavAid
    {
        public string Code { get; set; } = "";
        public string Name { get; set; } = "";
        public List<PropertyGridRunway> AllRunways { get; } = new List<PropertyGridRunway>();
    }

    /// <summary>
    /// A runway, written under the airport whose Code equals LinkedToAirport. Lengths and
    /// altitudes in metres, angles in degrees.
    /// </summary>
    public class PropertyGridRunway
    {
        public string Filename { get; set; } = "";
        [TypeConverter(typeof(AirportListConverter))]
        public string LinkedToAirport { get; set; } = "";
        public string LocationLat { get; set; } = "";
        public string LocationLong { get; set; } = "";
        public double Length { get; set; }
        public double Course { get; set; }
        public double Altitude { get; set; }
        public string PrimaryID { get; set; } = "";
        [TypeConverter(typeof(UniqueILSFrequencyListConverter))]
        public string PrimaryFreq { get; set; } = "";
        public double PrimaryGlideslopeAngle { get; set; }
        public double PrimaryGlideSlopeCapturingAltitude { get; set; }
        public string ReverseID { get; set; } = "";
        [TypeConverter(typeof(UniqueILSFrequencyListConverter))]
        public string ReverseFreq { get; set; } = "";
        public double ReverseGlideslopeAngle { get; set; }
        public double ReverseGlideSlopeCapturingAltitude { get; set; }
    }

    /// <summary>
    /// Offers the codes of the loaded airports; PropertyGridNavigationData.UpdateAirportList fills
    /// the list. Other text may still be typed.
    /// </summary>
    public class AirportListConverter : StringConverter
    {
        public static List<string> Airports { get; } = new List<string>();
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { return new StandardValuesCollection(Airports); }
    }

    /// <summary>
    /// Offers the navaid frequencies not yet in use; PropertyGridNavigationData.UpdateUniqueFrequencyList
    /// fills the list.
    /// </summary>
    public class UniqueFrequencyListConverter : StringConverter
    {
        public static List<string> UniqueFrequencies { get; } = new List<string>();
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { return new StandardValuesCollection(UniqueFrequencies); }
    }

    /// <summary>
    /// Offers the ILS frequencies not yet in use; PropertyGridNavigationData.UpdateUniqueFrequencyList
    /// fills the list.
    /// </summary>
    public class UniqueILSFrequencyListConverter : StringConverter
    {
        public static List<string> UniqueILSFrequencies { get; } = new List<string>();
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { return new StandardValuesCollection(UniqueILSFrequencies); }
    }
}
