/*
 * Holds one shared list of navaids and one of airports, plus the tuning state of the left VOR, the
 * right VOR and the ILS receiver. The import methods walk flat key/value records in order and use
 * bitmasks to track which fields of the current object have arrived. An object is added only once
 * its mask is complete, and the update callback is raised once after each import. The lookup
 * methods search the stored lists by ID, code or formatted frequency, and the scratchpad method
 * routes any match through ManuallyTuneILS into the ILS settings. Each list has its own lock
 * object, and readers get copies so they can enumerate without holding a lock.
 */
using System;
using System.Collections.Generic;

using System.Globalization;

namespace BelriNorPortableLib
{
    public class NavigationData
    {
        public static string StrNavaidsPath = "\\BelriNor\\Navigation.Navaids";
        public static string StrAirportsPath = "\\BelriNor\\Navigation.Airports";

        /// <summary>
        /// Single callback field, so assigning it replaces any earlier handler; it runs
        /// synchronously on whichever thread called the import.
        /// </summary>
        public Action NavigationDataUpdatedHandler = null;

        /// <summary>
        /// Invokes the callback only when one is attached, so imports work with no listener.
        /// </summary>
        void OnUpdatedHandler()
        {
            if (NavigationDataUpdatedHandler != null)
            {
                NavigationDataUpdatedHandler();
            }
        }

        // this class is a singleton.
        private object m_syncLockNavaidList = new object();
        /// <summary>
        /// Each list has its own lock, and every access to a list in this class happens inside the
        /// matching lock. No method holds both locks at once.
        /// </summary>
        private object m_syncLockAirportList = new object();
        /// <summary>
        /// List order is insertion order, so every lookup below returns the first match in the
        /// order records were imported or appended.
        /// </summary>
        private List<NavAid> m_aNavAidsList = new List<NavAid>();
        private List<Airport> m_aAirportList = new List<Airport>();

        /// <summary>
        /// Copies the list under the lock, so callers can enumerate or change the copy while
        /// imports run. The Airport objects inside are the same instances that stay in the stored
        /// list.
        /// </summary>
        public List<Airport> AllAirports
        {
            get
            {
                List<Airport> airportCopy = null;
                lock (m_syncLockAirportList)
                {
                    airportCopy = new List<Airport>(m_aAirportList);
                }
                return airportCopy;
            }
        }

        /// <summary>
        /// Same copy-under-lock pattern as AllAirports, for the navaid list.
        /// </summary>
        public List<NavAid> AllNavAids
        {
            get
            {
                List<NavAid> navaidsCopy = null;
                lock (m_syncLockNavaidList)
                {
                    navaidsCopy = new List<NavAid>(m_aNavAidsList);
                }
                return navaidsCopy;
            }
        }

        /// <summary>
        /// Receiver state that is changed by TuneVORLeft, TuneVORRight, ManuallyTuneILS and
        /// UpdateCourseFromMouseClicks.
        /// </summary>
        public LocalizerSettings VORLeftSettings = new LocalizerSettings();
        public LocalizerSettings VORRightSettings = new LocalizerSettings();
        public ILSLocalizerSettings ILSSettings = new ILSLocalizerSettings();

        /// <summary>
        /// Stays null until Instance is first read.
        /// </summary>
        public static NavigationData m_navDataSingleton = null;

        /// <summary>
        /// Creates the object on the first read and returns that same object afterwards; with the
        /// constructor private, this is the only way to get one.
        /// </summary>
        public static NavigationData Instance
        {
            get
            {
                if (m_navDataSingleton == null)
                {
                    m_navDataSingleton = new NavigationData();
                }

                return m_navDataSingleton;
            }
        }

        /// <summary>
        /// Every receiver starts Off with no course available.
        /// </summary>
        private NavigationData()
        {
            VORLeftSettings.NavAidTuningStatus = ERadioTuningStatus.Off;
            VORRightSettings.NavAidTuningStatus = ERadioTuningStatus.Off;
            ILSSettings.NavAidTuningStatus = ERadioTuningStatus.Off;

            VORLeftSettings.CourseNavAidAvailable = false;
            VORRightSettings.CourseNavAidAvailable = false;
            ILSSettings.CourseNavAidAvailable = false;

            OnUpdatedHandler();
        }

