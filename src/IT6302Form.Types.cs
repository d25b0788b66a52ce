/*
 * Declares the shared types for an instrument control panel. The form gets delegate signatures for
 * updating values, rows and communication errors. A static auto-reset handle serialises sessions,
 * and a static class declares the native driver entry points. The plain data classes hold limits,
 * readings, sweeps, program steps and go/no-go checks, each set to defaults by its constructor.
 * CSetParamter gathers the settings: hotkey tables, a sweep list, one program (which owns its step
 * list) and a go/no-go list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar;

namespace IT6302
{
    public partial class IT6302Form : Form
    {
        /// <summary>
        /// Each of these declares only a signature; an instance can be passed to Control.Invoke so
        /// that the update runs on the thread that owns the form.
        /// </summary>
        private delegate void UpdateSetValue(int iMode, double fV, double fA);
        private delegate void UpdateMeterValue();
        private delegate void UpdateCommnuicationError();
        private delegate void UpdateCurrentRow(int iRow);
        private delegate void UpdateGoNGMeasureValue(string sMode, int iRow);
    }

    public static class GlobalVariable
    {
        /// <summary>
        /// Starts signalled and auto-resets, so one WaitOne passes and recloses the gate. The
        /// holder must call Set afterwards or every later waiter blocks. Any thread can call Set.
        /// </summary>
        public static EventWaitHandle LockSession = new EventWaitHandle(true, EventResetMode.AutoReset);
    }

    /// <summary>
    /// The instrument driver library. Each call returns 1 on success and 0 on failure.
    /// </summary>
    public static class IteVirtualLayerClass
    {
        /// <summary>
        /// Every import names this one library, so all extern calls go to the same native module;
        /// on Windows the loader appends the .dll extension when locating it.
        /// </summary>
        private const string DriverLibrary = "IteVirtualLayer";

        [DllImport(DriverLibrary)]
        public static extern int ItePow_RemoteMode(int iAddr);

        [DllImport(DriverLibrary)]
        public static extern int ItePow_LocalMode(int iAddr);

        /// <summary>
        /// The caller allocates buff and passes it as a byte array for the native side to write its
        /// reply into, so the array's length bounds the reply it can hold.
        /// </summary>
        [DllImport(DriverLibrary)]
        public static extern int IteDC_ReadCmd(int iAddr, string sCmd, byte[] buff);

        [DllImport(DriverLibrary)]
        public static extern int IteDC_WriteCmd(int iAddr, string sCmd);

        [DllImport(DriverLibrary)]
        public static extern int ItePow_GetOutputState(int iAddr, byte[] buff);

        [DllImport(DriverLibrary)]
        public static extern int ItePow_SetOutputState(int iAddr, string sState);

        [DllImport(DriverLibrary)]
        public static extern int ItePow_SetVoltage(int iAddr, string sChannel, string sValue);

        [DllImport(DriverLibrary)]
        public static extern int ItePow_SetCurrent(int iAddr, string sChannel, string sValue);

        /// <summary>
        /// fValue is passed by reference, so the reading comes back through the caller's variable,
        /// apart from the int status that the call returns.
        /// </summary>
        [DllImport(DriverLibrary)]
        public static extern int VtSURead(int iAddr, string sCmd, ref float fValue);

        [DllImport(DriverLibrary)]
        public static extern int VtSIRead(int iAddr, string sCmd, ref float fValue);
    }

    /// <summary>
    /// Holds a maximum, a minimum, a range and a set value for current and for voltage;
    /// construction leaves all eight at zero.
    /// </summary>
    public class CMaxMinValue
    {
        public double fMaxCurrent;
        public double fMinCurrent;
        public double fCurrentRange;
        public double fSetCurrent;

        public double fMaxVoltage;
        public double fMinVoltage;
        public double fVoltageRange;
        public double fSetVoltage;

        public CMaxMinValue()
        {
            fMaxCurrent = fMinCurrent = 0;
            fMaxVoltage = fMinVoltage = 0;
            fCurrentRange = fSetCurrent = 0;
            fVoltageRange = fSetVoltage = 0;
        }
    }

    /// <summary>
    /// One reading: voltage, current and power, 16-bit status words, a 64-bit status value and a
    /// list-trigger flag.
    /// </summary>
    public class CMeasureData
    {
        public double fVoltage;
        public double fCurrent;
        public double fPower;

        public UInt16 iOperEvent;
        public UInt16 iQuesStatus;
        public UInt16 iOperInstCond;
        /// <summary>
        /// The 64-bit status is kept alongside the 16-bit iQuesStatus, and both start at zero.
        /// </summary>
        public Int64 iQuesStatus64;

        public bool bListTrig;

        /// <summary>
        /// Every field ends at zero or false, which matches what the fields would hold by default
        /// anyway.
        /// </summary>
        public CMeasureData()
        {
            fVoltage = fCurrent = fPower = 0;
            iQuesStatus = 0;

            iOperEvent = 0;
            iOperInstCond = 0;
            iQuesStatus64 = 0;
            bListTrig = false;
        }
    }

    /// <summary>
    /// One sweep: a type letter, start, stop and step values, a delay and a loop count.
    /// </summary>
    public class CScanData
    {
        public string sType;
        public double fStart;
        public double fStop;
        public double fStep;
        public double fDelay;
        public int iLoop;

        public CScanData()
        {
            sType = "V";
            fStart = 0;
            fStop = 1;
            // These defaults sweep from 0 to 1 in ten steps of 0.1.
            fStep = 0.1;
            fDelay = 1;
            iLoop = 1;
        }
    }

    /// <summary>
    /// Pairs a mode number with one sweep definition.
    /// </summary>
    public class CScanThreadParmat
    {
        public int iMode;
        public CScanData data;

        public CScanThreadParmat()
        {
            iMode = 0;
            // Created here, so data is not null after construction.
            data = new CScanData();
        }
    }

    /// <summary>
    /// One program step: a voltage value, a current value and a delay with its unit string, all
    /// values 1 and the unit "S" by default.
    /// </summary>
    public class CProgramListData
    {
        public double fVValue;
        public double fAValue;
        public double fDelay;
        public string sUnit;

        public CProgramListData()
        {
            fVValue = 1;
            fAValue = 1;
            fDelay = 1;
            sUnit = "S";
        }
    }

    /// <summary>
    /// A program: a mode, a loop count and an ordered list of steps.
    /// </summary>
    public class CProgramData
    {
        public int iMode;
        public int iLoopCount;
        public List<CProgramListData> lProgramDataList;

        public CProgramData()
        {
            iMode = 0;
            iLoopCount = 1;
            // The step list starts empty, with one loop.
            lProgramDataList = new List<CProgramListData>();
        }
    }

    /// <summary>
    /// One go/no-go check: mode and type strings, a setting, a window from fMin to fMax (0 to 10 by
    /// default) and a delay.
    /// </summary>
    public class CGONGData
    {
        public string sMode;
        public double fSetting;
        public string sType;
        public double fMax;
        public double fMin;
        public double fDelay;

        public CGONGData()
        {
            sMode = "V";
            fSetting = 1;
            sType = "V";
            fMax = 10;
            fMin = 0;
            fDelay = 1;
        }
    }

    /// <summary>
    /// Gathers every editable setting in one object, so a single instance carries the hotkeys,
    /// sweeps, program and go/no-go checks.
    /// </summary>
    public class CSetParamter
    {
        /// <summary>
        /// Parallel arrays of voltage and current values, with valid indexes 0 to 7.
        /// </summary>
        public double[] fHotKeyV;
        public double[] fHotKeyA;
        public List<CScanData> lScanDataList;
        public CProgramData ProgramData;
        public List<CGONGData> lGoNGDataList;

        public CSetParamter()
        {
            // Both hotkey tables have eight slots, all 1 by default.
            fHotKeyV = new double[]{1, 1, 1, 1, 1, 1, 1, 1};
            fHotKeyA = new double[] { 1, 1, 1, 1, 1, 1, 1, 1 };
            lScanDataList = new List<CScanData>();
            ProgramData = new CProgramData();
            // Lists start empty and the program object exists, so none of these is null after
            // construction.
            lGoNGDataList = new List<CGONGData>();
        }
    }
}
