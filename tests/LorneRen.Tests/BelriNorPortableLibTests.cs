/*
 * Checks the BelriNorPortableLib calculations against small sample data. The covered areas are
 * navaid and airport import, lookups by ID and frequency, radio tuning from scratchpad text, ILS
 * glideslope deviation, geometry, the processing-time test cycles and unit conversion. The
 * navigation tests call ImportSamples, which builds records with Records and imports them into the
 * shared NavigationData instance. Tests that change the static culture or display units put them
 * back in a finally block so later tests in the collection see the defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using BelriNorPortableLib;
using Xunit;

namespace LorneRen.Tests
{
    /// <summary>
    /// 004 jobs. NavigationData and the unit/reference settings are static, so these tests share one
    /// collection and each one imports the sample data afresh (bFirstInSeries true).
    /// </summary>
    [Collection("BelriNor static state")]
    public class BelriNorPortableLibTests
    {
        // The sample files of gaps-004 §4, as AppCommon.ExtractDataPairsFromFile hands them over.
        private static List<KeyValuePair<string, string>> Records(string strText)
        {
            // Each line becomes a pair only when it splits into exactly two parts on '=', so "
            // Freq=" still gives ("Freq", "") and a line with two '=' signs is dropped. Trim also
            // removes a '\r' left by splitting on '\n' alone.
            var aRecords = new List<KeyValuePair<string, string>>();
            foreach (string strLine in strText.Split('\n'))
            {
                string[] astrParts = strLine.Split('=');
                if (astrParts.Length == 2)
                    aRecords.Add(new KeyValuePair<string, string>(astrParts[0].Trim(), astrParts[1].Trim()));
            }
            return aRecords;
        }

        private const string NavaidsFile = @"FILEVERSION=1.0
ID=TSA
  Type=VORDME
  Freq=113.10
  Lat=47.4647
  Long=8.5492
ID=TSB
  Type=VOR
  Freq=114.85
  Lat=47.2000
  Long=8.9000
ID=FIXA
  Type=GPSFIX
  Freq=
  Lat=47.3000
  Long=8.7000";

        /// <summary>
        /// XXAA carries one runway, index 0, with both approaches; XXBB has no runway keys and an
        /// empty frequency.
        /// </summary>
        private const string AirportsFile = @"FILEVERSION=1.0
CODE=XXAA
  NAME=Testville
  ID=TVL
  Freq=112.30
  Lat=47.4600
  Long=8.5500
  Runway.0.Lat=47.4580
  Runway.0.Long=8.5480
  Runway.0.Length=3000
  Runway.0.Course=140
  Runway.0.Altitude=430
  Runway.0.Approach.ID=14
  Runway.0.Approach.Freq=108.30
  Runway.0.Approach.GlideslopeAngle=3
  Runway.0.Approach.InitialAlt=1000
  Runway.0.ReverseApproach.ID=32
  Runway.0.ReverseApproach.Freq=108.35
  Runway.0.ReverseApproach.GlideslopeAngle=3
  Runway.0.ReverseApproach.InitialAlt=1000
CODE=XXBB
  NAME=Otherton
  ID=OTN
  Freq=
  Lat=47.1000
  Long=9.0000";

        private static NavigationData ImportSamples()
        {
            NavigationData nav = NavigationData.Instance;
            // The third argument true starts a new series, so every call replaces the earlier
            // data; both imports must report success.
            Assert.True(nav.ImportNavaidsFromRecords("navaids.base.txt", Records(NavaidsFile), true));
            Assert.True(nav.ImportAirportsFromRecords("airports.base.txt", Records(AirportsFile), true));
            return nav;
        }

        [Fact]
        public void ImportedNavaidsAndAirportsAreFoundByIdAndFrequency()
        {
            // Importing twice as first in series replaces the data instead of appending to it.
            ImportSamples();
            // Three navaids and two airports after two imports show that the second import did not
            // append.
            NavigationData nav = ImportSamples();

            List<NavAid> aNavaids = nav.AllNavAids;
            Assert.Equal(new[] { "TSA", "TSB", "FIXA" }, aNavaids.ConvertAll(n => n.ID));
            Assert.Equal(new[] { "VORDME", "VOR", "GPSFIX" }, aNavaids.ConvertAll(n => n.Type.ToString()));
            Assert.Equal(47.4647, aNavaids[0].Location.Latitude);
            Assert.Equal(8.5492, aNavaids[0].Location.Longitude);

            Assert.Equal(new[] { "XXAA", "XXBB" }, nav.AllAirports.ConvertAll(a => a.Code));
            Airport xxaa = nav.GetAirportFromDB("XXAA");
            Assert.Equal("Testville", xxaa.Name);
            // OTN is the ID of airport XXBB, so GetAirportFromDB also finds an airport by its
            // navaid ID, not only by its code.
            Assert.Same(nav.AllAirports[1], nav.GetAirportFromDB("OTN"));
            Assert.Empty(nav.AllAirports[1].AllRunways);

            // Runway 14 threshold: 1500 m from the centre on 320; capture at 570 m / tan(3°).
            Runway rwy = Assert.Single(xxaa.AllRunways);
            // The 570 m in the comment above is InitialAlt 1000 minus runway altitude 430; 570 /
            // tan(3°) = 570 / 0.0524 ≈ 10876.2 m. The 1500 m is half of the 3000 m length.
            Assert.Equal(1500, BasicGeometry.GetCarthesicDistance(rwy.CenterLocation, rwy.Approach.Location), 1.0);
            Assert.Equal(320, BasicGeometry.GetBearingWith0To360Range(rwy.CenterLocation, rwy.Approach.Location), 0.1);
            Assert.Equal(10876.2, rwy.Approach.ApproachLength, 0.1);
            // The reverse threshold lies at the other end, on 140 from the centre, and its course
            // is 140 + 180 = 320.
            Assert.Equal(140, BasicGeometry.GetBearingWith0To360Range(rwy.CenterLocation, rwy.ReverseApproach.Location), 0.1);
            Assert.Equal(320, rwy.ReverseApproach.Course);

            Assert.Same(aNavaids[1], nav.GetNavAidFromDB("TSB"));
            Assert.Same(xxaa, nav.GetNavAidFromDB("TVL"));
            Assert.Same(aNavaids[1], nav.GetNavAidFromDB("114.85"));
            // "112.3" finds the airport whose Freq is written "112.30", so the lookup does not
            // need the text to match as written.
            Assert.Same(xxaa, nav.GetNavAidFromDB("112.3"));
            Assert.Null(nav.GetNavAidFromDB("999.99"));

            // A culture with a decimal comma finds the same frequencies.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.Same(aNavaids[1], nav.GetNavAidFromDB("114.85"));
                Assert.True(nav.SetILSFromScratchpad("108.35", null));
                Assert.Same(rwy.ReverseApproach, nav.ILSSettings.SelectedNavAid);
            }
            finally
            {
                // Restores the culture even when an assertion above fails.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ScratchpadAndVorTuningSetTheRadios()
        {
            NavigationData nav = ImportSamples();
            Airport xxaa = nav.GetAirportFromDB("XXAA");
            Runway rwy = xxaa.AllRunways[0];

            // "freq/course" overrides the course; without it the approach's own course is used.
            Assert.True(nav.SetILSFromScratchpad("108.3/145", null));
            Assert.Same(rwy.Approach, nav.ILSSettings.SelectedNavAid);
            Assert.Same(rwy.Approach, nav.ILSSettings.AssignedApproach);
            // Scratchpad entry counts as manual tuning.
            Assert.Equal(ERadioTuningStatus.ManuallyTuned, nav.ILSSettings.NavAidTuningStatus);
            Assert.Equal(145, nav.ILSSettings.CourseNavAid);

            Assert.True(nav.SetILSFromScratchpad("108.35", null));
            Assert.Same(rwy.ReverseApproach, nav.ILSSettings.SelectedNavAid);
            Assert.Equal(320, nav.ILSSettings.CourseNavAid);

            // With an airport given, "14" is taken as that airport's approach ID and the course
            // comes from the approach, 140.
            Assert.True(nav.SetILSFromScratchpad("14", xxaa));
            Assert.Same(rwy.Approach, nav.ILSSettings.SelectedNavAid);
            Assert.Equal(140, nav.ILSSettings.CourseNavAid);
            // 109.90 matches no approach of XXAA, so nothing is tuned and false is returned.
            Assert.False(nav.SetILSFromScratchpad("109.90", xxaa));

            NavAid tsa = nav.GetNavAidFromDB("TSA");
            NavAid tsb = nav.GetNavAidFromDB("TSB");
            // Set to true first so the assertion below shows that tuning the left VOR clears it.
            nav.VORLeftSettings.CourseNavAidAvailable = true;
            nav.TuneVORLeft(ERadioTuningStatus.ManuallyTuned, tsa);
            nav.TuneVORRight(ERadioTuningStatus.AutoTuned, tsb);
            Assert.Same(tsa, nav.VORLeftSettings.SelectedNavAid);
            Assert.Equal(ERadioTuningStatus.ManuallyTuned, nav.VORLeftSettings.NavAidTuningStatus);
            Assert.False(nav.VORLeftSettings.CourseNavAidAvailable);
            Assert.Same(tsb, nav.VORRightSettings.SelectedNavAid);
            Assert.Equal(ERadioTuningStatus.AutoTuned, nav.VORRightSettings.NavAidTuningStatus);
        }

        [Fact]
        public void IlsDeviationIsPositiveAndInMetersAboveTheGlideslope()
        {
            NavigationData nav = ImportSamples();
            Runway rwy = nav.GetAirportFromDB("XXAA").AllRunways[0];
            BasicGeometry.TerritoryReferenceLat = rwy.CenterLocation.Latitude;
            BasicGeometry.TerritoryReferenceLong = rwy.CenterLocation.Longitude;
            Assert.True(nav.SetILSFromScratchpad("108.30", null));

            // 5 km out on the approach, 100 m above the 3° path: 100 * cos(3°) from its plane.
            PortableGeoCoordinate position = BasicGeometry.GetLocationAtRadial(rwy.Approach.Location, 5000, 320);
            // 430 + 5000 × tan(3°) = 430 + 262.0 ≈ 692.0 m, the glideslope height 5 km from the
            // threshold.
            float fOnPath = (float)(430 + 5000 * Math.Tan(BasicGeometry.GetRadFromDeg(3)));
            Assert.Equal(99.86, nav.ILSSettings.GetDeviationAboveGlideslope(position, fOnPath + 100), 0.2);
            // The same 100 m below the path gives the negative value.
            Assert.Equal(-99.86, nav.ILSSettings.GetDeviationAboveGlideslope(position, fOnPath - 100), 0.2);
        }

        [Fact]
        public void BasicGeometryGivesBearingDistanceAndRadial()
        {
            // Arguments run lat, long of the start, then lat, long of the end; due east is 90 and
            // due west −90, which the 0..360 form below turns into 270.
            Assert.Equal(90, BasicGeometry.GetBearing(0, 0, 0, 1), 1e-9);
            Assert.Equal(-90, BasicGeometry.GetBearing(0, 0, 0, -1), 1e-9);
            Assert.Equal(270, BasicGeometry.GetBearingWith0To360Range(new PortableGeoCoordinate(0, 0), new PortableGeoCoordinate(0, -1)), 1e-9);
            // A vector pointing to negative X gives 270, so X points east here.
            Assert.Equal(270, BasicGeometry.GetBearingWith0To360Range(new PortableVector2(-1, 0)), 1e-4);

            // One degree of latitude is expected to be 111194.9 m; one degree of longitude at 60°
            // is scaled by cos 60° = 0.5, giving about 55597.5 m.
            Assert.Equal(111194.9, BasicGeometry.GetCarthesicDistance(new PortableGeoCoordinate(47, 8), new PortableGeoCoordinate(48, 8)), 1e-6);
            Assert.Equal(111194.9 * Math.Cos(BasicGeometry.GetRadFromDeg(60)),
                BasicGeometry.GetCarthesicDistance(new PortableGeoCoordinate(60, 8), new PortableGeoCoordinate(60, 9)), 1e-6);

            // 10 km on radial 045 from 47N 8E: half of it north, and back on the same bearing.
            PortableGeoCoordinate start = new PortableGeoCoordinate(47, 8);
            PortableGeoCoordinate end = BasicGeometry.GetLocationAtRadial(start, 10000, 45);
            // 10000 × cos 45° = 7071.1 m north, which is 7071.1 / 111194.9 ≈ 0.0636°, so the end
            // lies near 47.0636 N.
            Assert.Equal(47 + 10000 * Math.Cos(BasicGeometry.GetRadFromDeg(45)) / 111194.9, end.Latitude, 1e-4);
            Assert.Equal(45, BasicGeometry.GetBearing(start, end), 0.01);
            // The distance may differ from 10 km by up to 5 m.
            Assert.Equal(10000, BasicGeometry.GetCarthesicDistance(start, end), 5.0);
        }

        [Fact]
        public async Task ProcessingTimeLoggerKeepsEachTestCycleToItself()
        {
            Task<List<string>> cycle = ProcessingTimeLogger.RunTestCycleAsync(1);
            // The returned number identifies the section A begun in this cycle; it is kept to end
            // that section during the next cycle.
            int nBegunInFirstCycle = ProcessingTimeLogger.IndicateBeginOfCodeSection("A");
            Assert.StartsWith("A;", Assert.Single(await cycle));
            // Between cycles nothing is captured.
            Assert.Equal(-1, ProcessingTimeLogger.IndicateBeginOfCodeSection("between"));

            // A section of the first cycle that ends in the second one leaves the second's alone.
            cycle = ProcessingTimeLogger.RunTestCycleAsync(1);
            ProcessingTimeLogger.IndicateBeginOfCodeSection("B");
            // Lets the second cycle run while section A of the first cycle is ended below.
            await Task.Delay(300);
            ProcessingTimeLogger.IndicateEndOfCodeSection(nBegunInFirstCycle);
            // Only section B is reported in the second cycle; ending A's number adds no line to
            // it.
            string strLine = Assert.Single(await cycle);
            Assert.StartsWith("B;", strLine);
            Assert.EndsWith(";1", strLine);
        }

        [Fact]
        public void LengthAndSpeedConvertToTheDisplayUnit()
        {
            try
            {
                // 1 ft = 0.3048 m, so 100 m shows as 328.084 ft and 1000 ft displayed is stored as
                // 304.8 m.
                Length.SelectedGlobalLengthUnit = Length.ELengthUnit.Ft;
                Assert.Equal(328.084, new Length(100).ValueInDisplayUnit, 1e-3);
                Length altitude = new Length { ValueInDisplayUnit = 1000 };
                Assert.Equal(304.8, altitude.Value, 1e-3);

                Speed speed = new Speed { Value = 10 };
                Speed.SelectedGlobalSpeedUnit = Speed.ESpeedUnits.Kmph;
                // Value is in m/s: 10 m/s × 3.6 = 36 km/h, and 10 / 0.514444 ≈ 19.4384 kt.
                Assert.Equal(36, speed.ValueInDisplayUnit, 1e-9);
                Speed.SelectedGlobalSpeedUnit = Speed.ESpeedUnits.Kts;
                Assert.Equal(19.4384, speed.ValueInDisplayUnit, 1e-4);
                Speed.SelectedGlobalSpeedUnit = Speed.ESpeedUnits.Miph;
                speed.ValueInDisplayUnit = 100;
                // 100 mph × 0.44704 = 44.704 m/s.
                Assert.Equal(44.704, speed.Value, 1e-3);
            }
            finally
            {
                // Both units are static, so they are reset to metre and km/h even when an
                // assertion fails.
                Length.SelectedGlobalLengthUnit = Length.ELengthUnit.Meter;
                Speed.SelectedGlobalSpeedUnit = Speed.ESpeedUnits.Kmph;
            }
        }
    }
}
