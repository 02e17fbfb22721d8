/*
 * Simulates aircraft motion on a timer, one step per second. Each step eases speed, track,
 * vertical speed and altitude toward targets at fixed maximum rates, or, in joystick mode, derives
 * them from stick positions averaged over a sliding window. Position is an X/Y offset from a
 * reference longitude/latitude held in BasicGeometry's static fields; the constructor zeroes that
 * reference and SetCurrentFeederRecord moves it. Every step overwrites one feed record, and
 * GetObtainedFeed hands out that record's feed sub-message. System.Timers.Timer raises Elapsed on
 * thread-pool threads, so steps run concurrently with the callers.
 */
using System;
using System.Linq;
using LorneRen;
using BelriNorPortableLib;

namespace LorneRen
{
    public class FlightTrajectory
    {
        public float TargetSpeed { get; set; }
        public float TargetVs { get; set; }
        public float TargetAlt { get; set; }
        public float TargetTrack { get; set; }
        /// <summary>
        /// Acts only while stopped. It anchors the geometry reference at the feed's
        /// longitude/latitude and zeroes the offset, so the simulation starts at that point with
        /// the feed's speed, track, altitude and vertical speed.
        /// </summary>
        public void SetCurrentFeederRecord(FlightData.SingleFeederRecord currentFeedRecord, SubMessage feed)
        {
            if (m_bStopped)
            {
                m_bCurrentFeedHasBeenDefined = true;
                m_currentFeedRecord = currentFeedRecord;
                BasicGeometry.TerritoryReferenceLong = feed.SimpleSubMsg.SubMsgFeed.Long;
                BasicGeometry.TerritoryReferenceLat = feed.SimpleSubMsg.SubMsgFeed.Lat;
                m_actualLocationOffset.X = 0;
                m_actualLocationOffset.Y = 0;
                m_fActualSpeed = feed.SimpleSubMsg.SubMsgFeed.GndSpeed;
                m_fActualTrack = feed.SimpleSubMsg.SubMsgFeed.TrueCourse;
                m_fActualAltitude = feed.SimpleSubMsg.SubMsgFeed.Alt;
                m_fActualVSpeed = feed.SimpleSubMsg.SubMsgFeed.VerticalSpeed;
                UpdateActualVector();
            }
        }
        /// <summary>
        /// Set by SetCurrentFeederRecord or by the first start; StartSimulationFeed reports true
        /// only when it had to set this itself.
        /// </summary>
        bool m_bCurrentFeedHasBeenDefined = false;
        bool m_bUseJoystick = false;
        FlightData.SingleFeederRecord m_currentFeedRecord = new FlightData.SingleFeederRecord();
        Boolean m_bStopped = true;
        long m_nNowTicksAtStart;
        System.Timers.Timer m_timerSimulationFeed;
        System.Timers.Timer m_timerJoystick;
        Random m_random = new Random();

        /// <summary>
        /// One step per 1000 ms together with MoveByFlightParameters(m_cfDuration) means the per-step rates
        /// below act as per-second rates.
        /// </summary>
        const double m_cfTimerCycle = 1000;
        /// <summary>
        /// Joystick samples every 100 ms, so the 10-sample averages span about one simulation step
        /// (10 × 100 ms = 1 s).
        /// </summary>
        const double m_cfJoystickTimerCycle = 100;
        const float m_cfDuration = 1f;
        /// <summary>
        /// Speed changes by at most 2.7 per step; the track step and vertical-speed step below
        /// follow the same pattern with 15 and 2.0.
        /// </summary>
        const float m_cfHAcceleration = 2.7f;//ms / s
        const float m_cfRollRt = 100;
        const float m_cfTurnRtMax = 15;//degree per second
        const float m_cfBankingMax = 25;

        const float m_cfVSpdRate = 2.0f;//m/s

        float m_fActualAltitude = 0;
        float m_fActualSpeed = 0;
        float m_fActualTrack = 0;
        float m_fActualVSpeed = 0;

        float m_fActualHeading = 0;
        
        PortableVector3 m_actualVector3DFlight = new PortableVector3();
        PortableVector2 m_actualLocationOffset = new PortableVector2();

        SimpleMovingAverage m_averagePitchPos = new SimpleMovingAverage(10);
        SimpleMovingAverage m_averageBankPos = new SimpleMovingAverage(10);
        SimpleMovingAverage m_averageThrottlePos = new SimpleMovingAverage(10);
        SimpleMovingAverage m_averageYawPos = new SimpleMovingAverage(10);

