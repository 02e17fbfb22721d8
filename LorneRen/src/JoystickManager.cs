/*
 * Picks a DirectInput game controller, works out which of its six axes drive pitch, bank, throttle
 * and yaw, and turns live readings into cubed, scaled stick positions. The singleton is built
 * lazily, and building it scans the devices. That scan prefers the saved product GUID, then
 * flight, joystick, first-person and gamepad types. Selecting the saved device reloads its stored
 * axis calibration. Calibration runs as SetCentered first, then the Evalute methods while the user
 * holds each control at its extreme. At run time ReadInActualState refreshes the shared current
 * state, which the Get...StickPosition methods then read, and SaveSettings persists the selection
 * and calibration only while the device counts as available.
 */
using LorneRen.Properties;
using BelriNorPortableLib;
using SharpDX.DirectInput;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorneRen
{
    public class JoystickManager
    {
        public static JoystickManager m_singleton;
        /// <summary>
        /// Created on first access, so the device scan and settings lookup in the constructor
        /// happen then and not at program start.
        /// </summary>
        public static JoystickManager Instance
        {
            get
            {
                if(m_singleton == null)
                {
                    m_singleton = new JoystickManager();
                }
                return m_singleton;
            }
        }

        private DirectInput m_directInput;
        private IList<DeviceInstance> m_aDevices;
        private Joystick m_joystick;

        /// <summary>
        /// Snapshot taken by SetCentered; every axis evaluation measures its deviation against this
        /// state.
        /// </summary>
        private JoystickState m_centeredState = new JoystickState();
        /// <summary>
        /// Product GUID of the selected device as a string, compared with the GUID stored in
        /// settings.
        /// </summary>
        private string m_strCurrentGuid;
        private int m_nCurrentSelectedIndex;
        /// <summary>
        /// Gates ReadInActualState and SaveSettings; set by loading a stored calibration or by
        /// finishing enough axis evaluations, and cleared by recentering, selecting an unsaved
        /// device or a failed read.
        /// </summary>
        private bool m_bAvailable;

        /// <summary>
        /// Latest polled state, shared by all four Get...StickPosition methods.
        /// </summary>
        private JoystickState m_currentState = new JoystickState();

        /// <summary>
        /// Maps one control to a device axis with the raw values recorded at centre and at full
        /// deflection; ReadAxisValue scales between them.
        /// </summary>
        private class AxisSetting
        {
            public EJoystickAxes m_eJoystickAxis;
            public Int64 m_nCenterValue;
            public Int64 m_nMaxValue;
        }
        
        private AxisSetting m_axisPitch = new AxisSetting();
        private AxisSetting m_axisBank = new AxisSetting();
        private AxisSetting m_axisThrottle = new AxisSetting();
        private AxisSetting m_axisYaw = new AxisSetting();

        /// <summary>
        /// Counts successful pitch, bank and yaw evaluations; reaching 3 marks the joystick
        /// available.
        /// </summary>
        private int m_nCalibratedAxes;

        private JoystickManager()
        {
            Initialize();
        }

        private void Initialize()
        {
            // The saved GUID must be loaded before ReadAllDevices, which uses it as its first
            // choice.
            m_strCurrentGuid = Settings.Default.JoystickGuid;
            ReadAllDevices();
        }
        

        internal void ShowJoystickSettings()
        {
            JoystickManagementForm joystickForm = new JoystickManagementForm();
            joystickForm.ShowDialog();
        }

        /// <summary>
        /// Starts a fresh calibration: records the resting state and unassigns all four axes, so
        /// each Evalute method can assign again. Returns false and logs if the state cannot be
        /// read, for example when no joystick was acquired.
        /// </summary>
        internal bool SetCentered()
        {
            try
            {
                m_joystick.GetCurrentState(ref m_centeredState);
                // EvaluateAxis only assigns an axis while it is Unassigned, so this reset is what
                // allows recalibration.
                m_axisPitch.m_eJoystickAxis = EJoystickAxes.Unassigned;
                m_axisBank.m_eJoystickAxis = EJoystickAxes.Unassigned;
                m_axisThrottle.m_eJoystickAxis = EJoystickAxes.Unassigned;
                m_axisYaw.m_eJoystickAxis = EJoystickAxes.Unassigned;
                m_nCalibratedAxes = 0;
                // The device stays unavailable until three axes have been evaluated again.
                m_bAvailable = false;
            }
            catch (Exception exc)
            {
                CommonLogWriter.WriteErrorLogEntry(false, () =>
                {
                    return "SetCentered:\n" + exc.ToString();
                }, "JoystickManager");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Call while the stick is held fully forward after SetCentered. State reads here are not
        /// wrapped in a try, so a read failure reaches the caller.
        /// </summary>
        internal bool EvalutePitchForward()
        {
            JoystickState state = new JoystickState();
            m_joystick.GetCurrentState(ref state);
            if(EvaluateAxis(state, m_axisPitch))
            {
                m_nCalibratedAxes++;
                // The check is for equality, so only the evaluation that brings the count to
                // exactly 3 sets availability.
                if (m_nCalibratedAxes == 3)
                    m_bAvailable = true;
                return true;
            }
            return false;
        }

        internal bool EvaluteBankRight()
        {
            JoystickState state = new JoystickState();
            m_joystick.GetCurrentState(ref state);
            if (EvaluateAxis(state, m_axisBank))
            {
                m_nCalibratedAxes++;
                if (m_nCalibratedAxes == 3)
                    m_bAvailable = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the pitch, bank and yaw evaluations, this one returns the result without touching
        /// m_nCalibratedAxes, so availability depends on the other three alone.
        /// </summary>
        internal bool EvaluteFullThrottle()
        {
            JoystickState state = new JoystickState();
            m_joystick.GetCurrentState(ref state);
            return EvaluateAxis(state, m_axisThrottle);
        }

        internal bool EvaluteYawRight()
        {
            JoystickState state = new JoystickState();
            m_joystick.GetCurrentState(ref state);
            if (EvaluateAxis(state, m_axisYaw))
            {
                m_nCalibratedAxes++;
                if (m_nCalibratedAxes == 3)
                    m_bAvailable = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Assigns the axis only when exactly one of the six device axes moved by more than 7777
        /// from the centred snapshot. Example: centred X 32767 and current X 65535 give a
        /// difference of 32768, so X is assigned with centre 32767 and max 65535. If two axes
        /// moved, the setting keeps the last one matched but the method returns false. Because the
        /// axis is then no longer Unassigned, later calls return false until SetCentered resets it.
        /// </summary>
        private bool EvaluateAxis(JoystickState state, AxisSetting axis)
        {
            if(axis.m_eJoystickAxis == EJoystickAxes.Unassigned)
            {
                const int nMinDifference = 7777;
                int nAssignedAxes = 0;
                if (Math.Abs(state.X - m_centeredState.X) > nMinDifference)
                {
                    axis.m_eJoystickAxis = EJoystickAxes.X;
                    axis.m_nCenterValue = m_centeredState.X;
                    axis.m_nMaxValue = state.X;
                    nAssignedAxes++;
                }
                if (Math.Abs(state.Y - m_centeredState.Y) > nMinDifference)
                {
                    axis.m_eJoystickAxis = EJoystickAxes.Y;
                    axis.m_nCenterValue = m_centeredState.Y;
                    axis.m_nMaxValue = state.Y;
                    nAssignedAxes++;
                }
                if (Math.Abs(state.Z - m_centeredState.Z) > nMinDifference)
                {
                    axis.m_eJoystickAxis = EJoystickAxes.Z;
                    axis.m_nCenterValue = m_centeredState.Z;
                    axis.m_nMaxValue = state.Z;
                    nAssignedAxes++;
                }
                if (Math.Abs(state.RotationX - m_centeredState.RotationX) > nMinDifference)
                {
                    axis.m_eJoystickAxis = EJoystickAxes.XRot;
                    axis.m_nCenterValue = m_centeredState.RotationX;
                    axis.m_nMaxValue = state.RotationX;
                    nAssignedAxes++;
                }
                if (Math.Abs(state.RotationY - m_centeredState.RotationY) > nMinDifference)
                {
                    axis.m_eJoystickAxis = EJoystickAxes.YRot;
                    axis.m_nCenterValue = m_centeredState.RotationY;
                    axis.m_nMaxValue = state.RotationY;
                    nAssignedAxes++;
                }
                if (Math.Abs(state.RotationZ - m_centeredState.RotationZ) > nMinDifference)
                {
                    axis.m_eJoystickAxis = EJoystickAxes.ZRot;
                    axis.m_nCenterValue = m_centeredState.RotationZ;
                    axis.m_nMaxValue = state.RotationZ;
                    nAssignedAxes++;
                }
                // A zero count leaves the axis Unassigned, so the user can simply try again.
                return (nAssignedAxes == 1);
            }
            // An axis that is already assigned is never reassigned here.
            return false;
        }

        /// <summary>
        /// Must run before the position getters each cycle; they read m_currentState and do not
        /// poll the device themselves. On failure the device is marked unavailable and a message
        /// box is shown, so later calls skip polling.
        /// </summary>
        internal void ReadInActualState()
        {
            if(m_bAvailable)
            {
                try
                {
                    m_joystick.GetCurrentState(ref m_currentState);
                }
                catch (Exception)
                {
                    m_bAvailable = false;
                    MessageBox.Show("Joystick error or disconnected!");
                }
            }
        }

        internal float GetPitchStickPosition()
        {
            return ReadAxisValue(m_axisPitch);
        }

        internal float GetBankStickPosition()
        {
            return ReadAxisValue(m_axisBank);
        }

        internal float GetThrottleStickPosition()
        {
            return ReadAxisValue(m_axisThrottle);
        }

        internal float GetYawStickPosition()
        {
            return ReadAxisValue(m_axisYaw);
        }

        /// <summary>
        /// An unassigned axis reads 0, the centre position.
        /// </summary>
        private float ReadAxisValue(AxisSetting axis)
        {
            // Stays 0 for an unassigned axis or when the calculation throws.
            float value = 0;
            try
            {
                int nCurrentValue = 0;

                switch (axis.m_eJoystickAxis)
                {
                    case EJoystickAxes.X:
                        nCurrentValue = m_currentState.X;
                        break;
                    case EJoystickAxes.Y:
                        nCurrentValue = m_currentState.Y;
                        break;
                    case EJoystickAxes.Z:
                        nCurrentValue = m_currentState.Z;
                        break;
                    case EJoystickAxes.XRot:
                        nCurrentValue = m_currentState.RotationX;
                        break;
                    case EJoystickAxes.YRot:
                        nCurrentValue = m_currentState.RotationY;
                        break;
                    case EJoystickAxes.ZRot:
                        nCurrentValue = m_currentState.RotationZ;
                        break;
                    case EJoystickAxes.Unassigned:
                        return value;
                }

                // A negative divisor, when the calibrated direction lowered the raw value, flips
                // the sign so the calibrated direction always reads positive.
                double fDivisor = axis.m_nMaxValue - axis.m_nCenterValue;
                double fValue = nCurrentValue;
                double fCenter = axis.m_nCenterValue;
                // Cubing keeps the sign but softens small movements. Example: centre 32767, max
                // 65535, current 49151 gives 0.5, cubed 0.125, times 100 gives 12.5. Full
                // deflection gives 100, and going past the calibrated maximum exceeds it.
                value = (float)(Math.Pow((fValue - fCenter) / fDivisor, 3) * 100);
            }
            catch (Exception exc)
            {
                CommonLogWriter.WriteErrorLogEntry(false, () =>
                {
                    return "ReadAxisValue:\n" + exc.ToString();
                }, "JoystickManager");
                return value;
            }

            return value;
        }

        /// <summary>
        /// Rescans first, so item order matches m_aDevices and an item's position is the index
        /// SetSelectedDeviceIndex expects.
        /// </summary>
        internal void CollectDevicesForComboBox(ComboBox.ObjectCollection comboBoxItems)
        {
            ReadAllDevices();
            foreach(DeviceInstance device in m_aDevices)
            {
                comboBoxItems.Add(device.ProductName);
            }
        }

        internal void ReadAllDevices()
        {
            // A new DirectInput instance and device list are created on every call, and the
            // selected index refers to this fresh list.
            m_directInput = new DirectInput();
            m_aDevices = m_directInput.GetDevices();
            bool bNoDevice = true;
            //First Try to get last selected Device:
            for (int i = 0; i < m_aDevices.Count; i++)
            {
                string strGuid = m_aDevices[i].ProductGuid.ToString();
                if (strGuid.Equals(m_strCurrentGuid) == true)
                {
                    SetSelectedDeviceIndex(i);
                    bNoDevice = false;
                    break;
                }
            }
            // The loop condition uses the non-short-circuit &, so the count is still checked
            // before each index is used. Each later loop runs only if no earlier choice matched.
            for (int i = 0; (i < m_aDevices.Count) & bNoDevice; i++)
            {
                if(m_aDevices[i].Type == DeviceType.Flight)
                {
                    SetSelectedDeviceIndex(i);
                    bNoDevice = false;
                    break;
                }
            }
            for (int i = 0; (i < m_aDevices.Count) & bNoDevice; i++)
            {
                if (m_aDevices[i].Type == DeviceType.Joystick)
                {
                    SetSelectedDeviceIndex(i);
                    bNoDevice = false;
                    break;
                }
            }
            // If no device matches any of these types, SetSelectedDeviceIndex is not called and
            // the previous index and joystick are left as they were.
            for (int i = 0; (i < m_aDevices.Count) & bNoDevice; i++)
            {
                if (m_aDevices[i].Type == DeviceType.FirstPerson)
                {
                    SetSelectedDeviceIndex(i);
                    bNoDevice = false;
                    break;
                }
            }
            for (int i = 0; (i < m_aDevices.Count) & bNoDevice; i++)
            {
                if (m_aDevices[i].Type == DeviceType.Gamepad)
                {
                    SetSelectedDeviceIndex(i);
                    bNoDevice = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the device at the current index by product GUID. On failure the error is only
        /// logged, and m_joystick keeps its previous value, which may be null.
        /// </summary>
        private void AquireJoystick()
        {
            try
            {
                m_joystick = new Joystick(m_directInput, m_aDevices[m_nCurrentSelectedIndex].ProductGuid);
                m_joystick.Acquire();
            }
            catch (Exception exc)
            {
                CommonLogWriter.WriteErrorLogEntry(false, () =>
                {
                    return "AquireJoystick:\n" + exc.ToString();
                }, "JoystickManager");
            }
        }

        internal int GetSelectedDeviceIndex()
        {
            return m_nCurrentSelectedIndex;
        }

        /// <summary>
        /// Nothing is written unless the device is available, so a half-finished calibration is
        /// never persisted.
        /// </summary>
        internal void SaveSettings()
        {
            if(m_bAvailable)
            {
                Settings.Default.JoystickGuid = m_strCurrentGuid;

                Settings.Default.JoystickPitchAxisSource = m_axisPitch.m_eJoystickAxis;
                Settings.Default.JoystickPitchAxisCenter = m_axisPitch.m_nCenterValue;
                Settings.Default.JoystickPitchAxisMax = m_axisPitch.m_nMaxValue;

                Settings.Default.JoystickBankAxisSource = m_axisBank.m_eJoystickAxis;
                Settings.Default.JoystickBankAxisCenter = m_axisBank.m_nCenterValue;
                Settings.Default.JoystickBankAxisMax = m_axisBank.m_nMaxValue;

                Settings.Default.JoystickThrottleAxisSource = m_axisThrottle.m_eJoystickAxis;
                Settings.Default.JoystickThrottleAxisCenter = m_axisThrottle.m_nCenterValue;
                Settings.Default.JoystickThrottleAxisMax = m_axisThrottle.m_nMaxValue;

                Settings.Default.JoystickYawAxisSource = m_axisYaw.m_eJoystickAxis;
                Settings.Default.JoystickYawAxisCenter = m_axisYaw.m_nCenterValue;
                Settings.Default.JoystickYawAxisMax = m_axisYaw.m_nMaxValue;

                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Acquires the device at the given index and records its GUID. If that GUID matches the
        /// saved one, the stored calibration is loaded and the device is ready without
        /// recalibration. Otherwise it returns false and stays unavailable until the calibration
        /// sequence is run. An index outside m_aDevices throws.
        /// </summary>
        internal bool SetSelectedDeviceIndex(int nSelected)
        {
            m_nCurrentSelectedIndex = nSelected;
            AquireJoystick();
            m_strCurrentGuid = m_aDevices[m_nCurrentSelectedIndex].ProductGuid.ToString();
            if(m_strCurrentGuid.Equals(Settings.Default.JoystickGuid))
            {
                m_axisPitch.m_eJoystickAxis = Settings.Default.JoystickPitchAxisSource;
                m_axisPitch.m_nCenterValue = Settings.Default.JoystickPitchAxisCenter;
                m_axisPitch.m_nMaxValue = Settings.Default.JoystickPitchAxisMax;

                m_axisBank.m_eJoystickAxis = Settings.Default.JoystickBankAxisSource;
                m_axisBank.m_nCenterValue = Settings.Default.JoystickBankAxisCenter;
                m_axisBank.m_nMaxValue = Settings.Default.JoystickBankAxisMax;

                m_axisThrottle.m_eJoystickAxis = Settings.Default.JoystickThrottleAxisSource;
                m_axisThrottle.m_nCenterValue = Settings.Default.JoystickThrottleAxisCenter;
                m_axisThrottle.m_nMaxValue = Settings.Default.JoystickThrottleAxisMax;

                m_axisYaw.m_eJoystickAxis = Settings.Default.JoystickYawAxisSource;
                m_axisYaw.m_nCenterValue = Settings.Default.JoystickYawAxisCenter;
                m_axisYaw.m_nMaxValue = Settings.Default.JoystickYawAxisMax;

                m_bAvailable = true;
                return true;
            }
            // The axis settings are not cleared here, so values from an earlier device remain
            // until SetCentered runs.
            m_bAvailable = false;
            return false;
        }

        internal bool IsJoystickReady()
        {
            return m_bAvailable;
        }
    }
}
