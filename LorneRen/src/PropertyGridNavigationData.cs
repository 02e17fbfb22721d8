/*
 * Builds editable property-grid copies of the stored navaids, airports and runways, and writes
 * them back to their files. ImportNavigationDataFromFiles reads every navaid file and then every
 * airport file through NavigationData.Instance. It copies each entry into a PropertyGrid object
 * tagged with its source file, builds a text summary and averages all coordinates. It then
 * refreshes the static converter lists: the airport codes, and the frequencies that no entry uses.
 * The export methods depend on the Filename tags set during import: each one rewrites a single
 * file with only the records tagged with that path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.IO;
using System.Globalization;
using BelriNorPortableLib;

namespace LorneRen
{
    /// <summary>
    /// Owns the flat lists shown in the property grid. Runways are kept both in this flat list and
    /// under their airport.
    /// </summary>
    public class PropertyGridNavigationData
    {
        List<PropertyGridNavAid> m_aNavaids = new List<PropertyGridNavAid>();
        List<PropertyGridAirport> m_aAirports = new List<PropertyGridAirport>();
        List<PropertyGridRunway> m_aRunways = new List<PropertyGridRunway>();
        List<string> m_aAllFiles = new List<string>();
        /// <summary>
        /// Lists the descriptions of entries that share a frequency or a description.
        /// UpdateUniqueFrequencyList replaces this list.
        /// </summary>
        List<string> m_aDuplicatesOrErrors = new List<string>();
        /// <summary>
        /// Filled only by ImportNavigationDataFromFiles; it is null until the first import runs.
        /// </summary>
        string m_strAllNavigationDataSummary;

        public string AllNavigationDataSummary { get { return m_strAllNavigationDataSummary; } }
        public List<PropertyGridNavAid> AllNavAids { get { return m_aNavaids; } }
        public List<PropertyGridAirport> AllAirports { get { return m_aAirports; } }
        public List<PropertyGridRunway> AllRunways { get { return m_aRunways; } }
        /// <summary>
        /// After an import, holds the mean over all navaid, airport and runway-centre coordinates,
        /// or 0 if there were none.
        /// </summary>
        public double AverageLatitude { get; set; }
        public double AverageLongitude { get; set; }
        /// <summary>
        /// The getter returns whichever list is current. A list obtained before
        /// UpdateUniqueFrequencyList runs is cleared by it but not refilled.
        /// </summary>
        public List<string> DuplicatedFrequencies { get { return m_aDuplicatesOrErrors; } }
        public List<string> AllFiles { get { return m_aAllFiles; } }

        #region Update
        /// <summary>
        /// Refills the static code list used by AirportListConverter in AllAirports order; a code
        /// that appears twice is added twice.
        /// </summary>
        public void UpdateAirportList()
        {
            AirportListConverter.Airports.Clear();
            foreach (PropertyGridAirport e in AllAirports)
            {
                AirportListConverter.Airports.Add(e.Code);
            }
        }

        /// <summary>
        /// Pairs a frequency with readable text naming its owner, so duplicates can be reported by
        /// description.
        /// </summary>
        private class FrequencyRecord
        {
            public string Freq { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Collects every non-empty frequency from navaids, airports and both ends of each runway.
        /// It reports entries that collide, then rebuilds the static lists of free frequencies.
        /// Matching is by exact string, so "108.5" in a file does not block "108.50".
        /// </summary>
        public void UpdateUniqueFrequencyList()
        {
            DuplicatedFrequencies.Clear();
            List<FrequencyRecord> aRecords = new List<FrequencyRecord>();
            List<string> aUsedFrequencies = new List<string>();
            foreach (PropertyGridNavAid e in AllNavAids)
            {
                if (e.Freq.Length > 0)
                {
                    aRecords.Add(new FrequencyRecord { Freq = e.Freq, Description = "Navaid=" + e.ID + "; Freq=" + e.Freq }); 
                }
            }
            foreach (PropertyGridAirport f in AllAirports)
            {
                if (f.Freq.Length > 0)
                {
                    aRecords.Add(new FrequencyRecord { Freq = f.Freq, Description = "Airport=" + f.Code + "; Freq=" + f.Freq });
                }
            }
            foreach (PropertyGridRunway g in AllRunways)
            {
                if (g.PrimaryFreq.Length > 0)
                {
                    // The primary and reverse ends of a runway are checked separately, so a runway
                    // using one frequency at both ends counts as two entries.
                    aRecords.Add(new FrequencyRecord { Freq = g.PrimaryFreq, Description = "Airport=" + g.LinkedToAirport + "; Runway=" + g.PrimaryID + "; Freq=" + g.PrimaryFreq });
                }
                if (g.ReverseFreq.Length > 0)
                {
                    aRecords.Add(new FrequencyRecord { Freq = g.ReverseFreq, Description = "Airport=" + g.LinkedToAirport + "; Runway=" + g.ReverseID + "; Freq=" + g.ReverseFreq });
                }
            }
            aUsedFrequencies.AddRange(aRecords.Select(f => f.Freq));
                        
            // Each record gives two (record, key) items, one keyed by Freq and one by Description.
            // Grouping by key and keeping groups with more than one member marks every record that
            // shares either value with another record. For example, a navaid and a runway both on
            // 110.30 form one group of two, and both descriptions are reported. The last Distinct
            // keeps a record listed once even if it matched on both keys.
            List<FrequencyRecord> aDuplicates = aRecords.SelectMany(f => new [] { new { Record = f , Key = f.Freq }, new { Record = f, Key = f.Description } })
                                        .Distinct()
                                        .GroupBy(x => x.Key)
                                        .Where(g => g.Count() > 1)
                                        .SelectMany(g => g.Select(x => x.Record))
                                        .Distinct()
                                        .ToList();

            m_aDuplicatesOrErrors = aDuplicates.Select(e => e.Description).ToList();

            // These lists are static, so every converter instance sees the result of the most
            // recent call.
            UniqueFrequencyListConverter.UniqueFrequencies.Clear();
            UniqueILSFrequencyListConverter.UniqueILSFrequencies.Clear();
            // Covers 200 values, 108.00 to 117.95, in steps of 0.05.
            for (short nHundredths = 10800; nHundredths < 11800; nHundredths += 5)
            {
                double dFreq = nHundredths / 100.0;
                // Formatting uses the invariant culture, so the decimal separator is the "."
                // written in the files.
                string strFreq = dFreq.ToString("000.00", CultureInfo.InvariantCulture);
                // A frequency in use by any entry, of any kind, is left out of the offered list.
                if (!aUsedFrequencies.Contains(strFreq))
                {
                    UniqueFrequencyListConverter.UniqueFrequencies.Add(strFreq);
                }
            }
            // Each pass adds nHundredths and nHundredths + 5. Starting at 10810 in steps of 20 gives 108.10,
            // 108.15, 108.30, 108.35 and so on up to 111.90, 111.95. That is 40 entries, all with
            // an odd tenths digit.
            for (short nHundredths = 10810; nHundredths < 11200; nHundredths += 20)
            {
                double dFreq = nHundredths / 100.0;
                string strFreq = dFreq.ToString("000.00", CultureInfo.InvariantCulture);
                // ILS choices are filtered against the same used set, so a frequency taken by a
                // navaid is not offered for a runway either.
                if (!aUsedFrequencies.Contains(strFreq))
                {
                    UniqueILSFrequencyListConverter.UniqueILSFrequencies.Add(strFreq);
                }
                dFreq = (nHundredths + 5) / 100.0;
                strFreq = dFreq.ToString("000.00", CultureInfo.InvariantCulture);
                if (!aUsedFrequencies.Contains(strFreq))
                {
                    UniqueILSFrequencyListConverter.UniqueILSFrequencies.Add(strFreq);
                }
            }
        }
        #endregion

        #region Import
        /// <summary>
        /// Rebuilds all lists, the summary and the averages from the files on disk, discarding any
        /// edits not yet exported. It ends by refreshing the derived lists.
        /// </summary>
        public void ImportNavigationDataFromFiles()
        {
            AverageLatitude = 0;
            AverageLongitude = 0;
            m_strAllNavigationDataSummary = "";
            m_aAllFiles.Clear();
            m_aNavaids.Clear();
            m_aAirports.Clear();
            m_aRunways.Clear();
            AverageLatitude = 0;
            AverageLongitude = 0;
            // Counts every coordinate added to the sums, so the averages weight navaids, airports
            // and runway centres equally.
            int iNumberOfCoordinatePoints = 0;

            //...import navaids
            string[] aFilenames = AppCommon.GetNavaidFiles();
            // Records every file found, including files that later fail to import.
            m_aAllFiles.AddRange(aFilenames);
            m_strAllNavigationDataSummary = "*** BelriNor Navigation Data Directory\n" + DateTime.Now.ToShortDateString() + "\n------------------------------------------------\n*** Navigation Aids ***\n   ---------------------------------------------\n   ID/Type/Freq/Location\n   ---------------------------------------------\n";
            foreach (string strFile in aFilenames)
            {
                // The source line is written before the import attempt, so a file that fails still
                // appears in the summary, with no entries under it.
                m_strAllNavigationDataSummary += "   source: " + Path.GetFileName(strFile) + "\n";
                try
                {
                    List<KeyValuePair<string, string>> aDataPairs = AppCommon.ExtractDataPairsFromFile(strFile);
                    // After this call, every navaid that NavigationData.Instance holds is tagged
                    // with the current file name below.
                    NavigationData.Instance.ImportNavaidsFromRecords(strFile, aDataPairs, true);
                }
                catch (Exception ex)
                {
                    // Shows one message box per failing file and waits until it is dismissed.
                    MessageBox.Show("Error in the following file when reading the stored navaids:\n" + strFile + "\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The faulty file is skipped; the remaining navaid files are still read.
                    continue;
                }
                foreach (NavAid oNav in NavigationData.Instance.AllNavAids)
                {
                    PropertyGridNavAid oPGNav = new PropertyGridNavAid();
                    // Export uses this path to decide which file the entry is written back to.
                    oPGNav.Filename = strFile;
                    oPGNav.Freq = oNav.Freq;
                    oPGNav.ID = oNav.ID;
                    oPGNav.Type = oNav.Type;
                    // Coordinates are kept as text in the files' invariant format, and the export
                    // writes that text unchanged.
                    oPGNav.LocationLat = oNav.Location.Latitude.ToString(CultureInfo.InvariantCulture);
                    oPGNav.LocationLong = oNav.Location.Longitude.ToString(CultureInfo.InvariantCulture);
                    // Sums stay in degrees; they are divided by the count only after both passes.
                    AverageLatitude += oNav.Location.Latitude;
                    AverageLongitude += oNav.Location.Longitude;
                    iNumberOfCoordinatePoints++;
                    m_aNavaids.Add(oPGNav);
                    m_strAllNavigationDataSummary += "   " + oNav.ID + "/" + oNav.Type + "/" + oNav.Freq + "/" + oPGNav.LocationLat + "/" + oPGNav.LocationLong + "\n";
                }
            }

            //...import airports
            aFilenames = AppCommon.GetAirportFiles();
            // Airport files go through the same steps as the navaid files.
            m_aAllFiles.AddRange(aFilenames);
            m_strAllNavigationDataSummary += "------------------------------------------------\n*** Airports ***\n   ---------------------------------------------\n   Code/ID/Freq\n   ---------------------------------------------\n";
            foreach (string strFile in aFilenames)
            {
                m_strAllNavigationDataSummary += "   source: " + Path.GetFileName(strFile) + "\n";
                try
                {
                    List<KeyValuePair<string, string>> aDataPairs = AppCommon.ExtractDataPairsFromFile(strFile);
                    NavigationData.Instance.ImportAirportsFromRecords(strFile, aDataPairs, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in the following file when reading the stored airports:\n" + strFile + "\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    continue;
                }
                // Every airport NavigationData.Instance holds at this point is tagged with the
                // current file.
                foreach (Airport oAirport in NavigationData.Instance.AllAirports)
                {
                    PropertyGridAirport oPGAirport = new PropertyGridAirport();
                    oPGAirport.Filename = strFile;
                    oPGAirport.Freq = oAirport.Freq;
                    oPGAirport.ID = oAirport.ID;
                    oPGAirport.LocationLat = oAirport.Location.Latitude.ToString(CultureInfo.InvariantCulture);
                    oPGAirport.LocationLong = oAirport.Location.Longitude.ToString(CultureInfo.InvariantCulture);
                    AverageLatitude += oAirport.Location.Latitude;
                    AverageLongitude += oAirport.Location.Longitude;
                    iNumberOfCoordinatePoints++;
                    oPGAirport.Code = oAirport.Code;
                    oPGAirport.Name = oAirport.Name;
                    // Marks the airport entry with the Airport navaid type.
                    oPGAirport.Type = ENavAidType.Airport;
                    m_strAllNavigationDataSummary += "   " + oAirport.Code + "/" + oAirport.Name + "/" + oAirport.ID + "/" + oAirport.Freq + "\n";
                    foreach (Runway oRunway in oAirport.AllRunways)
                    {
                        PropertyGridRunway oPGRunway = new PropertyGridRunway();
                        // The airport code links a runway to its airport; export matches on it,
                        // and frequency descriptions show it.
                        oPGRunway.LinkedToAirport = oAirport.Code;
                        oPGRunway.Filename = strFile;
                        oPGRunway.LocationLat = oRunway.CenterLocation.Latitude.ToString(CultureInfo.InvariantCulture);
                        oPGRunway.LocationLong = oRunway.CenterLocation.Longitude.ToString(CultureInfo.InvariantCulture);
                        AverageLatitude += oRunway.CenterLocation.Latitude;
                        AverageLongitude += oRunway.CenterLocation.Longitude;
                        iNumberOfCoordinatePoints++;
                        oPGRunway.Length = oRunway.Length;
                        oPGRunway.Course = oRunway.Course;
                        oPGRunway.Altitude = oRunway.Altitude;
                        oPGRunway.PrimaryID = oRunway.Approach.ID;
                        oPGRunway.PrimaryFreq = oRunway.Approach.Freq;
                        oPGRunway.PrimaryGlideslopeAngle = oRunway.Approach.GlideslopeAngle;
                        oPGRunway.PrimaryGlideSlopeCapturingAltitude = oRunway.Approach.GlideSlopeCapturingAltitude.Value;
                        oPGRunway.ReverseID = oRunway.ReverseApproach.ID;
                        oPGRunway.ReverseFreq = oRunway.ReverseApproach.Freq;
                        oPGRunway.ReverseGlideslopeAngle = oRunway.ReverseApproach.GlideslopeAngle;
                        oPGRunway.ReverseGlideSlopeCapturingAltitude = oRunway.ReverseApproach.GlideSlopeCapturingAltitude.Value;
                        // Each runway object goes both into its airport and into the flat list, so
                        // edits through either reference change the same object.
                        oPGAirport.AllRunways.Add(oPGRunway);
                        m_aRunways.Add(oPGRunway);
                        m_strAllNavigationDataSummary += "      RWY " + oRunway.Approach.ID + "/" + "Freq=" + oRunway.Approach.Freq + "/" + "Crs=" + oRunway.Course + "/" + "Alt=" + oRunway.Altitude + "/" + "Len=" + oRunway.Length + "\n";
                        // The reverse course is the opposite heading, wrapped into 0–359. For
                        // example, 270 gives 90 and 90 gives 270.
                        double crs = (oRunway.Course + 180) % 360;
                        m_strAllNavigationDataSummary += "      RWY " + oRunway.ReverseApproach.ID + "/" + "Freq=" + oRunway.ReverseApproach.Freq + "/" + "Crs=" + crs + "/" + "Alt=" + oRunway.Altitude + "/" + "Len=" + oRunway.Length + "\n";
                    }
                    // An airport is added only after its runways, so it is complete when it
                    // appears in the list.
                    m_aAirports.Add(oPGAirport);
                }
            }
            // If nothing was imported, the count stays zero and the averages stay 0, so no
            // division by zero occurs.
            if (iNumberOfCoordinatePoints != 0)
            {
                AverageLatitude /= iNumberOfCoordinatePoints;
                AverageLongitude /= iNumberOfCoordinatePoints;
            }

            // Both updates read the lists just filled, so they must run after both import passes.
            UpdateAirportList();
            UpdateUniqueFrequencyList();
        }
        #endregion

        #region Export
        /// <summary>
        /// Rewrites one navaid file from the entries tagged with that path. Errors are reported in
        /// a message box and not rethrown.
        /// </summary>
        public void ExportNavaidsToFile(string strFile)
        {
            try
            {
                // WriteAllLines replaces any existing content with the header; the records are
                // then appended one at a time.
                File.WriteAllLines(strFile, new string[] {
                "//Record structure:",
                "//ID=[Navigation aid-ID, typ. 3, max 5 letters]",
                "//  Type=[VORDME] or [VOR] or [GPSFix]; VORDME is a radio beacon with distance measurement, VOR a radio beacon without and GPSFix has no radio beacon at all",
                "//  Freq=[Frequency in this format NNN.NN], last digit either 0 or 5, between 108.00 and 117.95",
                "//  Lat=[Latitude, N +, S -]",
                "//  Long=[Longitude, E +, W -]",
                "FILEVERSION=1.0" });
                foreach (PropertyGridNavAid a in AllNavAids)
                {
                    // The comparison is an exact, case-sensitive string match against the imported
                    // path. A path with no tagged navaids produces a file with only the header.
                    if (a.Filename.Equals(strFile))
                    {
                        // IDs are written in upper case. Coordinates are written as the stored
                        // text, without reformatting.
                        File.AppendAllLines(strFile, new string[] {
                            "ID=" + a.ID.ToUpper(),
                            "  Type=" + a.Type.ToString(),
                            "  Freq=" + a.Freq,
                            "  Lat=" + a.LocationLat,
                            "  Long=" + a.LocationLong});
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway leaves the lines already written in the file.
                MessageBox.Show("Error in the following file when saving the navigation aids:\n" + strFile + "\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Rewrites one airport file from the airports tagged with that path, adding each airport's
        /// runways after its own lines.
        /// </summary>
        public void ExportAirportsToFile(string strFile)
        {
            try
            {
                File.WriteAllLines(strFile, new string[] {
                "//Record structure per airport:",
                "//CODE=[Airport-ICAO-like-code, 4 letters]",
                "//  NAME=[Airport city name]",
                "//  ID=[Airport radio beacon-ID, typ. 3, max 5 letters]",
                "//  Freq=[Frequency of airport radio beacon, in this format NNN.NN], last digit either 0 or 5, between 108.00 and 117.95",
                "//  Lat=[Latitude of airport radio beacon, N +, S -]",
                "//  Long=[Longitude of airport radio beacon, E +, W -]",
                "//  Runway.[N].Lat=[Latitude of runway center point, N +, S -]",
                "//  Runway.[N].Long=[Longitude of runway center point, E +, W -]",
                "//  Runway.[N].Length=[Length in m]",
                "//  Runway.[N].Course=[Course in degree]",
                "//  Runway.[N].Altitude=[Altitude in m]",
                "//  Runway.[N].Approach.ID=[NNN, Course divided by 10 + 'L' or 'C' or 'R'; 'L'/'C'/'R' stand for left, center or right and are used to distinguish multiple parallel runways]",
                "//  Runway.[N].Approach.Freq=[Frequency of runway ILS, in this format NNN.NN], last digit either 0 or 5, between 108.00 and 111.95",
                "//  Runway.[N].Approach.GlideSlopeAngle=[NNN.N]",
                "//  Runway.[N].Approach.InitialAlt=[Altitude where the glideslope is intersected, as NNN.N, in meter]",
                "//  Runway.[N].ReverseApproach.ID=[NNN, Course divided by 10 + 'L' or 'C' or 'R'; 'L'/'C'/'R' stand for left, center or right and are used to distinguish multiple parallel runways]",
                "//  Runway.[N].ReverseApproach.Freq=[Frequency of runway ILS, in this format NNN.NN], last digit either 0 or 5, between 108.00 and 111.95",
                "//  Runway.[N].ReverseApproach.GlideSlopeAngle=[NNN.N]",
                "//  Runway.[N].ReverseApproach.InitialAlt=[Altitude where the glideslope is intersected, as NNN.N, where in meter]",
                "//Multiple runways can be added, with N in Runway[N] being a zero based index.",
                "FILEVERSION=1.0" });
                foreach (PropertyGridAirport a in AllAirports)
                {
                    // Airports from other files are skipped, so exporting one file leaves the
                    // others unchanged.
                    if (a.Filename.Equals(strFile))
                    {
                        File.AppendAllLines(strFile, new string[] {
                            "CODE=" + a.Code.ToUpper(),
                            "  NAME=" + a.Name,
                            "  ID=" + a.ID.ToUpper(),
                            "  Freq=" + a.Freq,
                            "  Lat=" + a.LocationLat,
                            "  Long=" + a.LocationLong});
                        // The runway index restarts at 0 for each airport, giving Runway.0,
                        // Runway.1 and so on within that airport's record.
                        int i = 0;
                        foreach (PropertyGridRunway r in AllRunways)
                        {
                            // Runways are matched by airport code within the file, so an airport
                            // sharing its code with one in another file keeps only its own runways.
                            if (r.LinkedToAirport.Equals(a.Code) && r.Filename.Equals(strFile))
                            {
                                // Numbers are written with the invariant culture, so the decimal
                                // separator is "."; the IDs and frequency text are written as
                                // stored.
                                File.AppendAllLines(strFile, new string[] {
                            "  Runway." + i.ToString() + ".Lat=" + r.LocationLat,
                            "  Runway." + i.ToString() + ".Long=" + r.LocationLong,
                            "  Runway." + i.ToString() + ".Length=" + r.Length.ToString(CultureInfo.InvariantCulture),
                            "  Runway." + i.ToString() + ".Course=" + r.Course.ToString(CultureInfo.InvariantCulture),
                            "  Runway." + i.ToString() + ".Altitude=" + r.Altitude.ToString(CultureInfo.InvariantCulture),
                            "  Runway." + i.ToString() + ".Approach.ID=" + r.PrimaryID,
                            "  Runway." + i.ToString() + ".Approach.Freq=" + r.PrimaryFreq,
                            "  Runway." + i.ToString() + ".Approach.GlideslopeAngle=" + r.PrimaryGlideslopeAngle.ToString(CultureInfo.InvariantCulture),
                            "  Runway." + i.ToString() + ".Approach.InitialAlt=" + r.PrimaryGlideSlopeCapturingAltitude.ToString(CultureInfo.InvariantCulture),
                            "  Runway." + i.ToString() + ".ReverseApproach.ID=" + r.ReverseID,
                            "  Runway." + i.ToString() + ".ReverseApproach.Freq=" + r.ReverseFreq,
                            "  Runway." + i.ToString() + ".ReverseApproach.GlideslopeAngle=" + r.ReverseGlideslopeAngle.ToString(CultureInfo.InvariantCulture),
                            "  Runway." + i.ToString() + ".ReverseApproach.InitialAlt=" + r.ReverseGlideSlopeCapturingAltitude.ToString(CultureInfo.InvariantCulture),
                            });
                                // The index advances only for matching runways, so the written
                                // indices have no gaps.
                                i++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As with navaids, a failure leaves the file holding whatever had been written
                // before it.
                MessageBox.Show("Error in the following file when saving the airports:\n" + strFile + "\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