        public FlightTrajectory()
        {
            m_timerSimulationFeed = new System.Timers.Timer();
            m_timerSimulationFeed.Elapsed += OnUpdateSimulation;
            m_timerSimulationFeed.AutoReset = true;
            m_timerJoystick = new System.Timers.Timer();
            m_timerJoystick.Elapsed += OnUpdateJoystick;
            m_timerJoystick.AutoReset = true;
            BasicGeometry.TerritoryReferenceLong = 0;
            BasicGeometry.TerritoryReferenceLat = 0;
        }

        /// <summary>
        /// Does nothing while already running. Targets are set equal to the actual values, so the
        /// aircraft holds its state until the targets change. Returns true only when no feed record
        /// had been defined before.
        /// </summary>
        public bool StartSimulationFeed(float fSpeed, float fCourse, float fAltitude)
        {
            bool bDidNeedToBeReset = false;
            if (m_bStopped)
            {
                if (!m_bCurrentFeedHasBeenDefined)
                {
                    bDidNeedToBeReset = true;
                    m_bCurrentFeedHasBeenDefined = true;
                }
                TargetAlt = m_fActualAltitude = fAltitude;
                TargetTrack = m_fActualTrack = m_fActualHeading = fCourse;
                TargetSpeed = m_fActualSpeed = fSpeed;
                m_actualLocationOffset.X = 0;
                m_actualLocationOffset.Y = 0;
                m_nNowTicksAtStart = DateTime.Now.Ticks;
                m_timerSimulationFeed.Interval = m_cfTimerCycle;

                m_bStopped = false;
                m_timerSimulationFeed.Start();
            }
            return bDidNeedToBeReset;
        }

        /// <summary>
        /// Setting m_bStopped matters because an Elapsed callback already queued can still run
        /// after Stop; OnUpdateSimulation checks the flag and returns.
        /// </summary>
        public void StopSimulationFeed()
        {
            m_timerSimulationFeed.Stop();
            m_bStopped = true;
        }

        /// <summary>
        /// Only feeds one sample into each average; the returned values are ignored here and read
        /// by OnUpdateSimulation.
        /// </summary>
        void OnUpdateJoystick(object source, System.Timers.ElapsedEventArgs e) 
        {
            JoystickManager.Instance.ReadInActualState();

            m_averagePitchPos.GetSmoothedValue((double)JoystickManager.Instance.GetPitchStickPosition());
            m_averageBankPos.GetSmoothedValue((double)JoystickManager.Instance.GetBankStickPosition());
            m_averageThrottlePos.GetSmoothedValue((double)JoystickManager.Instance.GetThrottleStickPosition());
            m_averageYawPos.GetSmoothedValue((double)JoystickManager.Instance.GetYawStickPosition());
        }