        /// <summary>
        /// Appends under the lock; unlike the import methods, it does not raise the update
        /// callback.
        /// </summary>
        public void AppendNavaid(NavAid newNavaid)
        {
            lock (m_syncLockNavaidList)
            {
                m_aNavAidsList.Add(newNavaid);
            }
        }

        /// <summary>
        /// Replaces by position; an index outside the list throws from List. An index taken from an
        /// AllNavAids copy matches the stored list only while nothing else has added or removed
        /// items.
        /// </summary>
        public void SetNavaid(int nIndex, NavAid insteadOfNavaid)
        {
            lock (m_syncLockNavaidList)
            {
                m_aNavAidsList[nIndex] = insteadOfNavaid;
            }
        }

        /// <summary>
        /// RemoveAt shifts every later navaid down by one, so indexes held for those items move
        /// too.
        /// </summary>
        public void DeleteNavaid(int nIndex)
        {
            lock (m_syncLockNavaidList)
            {
                m_aNavAidsList.RemoveAt(nIndex);
            }
        }

        /// <summary>
        /// Appends under the lock without raising the update callback.
        /// </summary>
        public void AppendAirport(Airport newAirport)
        {
            lock (m_syncLockAirportList)
            {
                m_aAirportList.Add(newAirport);
            }
        }

        /// <summary>
        /// Replaces by position under the lock; an out-of-range index throws from List.
        /// </summary>
        public void SetAirport(int nIndex, Airport insteadOfAirport)
        {
            lock (m_syncLockAirportList)
            {
                m_aAirportList[nIndex] = insteadOfAirport;
            }
        }

        /// <summary>
        /// Removes by position; later airports shift down by one index.
        /// </summary>
        public void DeleteAirport(int nIndex)
        {
            lock (m_syncLockAirportList)
            {
                m_aAirportList.RemoveAt(nIndex);
            }
        }

        #region Plugin Datafile Parsing