        void OnUpdateSimulation(object source, System.Timers.ElapsedEventArgs e)
        {
            if (m_bStopped)
            {
                return;
            }

            float fNewAltitude = 0;

            float fPitch = 0;
            float fBank = 0;

            if(m_bUseJoystick)
            {
                JoystickManager.Instance.ReadInActualState();

                float fYawPos = (float)m_averageYawPos.GetSmoothedValue();
                float fPitchPos = (float)m_averagePitchPos.GetSmoothedValue();
                float fBankPos = (float)m_averageBankPos.GetSmoothedValue();
                float fThrottlePos = (float)m_averageThrottlePos.GetSmoothedValue();

                // Speed comes from the throttle alone: throttle 50 gives (50 + 100) / 1.5 = 100.
                // With fYFlight at 0, the square root below simply yields fXFlight.
                float fXFlight = (fThrottlePos + m_cfRollRt) / 1.5f;
                float fYFlight = 0;

                float nDegFlight = (float)BasicGeometry.GetDegFromRad(Math.Atan2(fYFlight, fXFlight));

                fPitch = fPitchPos * -0.5f;
                fBank = fBankPos * 0.35f;

                m_fActualSpeed = (float)Math.Sqrt(fXFlight * fXFlight + fYFlight * fYFlight);
                // Heading turns by half the bank stick position each step. For example, heading
                // 350 with bank 40 gives 370, which wraps to 10.
                m_fActualHeading = (float)BasicGeometry.PutCourseIn0to360Range(m_fActualHeading + fBankPos * 0.5);
                m_fActualTrack = m_fActualHeading;
                m_fActualVSpeed = fPitchPos * -0.3f;

                fNewAltitude = m_fActualAltitude + m_fActualVSpeed;
            }
            else
            {
                if (m_currentFeedRecord.m_feed == null)
                {
                    m_currentFeedRecord = new FlightData.SingleFeederRecord();
                }
                // Speed steps toward the target by at most 2.7. With target 100 and actual 95, the
                // delta of 5 gives +2.7 (97.7); the next delta of 2.3 is below the limit, so speed
                // lands exactly on 100.
                float fdeltaSpeed = TargetSpeed - m_fActualSpeed;
                float fAcceleration = m_cfHAcceleration;
                if (Math.Abs(fdeltaSpeed) < Math.Abs(fAcceleration))
                {
                    fAcceleration = fdeltaSpeed;
                }
                else
                {
                    fAcceleration = (fdeltaSpeed > 0) ? (fAcceleration) : (fAcceleration * -1);
                }
                m_fActualSpeed += fAcceleration;

                float fdTrack = (float)BasicGeometry.GetAngleDelta(m_fActualTrack, TargetTrack);
                // Within 0.2° the track snaps to the target and the base bank is zero. Otherwise
                // the track turns by at most 15° in the delta's direction with a bank of ±25: a
                // delta of 40 gives 15, a delta of 6 gives 6.
                if (Math.Abs(fdTrack) > 0.2)
                {
                    float fDir = (fdTrack > 0) ? (1) : (-1);
                    float fdHeading = fDir * 1.0f * m_cfTurnRtMax;
                    if (Math.Abs(fdTrack) < Math.Abs(fdHeading))
                    {
                        fdHeading = fdTrack;
                    }
                    m_fActualTrack = (float)BasicGeometry.PutCourseIn0to360Range(m_fActualTrack + fdHeading);
                    fBank = fDir * m_cfBankingMax;

                }
                else
                {
                    fBank = 0;
                    m_fActualTrack = TargetTrack;
                }

                // Vertical speed moves toward TargetVs by at most 2.0 per step, clamped to the
                // remaining difference like speed.
                float fdVs = TargetVs - m_fActualVSpeed;
                float fVsRate = m_cfVSpdRate;
                float fVsAcceleration = fVsRate;
                if (Math.Abs(fdVs) < Math.Abs(fVsAcceleration))
                {
                    fVsAcceleration = fdVs;
                }
                else
                {
                    fVsAcceleration = (fdVs > 0) ? (fVsAcceleration) : (fVsAcceleration * -1);
                }
                m_fActualVSpeed += fVsAcceleration;

                float fdAltitude = TargetAlt - m_fActualAltitude;
                // Outside a 0.5 band, a near-zero vertical speed is forced to ±2.0 toward the
                // target. The altitude step is cut to the remaining gap, so altitude 99 with
                // target 100 and vertical speed 2 steps by 1. Inside the band, altitude snaps to
                // the target and both vertical speeds become 0.
                if (Math.Abs(fdAltitude) > 0.5f)
                {
                    float fDir = (fdAltitude > 0) ? (1) : (-1);
                    if (Math.Abs(m_fActualVSpeed) < 0.1f)
                    {
                        m_fActualVSpeed = fDir * fVsRate;
                    }
                    float fVs = m_fActualVSpeed;
                    if (Math.Abs(fdAltitude) < Math.Abs(fVs))
                    {
                        fVs = fdAltitude;
                    }

                    fNewAltitude = m_fActualAltitude + fVs;

                }
                else
                {
                    TargetVs = 0;
                    m_fActualVSpeed = 0;
                    fNewAltitude = TargetAlt;
                }

                // Pitch magnitude is min(1.5 × speed, 45) times a random factor from 0.75 to 1.25:
                // speed 20 gives 30, scaled to 22.5–37.5. It is made negative when speed is
                // positive.
                fPitch = Math.Min(Math.Abs(m_fActualSpeed * 1.5f), m_cfBankingMax * 1.8f) * (0.75f + (float)m_random.NextDouble() / 2);
                fPitch = (m_fActualSpeed > 0) ? (fPitch * -1) : (fPitch);
                m_fActualHeading = m_fActualTrack;
                // Keeps 75% of the commanded bank and adds noise from −3 to +3.5: a bank of 25
                // becomes 18.75 plus that noise.
                fBank = fBank * 0.75f + (float)(m_random.NextDouble() / 2) - 3 + (float)(m_random.NextDouble() * 6);
            }

            // The vector is rebuilt from this step's track and speed before moving.
            // MoveByFlightParameters also adds vertical speed to altitude, but the next line
            // overwrites altitude with fNewAltitude, which already holds the clamped step.
            UpdateActualVector();
            MoveByFlightParameters(m_cfDuration);
            m_fActualAltitude = fNewAltitude;

            // Cleared before the single Add below so the array holds one entry per step instead of
            // growing.
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionCommandedPowerArray.Clear();
            m_currentFeedRecord.m_nLine++;
            m_currentFeedRecord.m_timeReceived = DateTime.Now;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.TimeStampGeoLocation = DateTime.Now.Ticks;
            // The metric offset is converted back to longitude/latitude around the reference set
            // earlier.
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.Long = BasicGeometry.GetLongFromOffsetBasedOnRef(m_actualLocationOffset.X);
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.Lat = BasicGeometry.GetLatFromOffsetBasedOnRef(m_actualLocationOffset.Y);
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.Alt = fNewAltitude;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.VerticalSpeed = m_fActualVSpeed;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.TrueCourse = m_fActualTrack;
            // Ground speed and airspeed both get the same simulated speed.
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.GndSpeed = m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.Airspeed = m_fActualSpeed;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.Pitch = fPitch;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.Bank = fBank;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.CompassMagnetic = m_fActualHeading;
            // The remaining fields are filled with the same constant values on every step.
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.AccuracyH = 2;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.AccuracyV = 5;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.CompassAccuracy = 10;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.PrimaryDataSource = 3;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.FlightControllerMode = 18;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionVibrationXorY = 235;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionVibrationZ = 478;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionVoltage = 15.647f;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionCurrent = 27.702f;
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.PropulsionCommandedPowerArray.Add(1657);
            m_currentFeedRecord.m_feed.SimpleSubMsg.SubMsgFeed.SatelliteCount = 11;
        }
        public void SetPosition(float fX, float fY)
        {
            SetPosition(fX, fY, 0);
        }
        /// <summary>
        /// Sets the offset from the reference point and the altitude directly, without touching
        /// speed or track.
        /// </summary>
        public void SetPosition(float fX, float fY, float fZ)
        {
            m_actualLocationOffset.X = fX;
            m_actualLocationOffset.Y = fY;
            SetZ(fZ);
        }
        public void SetZ(float fZ) { m_fActualAltitude = fZ; }