        /// <summary>
        /// Reads records in order: an ID key opens a navaid, and TYPE, FREQ, LAT and LONG fill it,
        /// setting bits 1, 2, 4, 8 and 16. Returns true in every case, whatever the records held.
        /// </summary>
        public bool ImportNavaidsFromRecords(string strFile, List<KeyValuePair<string, string>> aRecords, bool bFirstInSeries)
        {
            // Only the first call in a series clears the list, so later files append.
            if (bFirstInSeries)
            {
                lock (m_syncLockNavaidList)
                {
                    m_aNavAidsList.Clear();
                }
            }

            // Placeholders, so the variables are assigned before any ID arrives; fields that come
            // before the first ID are skipped because the mask is still 0.
            NavAid dbNavaid = new NavAid();
            PortableGeoCoordinate locationNavaid = new PortableGeoCoordinate();
            UInt16 nNavaidCollectedVars = 0;
            double fNumber;

            foreach (var anEntryPair in aRecords)
            {
                // Keys are upper-cased before matching, so "id" and "Id" both select the ID case;
                // unknown keys leave the mask unchanged.
                switch (anEntryPair.Key.ToUpper())
                {
                    // A new ID drops any half-filled navaid without storing it; the type starts as
                    // VORDME in case no valid TYPE follows.
                    case "ID":
                        dbNavaid = new NavAid();
                        dbNavaid.Type = ENavAidType.VORDME;
                        locationNavaid = new PortableGeoCoordinate();

                        dbNavaid.ID = anEntryPair.Value;
                        nNavaidCollectedVars = 1;
                        break;
                    case "TYPE":
                        if (nNavaidCollectedVars > 0)
                        {
                            // IsDefined needs the exact enum name, so "VOR" sets the type while
                            // "vor" keeps VORDME, though the TYPE bit is still set either way.
                            if (Enum.IsDefined(typeof(ENavAidType), anEntryPair.Value))
                            {
                                dbNavaid.Type = (ENavAidType)Enum.Parse(typeof(ENavAidType), anEntryPair.Value, true);
                            }

                            nNavaidCollectedVars |= 2;
                        }
                        break;
                    case "FREQ":
                        if (nNavaidCollectedVars > 0)
                        {
                            dbNavaid.Freq = anEntryPair.Value;
                            nNavaidCollectedVars |= 4;
                        }
                        break;
                    case "LAT":
                        // Coordinates must parse as invariant-culture floats ("47.5", not "47,5");
                        // a failed parse leaves its bit clear, so the navaid never completes and
                        // is dropped at the next ID.
                        if (nNavaidCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                        {
                            locationNavaid.Latitude = fNumber;
                            nNavaidCollectedVars |= 8;
                        }
                        break;
                    case "LONG":
                        if (nNavaidCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                        {
                            locationNavaid.Longitude = fNumber;
                            nNavaidCollectedVars |= 16;
                        }
                        break;
                }

                // 31 = 1+2+4+8+16, all five fields. Resetting the mask to 0 makes any further
                // fields ignored until the next ID creates a fresh NavAid object.
                if (nNavaidCollectedVars == 31)
                {
                    dbNavaid.Location = locationNavaid;
                    lock (m_syncLockNavaidList)
                    {
                        m_aNavAidsList.Add(dbNavaid);
                    }
                    nNavaidCollectedVars = 0;
                }
            }

            // Raised once per call, after all records, even when nothing was added.
            OnUpdatedHandler();

            return true;
        }

        /// <summary>
        /// Builds airports from CODE, NAME, ID, FREQ, LAT and LONG (bits 1 to 32) and runways from
        /// keys of the form RUNWAY.&lt;n&gt;.&lt;field&gt;. A runway joins the current airport as
        /// soon as its 13-bit mask completes. An airport is stored only when the next CODE arrives
        /// or the records end, and only with all six bits set.
        /// </summary>
        public bool ImportAirportsFromRecords(string strFile, List<KeyValuePair<string, string>> aRecords, bool bFirstInSeries)
        {
            if (bFirstInSeries)
            {
                lock (m_syncLockAirportList)
                {
                    m_aAirportList.Clear();
                }
            }

            // This function implements the hierarchical format of
            // the Custom Data file from Flying Data.
            Airport dbAirport = new Airport();
            // Placeholders: runway keys seen before any CODE fill these objects and attach to this
            // initial Airport object.
            Runway dbRunway = new Runway();
            ILSApproach dbApproachNormal = new ILSApproach(dbRunway);
            ILSApproach dbApproachReverse = new ILSApproach(dbRunway);

            PortableGeoCoordinate locationApt = new PortableGeoCoordinate();
            PortableGeoCoordinate locationRunway = new PortableGeoCoordinate();

            double fNumber;
            // One mask for the current airport and one for the current runway; the runway mask is
            // independent of the airport's, so runway data is collected even before the airport is
            // complete.
            UInt16 nAptCollectedVars = 0;
            UInt16 nRunwayCollectedVars = 0;
            short nCurrentRunwayNumber;
            // Number from the last RUNWAY.<n>.LAT key; the other runway fields count only when
            // their <n> matches it. For example, after RUNWAY.1.LAT a RUNWAY.2.LENGTH is ignored.
            short nLastRunwayNumber = -1;

            for (int nRec = 0; nRec < aRecords.Count; ++nRec)
            {
                KeyValuePair<string, string> anEntryPair = aRecords[nRec];
                // "RUNWAY.1.APPROACH.FREQ" splits into RUNWAY, 1, APPROACH and FREQ; only the
                // first part picks the case here, and the rest are read in the RUNWAY case.
                string[] anEntryKeyComponents = anEntryPair.Key.ToUpper().Split('.');

                string strKeyEntry = anEntryKeyComponents[0];

                switch (strKeyEntry)
                {
                    // A CODE closes the previous airport, storing it only if complete, and opens a
                    // new one. An incomplete previous airport is lost together with the runways
                    // already attached to it.
                    case "CODE":
                        if (nAptCollectedVars == 0x3F) // 63
                        {
                            // if we have collected all variables for a record up to now
                            // insert the airport collected so far in the hierarchic
                            // data model.
                            InsertCollectedAirport(dbAirport, locationApt);
                        }

                        // start a new Airport record
                        dbAirport = new Airport();
                        locationApt = new PortableGeoCoordinate();

                        dbAirport.Code = anEntryPair.Value;
                        nAptCollectedVars = 1;
                        break;
                    case "NAME":
                        if (nAptCollectedVars > 0)
                        {
                            dbAirport.Name = anEntryPair.Value;
                            nAptCollectedVars |= 2;
                        }
                        break;
                    case "ID":
                        if (nAptCollectedVars > 0)
                        {
                            dbAirport.ID = anEntryPair.Value;
                            nAptCollectedVars |= 4;
                        }
                        break;
                    case "FREQ":
                        if (nAptCollectedVars > 0)
                        {
                            dbAirport.Freq = anEntryPair.Value;
                            nAptCollectedVars |= 8;
                        }
                        break;
                    case "LAT":
                        if (nAptCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                        {
                            locationApt.Latitude = fNumber;
                            nAptCollectedVars |= 16;
                        }
                        break;
                    case "LONG":
                        if (nAptCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                        {
                            locationApt.Longitude = fNumber;
                            nAptCollectedVars |= 32;
                        }
                        break;
                    case "RUNWAY":
                        // Needs at least three parts and a number in the second, so "RUNWAY.A.LAT"
                        // and "RUNWAY.1" are skipped.
                        if (anEntryKeyComponents.Length > 2 && short.TryParse(anEntryKeyComponents[1], NumberStyles.Number, CultureInfo.InvariantCulture, out nCurrentRunwayNumber))
                        {
                            switch (anEntryKeyComponents[2])
                            {
                                // LAT must come first for each runway: it replaces the runway,
                                // both approaches and the location and clears the mask. Every
                                // other runway field needs a nonzero mask.
                                case "LAT":
                                    dbRunway = new Runway();
                                    dbApproachNormal = new ILSApproach(dbRunway);
                                    dbApproachReverse = new ILSApproach(dbRunway);
                                    locationRunway = new PortableGeoCoordinate();

                                    nRunwayCollectedVars = 0;
                                    nLastRunwayNumber = nCurrentRunwayNumber;

                                    // The number check is always true here, since
                                    // nLastRunwayNumber was just assigned. A LAT that fails to parse
                                    // leaves the mask at 0, so the runway's other fields are ignored.
                                    if (nLastRunwayNumber == nCurrentRunwayNumber && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                                    {
                                        locationRunway.Latitude = fNumber;
                                        nRunwayCollectedVars |= 1;
                                    }
                                    break;
                                case "LONG":
                                    if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                                    {
                                        locationRunway.Longitude = fNumber;
                                        nRunwayCollectedVars |= 2;
                                    }
                                    break;
                                case "LENGTH":
                                    if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                                    {
                                        dbRunway.Length = fNumber;
                                        nRunwayCollectedVars |= 4;
                                    }
                                    break;
                                case "COURSE":
                                    if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                                    {
                                        dbRunway.Course = fNumber;
                                        nRunwayCollectedVars |= 8;
                                    }
                                    break;
                                case "ALTITUDE":
                                    if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                                    {
                                        dbRunway.Altitude = fNumber;
                                        nRunwayCollectedVars |= 16;
                                    }
                                    break;
                                case "APPROACH":
                                    // Approach fields need a fourth part naming the field, as in
                                    // RUNWAY.1.APPROACH.ID.
                                    if (anEntryKeyComponents.Length > 3)
                                    {
                                        switch (anEntryKeyComponents[3])
                                        {
                                            // ID and FREQ are kept as the given strings without
                                            // parsing; GetNavAidFromDB and SetILSFromScratchpad
                                            // later compare them as text.
                                            case "ID":
                                                if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0)
                                                {
                                                    dbApproachNormal.ID = anEntryPair.Value;
                                                    nRunwayCollectedVars |= 32;
                                                }
                                                break;
                                            case "FREQ":
                                                if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0)
                                                {
                                                    dbApproachNormal.Freq = anEntryPair.Value;
                                                    nRunwayCollectedVars |= 64;
                                                }
                                                break;
                                            case "GLIDESLOPEANGLE":
                                                if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                                                {
                                                    dbApproachNormal.GlideslopeAngle = fNumber;
                                                    nRunwayCollectedVars |= 128;
                                                }
                                                break;
                                            case "INITIALALT":
                                                if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                                                {
                                                    dbApproachNormal.GlideSlopeCapturingAltitude.Value = fNumber;
                                                    nRunwayCollectedVars |= 256;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                // Same four fields as APPROACH, stored on the reverse approach
                                // with bits 512 to 4096.
                                case "REVERSEAPPROACH":
                                    if (anEntryKeyComponents.Length > 3)
                                    {
                                        switch (anEntryKeyComponents[3])
                                        {
                                            case "ID":
                                                if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0)
                                                {
                                                    dbApproachReverse.ID = anEntryPair.Value;
                                                    nRunwayCollectedVars |= 512;
                                                }
                                                break;
                                            case "FREQ":
                                                if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0)
                                                {
                                                    dbApproachReverse.Freq = anEntryPair.Value;
                                                    nRunwayCollectedVars |= 1024;
                                                }
                                                break;
                                            case "GLIDESLOPEANGLE":
                                                if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                                                {
                                                    dbApproachReverse.GlideslopeAngle = fNumber;
                                                    nRunwayCollectedVars |= 2048;
                                                }
                                                break;
                                            case "INITIALALT":
                                                if (nLastRunwayNumber == nCurrentRunwayNumber && nRunwayCollectedVars > 0 && double.TryParse(anEntryPair.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
                                                {
                                                    dbApproachReverse.GlideSlopeCapturingAltitude.Value = fNumber;
                                                    nRunwayCollectedVars |= 4096;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }

                            // 8191 = 2^13 − 1, bits 1 to 4096, so every runway, approach and
                            // reverse-approach field must be present. The check runs after every
                            // RUNWAY record, so the runway is finished on whichever of its fields
                            // arrives last.
                            if (nRunwayCollectedVars == 8191)  // 13 variables -> 8191 is max for 13 variables
                            {
                                // ok, runway information is complete
                                // calculate all missing runway information

                                double fHeightAtInitialApchFixTmp = dbApproachNormal.GlideSlopeCapturingAltitude.Value - dbRunway.Altitude;
                                // Horizontal distance to the capture point is height divided by
                                // tan of the glideslope angle in radians: 3000 ft of height at 3°
                                // gives about 57,240 ft, measured in the altitude units.
                                double fDistanceTmp = fHeightAtInitialApchFixTmp / Math.Tan(BasicGeometry.GetRadFromDeg(dbApproachNormal.GlideslopeAngle));

                                // The reverse capture height is measured from the same runway
                                // altitude, using the reverse approach's own angle.
                                double fHeightAtInitialApchFixReverseTmp = dbApproachReverse.GlideSlopeCapturingAltitude.Value - dbRunway.Altitude;
                                double fRevDistanceTmp = fHeightAtInitialApchFixReverseTmp / Math.Tan(BasicGeometry.GetRadFromDeg(dbApproachReverse.GlideslopeAngle));

                                // CenterLocation must be set before the approach locations below,
                                // which are computed from it.
                                dbRunway.CenterLocation = locationRunway;

                                dbApproachNormal.Course = dbRunway.Course;
                                dbApproachNormal.TouchdownAltitude = dbRunway.Altitude;
                                // The normal approach point lies half the runway length from the
                                // center on the bearing opposite the runway course; for course 90
                                // that bearing is 270.
                                dbApproachNormal.Location = BasicGeometry.GetLocationAtRadial(
                                    dbRunway.CenterLocation, dbRunway.Length / 2, BasicGeometry.PutCourseIn0to360Range(dbApproachNormal.Course + 180));
                                dbApproachNormal.ApproachLength = fDistanceTmp;

                                // The reverse approach flies the opposite course (90 gives 270)
                                // and its point lies half a length from the center along the
                                // runway course itself.
                                dbApproachReverse.Course = BasicGeometry.PutCourseIn0to360Range(dbRunway.Course + 180);
                                dbApproachReverse.TouchdownAltitude = dbRunway.Altitude;
                                dbApproachReverse.Location = BasicGeometry.GetLocationAtRadial(
                                    dbRunway.CenterLocation, dbRunway.Length / 2, dbRunway.Course);
                                dbApproachReverse.ApproachLength = fRevDistanceTmp;

                                dbRunway.Approach = dbApproachNormal;
                                dbRunway.ReverseApproach = dbApproachReverse;

                                // Runway and airport reference each other; the runway goes to
                                // whatever airport is current at this record.
                                dbRunway.AssignedAirport = dbAirport;
                                dbAirport.AllRunways.Add(dbRunway);

                                // single item collected
                                nRunwayCollectedVars = 0;
                            }
                        }

                        break;
                }
            }

            // 0x3F covers the bits for CODE 1, NAME 2, ID 4, FREQ 8, LAT 16 and LONG 32.
            if (nAptCollectedVars == 0x3F) // 63 for 6 variables
            {
                // insert the airport collected so far in the hierarchic
                // data model, in case this is already the last record.
                InsertCollectedAirport(dbAirport, locationApt);
            }

            // Raised once per call, after the last airport is stored.
            OnUpdatedHandler();

            return true;
        }

        /// <summary>
        /// Each stored airport also becomes SelectedLocalizerData's target, so after an import the
        /// target is the last airport added.
        /// </summary>
        private void InsertCollectedAirport(Airport airport, PortableGeoCoordinate locationApt)
        {
            airport.Location = locationApt;

            lock (m_syncLockAirportList)
            {
                m_aAirportList.Add(airport);
            }

            SelectedLocalizerData.Instance.Target = airport;
        }
        #endregion Plugin Datafile Parsing

        #region Flight Plan and URL Parsing

        /// <summary>
        /// Lookup order is navaid ID, then airport ID, then frequency across navaids and airports,
        /// so an ID match always wins. Frequencies are matched as strings formatted "000.00", so
        /// "110.3" matches a stored "110.30", while a stored "110.3" never matches. The formatting
        /// uses the invariant culture, like the stored frequencies. A null input throws.
        /// </summary>
        public NavAid GetNavAidFromDB(string strNavAidInput)
        {
            double fNumber;
            NavAid targetNavaid = null;

            lock (m_syncLockNavaidList)
            {
                foreach (NavAid aNavaidInList in m_aNavAidsList)
                {
                    // string.Equals is ordinal and case-sensitive, so "abc" does not match a
                    // stored "ABC".
                    if (aNavaidInList.ID != null && (strNavAidInput.Equals(aNavaidInList.ID)))
                    {
                        targetNavaid = aNavaidInList;
                        break;
                    }
                }
            }

            if (targetNavaid == null)
            {
                lock (m_syncLockAirportList)
                {
                    foreach (Airport anAptInList in m_aAirportList)
                    {
                        if (anAptInList.ID != null && (strNavAidInput.Equals(anAptInList.ID)))
                        {
                            // Airports are assigned to a NavAid variable, so an airport is
                            // returned in the same way as a navaid.
                            targetNavaid = anAptInList;
                            break;
                        }
                    }
                }
            }

            // Frequencies are searched only when no ID matched. An all-digit input such as "112"
            // is first tried as an ID, then as frequency "112.00".
            if (targetNavaid == null && double.TryParse(strNavAidInput, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
            {
                string strFormattedFreq = fNumber.ToString("000.00", CultureInfo.InvariantCulture);

                lock (m_syncLockNavaidList)
                {
                    foreach (NavAid aNavaidInList in m_aNavAidsList)
                    {
                        if (aNavaidInList.Freq != null && (strFormattedFreq.Equals(aNavaidInList.Freq)))
                        {
                            targetNavaid = aNavaidInList;
                            break;
                        }
                    }
                }

                if (targetNavaid == null)
                {
                    lock (m_syncLockAirportList)
                    {
                        foreach (Airport anAptInList in m_aAirportList)
                        {
                            if (anAptInList.Freq != null && (strFormattedFreq.Equals(anAptInList.Freq)))
                            {
                                targetNavaid = anAptInList;
                                break;
                            }
                        }
                    }
                }
            }

            return targetNavaid;
        }

        /// <summary>
        /// Matches an airport's Code or its ID, ordinal and case-sensitive; the first airport in
        /// list order wins, and null is returned when none match. A null argument throws on the
        /// Equals call.
        /// </summary>
        public Airport GetAirportFromDB(string strAirportID)
        {
            Airport targetApt = null;

            lock (m_syncLockAirportList)
            {
                foreach (Airport anAptInList in m_aAirportList)
                {
                    if (strAirportID.Equals(anAptInList.Code) || strAirportID.Equals(anAptInList.ID))
                    {
                        targetApt = anAptInList;
                        break;
                    }
                }
            }

            return targetApt;
        }

        // set ILS from scratchpad.
        public bool SetILSFromScratchpad(string strILSFrequencyOrID, Airport destination)
        {
            // Input is "frequency/course", for example "110.3/275"; the part after the slash, when
            // present, overrides the runway course.
            bool bFoundNavAid = false;
            double fNumber;

            string[] strILSFrequencyAndCourseComponents = strILSFrequencyOrID.Split('/');
            string strILSFrequency = "";
            string strILSCourse = "";

            if (strILSFrequencyAndCourseComponents.Length > 0)
            {
                strILSFrequency = strILSFrequencyAndCourseComponents[0];
                if (strILSFrequencyAndCourseComponents.Length > 1)
                {
                    strILSCourse = strILSFrequencyAndCourseComponents[1];
                }
            }

            // "110.3" is formatted as "110.30" and compared with each runway's Approach.Freq
            // first, then its ReverseApproach.Freq.
            if (double.TryParse(strILSFrequency, NumberStyles.Float, CultureInfo.InvariantCulture, out fNumber))
            {
                string strFormattedILSFreq = fNumber.ToString("000.00", CultureInfo.InvariantCulture);

                lock (m_syncLockAirportList)
                {
                    // loop over DB, look for ILS tuning purposes.
                    foreach (Airport anAptInList in m_aAirportList)
                    {
                        // The first runway approach with the frequency is tuned; the airport loop
                        // stops after it.
                        foreach (Runway aRunway in anAptInList.AllRunways)
                        {
                            if (strFormattedILSFreq.Equals(aRunway.Approach.Freq))
                            {
                                double fInputCourse;
                                // A missing or unparsable course part, as with plain "110.30",
                                // falls back to the runway course.
                                if (!double.TryParse(strILSCourse, NumberStyles.Number, CultureInfo.InvariantCulture, out fInputCourse))
                                {
                                    fInputCourse = aRunway.Course;
                                }

                                ManuallyTuneILS(aRunway, fInputCourse, true);
            
                                bFoundNavAid = true;
                                break;
                            }
                            else if (strFormattedILSFreq.Equals(aRunway.ReverseApproach.Freq))
                            {
                                double fInputCourse;
                                if (!double.TryParse(strILSCourse, NumberStyles.Number, CultureInfo.InvariantCulture, out fInputCourse))
                                {
                                    // With no course given, the reverse approach uses the opposite
                                    // of the runway course, e.g. 90 gives 270.
                                    fInputCourse = BasicGeometry.PutCourseIn0to360Range(aRunway.Course + 180);
                                }

                                ManuallyTuneILS(aRunway, fInputCourse, false);
            
                                bFoundNavAid = true;
                                break;
                            }

                        }

                        if (bFoundNavAid)
                        {
                            break;
                        }
                    }
                }
            }

            // if ILS was not found as Freq, try with ILS ID or Runway directly
            if ((destination != null) && (!bFoundNavAid))
            {
                // The ID fallback searches only the destination's runways and compares the whole
                // input, so an input with a "/course" part must match an ID with that part. A
                // match here always uses the runway's own or opposite course.
                foreach (Runway rwy in destination.AllRunways)
                {
                    if (rwy.Approach.ID.Equals(strILSFrequencyOrID))
                    {
                        ManuallyTuneILS(rwy, rwy.Course, true);
                        bFoundNavAid = true;
                        break;
                    }
                    else if (rwy.ReverseApproach.ID.Equals(strILSFrequencyOrID))
                    {
                        ManuallyTuneILS(rwy, BasicGeometry.PutCourseIn0to360Range(rwy.Course + 180), false);
                        bFoundNavAid = true;
                        break;
                    }
                }
            }

            return bFoundNavAid;
        }

        /// <summary>
        /// Picks the normal or reverse approach, marks the ILS as manually tuned with the given
        /// course and passes the approach to AssignApproach.
        /// </summary>
        private void ManuallyTuneILS(Runway runway, double fCourse, bool bIsPrimaryDirection)
        {
            ILSApproach approach;
            if (bIsPrimaryDirection)
            {
                approach = runway.Approach;
            }
            else
            {
                approach = runway.ReverseApproach;
            }

            ILSSettings.SelectedNavAid = approach;
            ILSSettings.NavAidTuningStatus = ERadioTuningStatus.ManuallyTuned;

            ILSSettings.CourseNavAidAvailable = true; // as this is ILS, there is a course available
            ILSSettings.CourseNavAid = fCourse;
            ILSSettings.AssignApproach(approach);
        }

        /// <summary>
        /// Retuning clears the course flag, so the previous course does not count as available
        /// until UpdateCourseFromMouseClicks sets one.
        /// </summary>
        public void TuneVORLeft(ERadioTuningStatus eTuningState, NavAid target)
        {
            VORLeftSettings.SelectedNavAid = target;
            VORLeftSettings.NavAidTuningStatus = eTuningState;
            VORLeftSettings.CourseNavAidAvailable = false;
        }

        /// <summary>
        /// Same as TuneVORLeft, applied to the right receiver.
        /// </summary>
        public void TuneVORRight(ERadioTuningStatus eTuningState, NavAid target)
        {
            VORRightSettings.SelectedNavAid = target;
            VORRightSettings.NavAidTuningStatus = eTuningState;
            VORRightSettings.CourseNavAidAvailable = false;
        }

        #endregion Flight Plan and URL Parsing

        // handle course update due to mouse click
        public bool UpdateCourseFromMouseClicks(ELocalizerType eType, double fNewCourse)
        {
            // The course is stored and marked available even for a receiver that is Off; the
            // result only reports whether that receiver is tuned. ELocalizerType.None matches no
            // case, so nothing changes and false is returned.
            bool bHandled = false;

            switch (eType)
            {
                case ELocalizerType.VORLeft:
                    VORLeftSettings.CourseNavAid = fNewCourse;
                    VORLeftSettings.CourseNavAidAvailable = true;
                    bHandled = (VORLeftSettings.NavAidTuningStatus != ERadioTuningStatus.Off);
                    break;
                case ELocalizerType.VORRight:
                    VORRightSettings.CourseNavAid = fNewCourse;
                    VORRightSettings.CourseNavAidAvailable = true;
                    bHandled = (VORRightSettings.NavAidTuningStatus != ERadioTuningStatus.Off);
                    break;
                case ELocalizerType.ILS:
                    ILSSettings.CourseNavAid = fNewCourse;
                    ILSSettings.CourseNavAidAvailable = true;
                    bHandled = (ILSSettings.NavAidTuningStatus != ERadioTuningStatus.Off);
                    break;
            }

            return bHandled;
        }
    }
}