        /// <summary>
        /// Converts track in degrees and speed into X/Y velocity components; Z carries vertical
        /// speed.
        /// </summary>
        void UpdateActualVector()
        {
            m_actualVector3DFlight.X = BasicGeometry.GetXCompFromDegAndDistance(m_fActualTrack, m_fActualSpeed);
            m_actualVector3DFlight.Y = BasicGeometry.GetYCompFromDegAndDistance(m_fActualTrack, m_fActualSpeed);
            m_actualVector3DFlight.Z = m_fActualVSpeed;
        }

        /// <summary>
        /// Integrates the velocity vector over the given duration; with 1 s per step, the velocity
        /// values act as per-step displacements.
        /// </summary>
        void MoveByFlightParameters(double fDurationSec)
        {
            m_actualLocationOffset.X += m_actualVector3DFlight.X * (float)fDurationSec;
            m_actualLocationOffset.Y += m_actualVector3DFlight.Y * (float)fDurationSec;
            m_fActualAltitude += m_actualVector3DFlight.Z * (float)fDurationSec;
        }
        /// <summary>
        /// Returns the same feed object the timer keeps changing, not a snapshot. The system state
        /// comes from a header this class never modifies, and the source is always "Simulation".
        /// </summary>
        public void GetObtainedFeed(out SubMessage outTxSubMsgFeed, out uint outSystemState, out string strOutFeedSource)
        {
            outTxSubMsgFeed = m_currentFeedRecord.m_feed;
            outSystemState = m_currentFeedRecord.m_header.SimpleSubMsg.SubMsgHeader.SystemState;
            strOutFeedSource = "Simulation";
        }

        internal void ShowJoystickSettings()
        {
            JoystickManager.Instance.ShowJoystickSettings();
        }

        /// <summary>
        /// Joystick mode is enabled only when it is requested and a device reports ready after
        /// ReadAllDevices. The sampling timer runs only in that case, and the return value tells
        /// the caller which mode is active.
        /// </summary>
        internal bool SetJoystickUsage(bool bUseJoystick)
        {
            m_bUseJoystick = false;
            if(bUseJoystick)
            {
                JoystickManager.Instance.ReadAllDevices();
                if (JoystickManager.Instance.IsJoystickReady())
                {
                    m_bUseJoystick = true;
                }
            }
            if(m_bUseJoystick)
            {
                m_timerJoystick.Interval = m_cfJoystickTimerCycle;
                m_timerJoystick.Start();
            }
            else
            {
                m_timerJoystick.Stop();
            }
            return m_bUseJoystick;
        }
    }
}
