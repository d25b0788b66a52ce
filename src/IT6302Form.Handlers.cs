/*
 * Drives one DC power supply from a Windows form: it connects, reads the device limits, sets
 * voltage and current by knobs and hot keys, switches the output, and starts scan, program and
 * GoNG runs from grid tables. OnLine first checks communication. It then reads the device ranges
 * into FcMaxMinValue, bounds the knobs and clamps the tables to those ranges, and starts a
 * background worker. That worker polls measurements five times a second and passes them to the
 * meters, plots and status lights through Invoke. Most instrument commands, from the UI thread or
 * a worker, wait on GlobalVariable.LockSession and set it afterwards, so they do not interleave.
 * FbFirstRun mutes the output switch handler while code, not the user, moves the switch. OffLine
 * or a failed poll stops every run thread and returns the form to its offline layout.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IT6302
{
    public partial class IT6302Form : Form
    {
        /// <summary>
        /// Stores the address used in every instrument call, the channel number and the shared
        /// measurement object that the poll worker fills. Both plots measure x as seconds elapsed
        /// from here and keep their last 10000 points. At the worker's five points a second, that
        /// is 2000 seconds of history, a little over 33 minutes.
        /// </summary>
        public IT6302Form(int iHardwareAddr, CMeasureData MeasureData, bool bSingle, int iChannel)
        {
            InitializeComponent();
            FiHardwareAddr = iHardwareAddr;
            FiCurrentChannelNumber = iChannel;
            FcMeasureData = MeasureData;
            FcMaxMinValue = new CMaxMinValue();
            FSetParamter = new CSetParamter();
            pltVoltage.get_Channel(0).ResetElapsedStartTime();
            pltVoltage.get_Channel(0).RingBufferSize = 10000;
            pltCurrent.get_Channel(0).ResetElapsedStartTime();
            pltCurrent.get_Channel(0).RingBufferSize = 10000;
            //Get Local Decimal point and List spearator
            FsDecimalPoint = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // GetLocaleInfo writes the requested text into a 255-character buffer, and its first
            // character becomes FsCSV. FsDecimalPoint, read just above, is later replaced by a
            // point whenever a number is turned into command text.
            StringBuilder sTemp = new StringBuilder(255);
            GetLocaleInfo(0x800, 0xC, sTemp, 255);
            string sListSeparator = sTemp.ToString();
            FsCSV = sListSeparator[0];
        }

        /// <summary>
        /// Puts the instrument in remote mode and then sends an identity query. A return of 0 from
        /// either call counts as a failure. The reply buffer is filled but never inspected, so any
        /// answer passes the check.
        /// </summary>
        private bool IsCommunicationSuccess()
        {
            // Both commands are always sent, even when the first fails. An exception is shown
            // and fails the check.
            bool bResult = true;
            try
            {
                byte[] buff = new byte[255];
                //ADM Mode ON
                if (IteVirtualLayerClass.ItePow_RemoteMode(FiHardwareAddr) == 0)
                {
                    bResult = false;
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "*IDN?", buff) == 0)
                {
                    bResult = false;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Clamps every preset and grid value to the limits read from the device, e.g. with a 30 V
        /// maximum a 35 V entry becomes 30. Empty text, or text that is not a number, is passed
        /// over; any exception, such as a cell without a value, silently ends all remaining checks.
        /// </summary>
        private void CheckAndEditFormSetValue()
        {
            String sTemp = "";
            double fTemp = 0;
            try
            {
                //More then Max Current and Less then Min Current ,vice verca
                for (int i = 0; i < 6; i++)
                {
                    if (FSetParamter.fHotKeyV[i] > FcMaxMinValue.fMaxVoltage)
                    {
                        FSetParamter.fHotKeyV[i] = FcMaxMinValue.fMaxVoltage;
                    }
                    else if (FSetParamter.fHotKeyV[i] < FcMaxMinValue.fMinVoltage)
                    {
                        FSetParamter.fHotKeyV[i] = FcMaxMinValue.fMinVoltage;
                    }
                    if (FSetParamter.fHotKeyA[i] > FcMaxMinValue.fMaxCurrent)
                    {
                        FSetParamter.fHotKeyA[i] = FcMaxMinValue.fMaxCurrent;
                    }
                    else if (FSetParamter.fHotKeyA[i] < FcMaxMinValue.fMinCurrent)
                    {
                        FSetParamter.fHotKeyA[i] = FcMaxMinValue.fMinCurrent;
                    }
                    // The caption has the same format the hot key dialog writes, e.g. 12 V and 1.5
                    // A show as "12.000V/1.500A". Indices 4 and 5 match no case, so for them only
                    // the stored preset changes.
                    string sHotkey = string.Format("{0:F3}V/{1:F3}A", FSetParamter.fHotKeyV[i], FSetParamter.fHotKeyA[i]);
                    switch (i)
                    {
                        case 0:
                            btnHotKey1.Text = sHotkey;
                            break;
                        case 1:
                            btnHotKey2.Text = sHotkey;
                            break;
                        case 2:
                            btnHotKey3.Text = sHotkey;
                            break;
                        case 3:
                            btnHotKey4.Text = sHotkey;
                            break;

                    }
                }
                //Check Scan Paramter
                if (grdScan.RowCount > 0)
                {
                    // Column 0 holds the row's mode. "I" clamps the start and stop values in
                    // columns 1 and 2 to the current limits, and "V" clamps them to the voltage
                    // limits. Rows with any other mode are left as they are.
                    for (int i = 0; i < grdScan.RowCount; i++)
                    {
                        string sMode = grdScan.Rows[i].Cells[0].Value.ToString();
                        if (sMode == "I")
                        {
                            sTemp = grdScan.Rows[i].Cells[1].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                // A value already inside the range keeps its original text. One
                                // outside it is replaced by the limit as a number, e.g. "4.5"
                                // against a 3 A maximum becomes 3.
                                if (fTemp > FcMaxMinValue.fMaxCurrent)
                                {
                                    grdScan.Rows[i].Cells[1].Value = FcMaxMinValue.fMaxCurrent;
                                }
                                else if (fTemp < FcMaxMinValue.fMinCurrent)
                                {
                                    grdScan.Rows[i].Cells[1].Value = FcMaxMinValue.fMinCurrent;
                                }

                            }
                            sTemp = grdScan.Rows[i].Cells[2].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                if (fTemp > FcMaxMinValue.fMaxCurrent)
                                {
                                    grdScan.Rows[i].Cells[2].Value = FcMaxMinValue.fMaxCurrent;
                                }
                                else if (fTemp < FcMaxMinValue.fMinCurrent)
                                {
                                    grdScan.Rows[i].Cells[2].Value = FcMaxMinValue.fMinCurrent;
                                }

                            }
                        }
                        else if (sMode == "V")
                        {
                            sTemp = grdScan.Rows[i].Cells[1].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                if (fTemp > FcMaxMinValue.fMaxVoltage)
                                {
                                    grdScan.Rows[i].Cells[1].Value = FcMaxMinValue.fMaxVoltage;
                                }
                                else if (fTemp < FcMaxMinValue.fMinVoltage)
                                {
                                    grdScan.Rows[i].Cells[1].Value = FcMaxMinValue.fMinVoltage;
                                }

                            }
                            sTemp = grdScan.Rows[i].Cells[2].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                if (fTemp > FcMaxMinValue.fMaxVoltage)
                                {
                                    grdScan.Rows[i].Cells[2].Value = FcMaxMinValue.fMaxVoltage;
                                }
                                else if (fTemp < FcMaxMinValue.fMinVoltage)
                                {
                                    grdScan.Rows[i].Cells[2].Value = FcMaxMinValue.fMinVoltage;
                                }

                            }

                        }
                    }
                }
                //Check Program Paramter
                if (grdProgram.RowCount > 0)
                {
                    // Program rows have no mode column: column 1 is always checked against the
                    // voltage limits and column 2 against the current limits.
                    for (int i = 0; i < grdProgram.RowCount; i++)
                    {
                        sTemp = grdProgram.Rows[i].Cells[1].Value.ToString().Trim();
                        if (double.TryParse(sTemp, out fTemp))
                        {
                            if (fTemp > FcMaxMinValue.fMaxVoltage)
                            {
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMaxVoltage;
                            }
                            else if (fTemp < FcMaxMinValue.fMinVoltage)
                            {
                                grdProgram.Rows[i].Cells[1].Value = FcMaxMinValue.fMinVoltage;
                            }

                        }
                        sTemp = grdProgram.Rows[i].Cells[2].Value.ToString().Trim();
                        if (double.TryParse(sTemp, out fTemp))
                        {
                            if (fTemp > FcMaxMinValue.fMaxCurrent)
                            {
                                grdProgram.Rows[i].Cells[2].Value = FcMaxMinValue.fMaxCurrent;
                            }
                            else if (fTemp < FcMaxMinValue.fMinCurrent)
                            {
                                grdProgram.Rows[i].Cells[2].Value = FcMaxMinValue.fMinCurrent;
                            }

                        }
                    }
                }
                //Check GoNG Paramter
                if (grdGONG.RowCount > 0)
                {
                    // Each GoNG row holds two checks. The mode in column 1 chooses the limits for
                    // column 2, and the mode in column 4 chooses them for the pair in columns 5
                    // and 6. Columns 3, 7 and 8 are not clamped.
                    for (int i = 0; i < grdGONG.RowCount; i++)
                    {
                        string sCheckMode = grdGONG.Rows[i].Cells[1].Value.ToString();
                        if (sCheckMode == "I")
                        {

                            sTemp = grdGONG.Rows[i].Cells[2].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                if (fTemp > FcMaxMinValue.fMaxCurrent)
                                {
                                    grdGONG.Rows[i].Cells[2].Value = FcMaxMinValue.fMaxCurrent;
                                }
                                else if (fTemp < FcMaxMinValue.fMinCurrent)
                                {
                                    grdGONG.Rows[i].Cells[2].Value = FcMaxMinValue.fMinCurrent;
                                }

                            }
                        }
                        else if (sCheckMode == "V")
                        {
                            sTemp = grdGONG.Rows[i].Cells[2].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                if (fTemp > FcMaxMinValue.fMaxVoltage)
                                {
                                    grdGONG.Rows[i].Cells[2].Value = FcMaxMinValue.fMaxVoltage;
                                }
                                else if (fTemp < FcMaxMinValue.fMinVoltage)
                                {
                                    grdGONG.Rows[i].Cells[2].Value = FcMaxMinValue.fMinVoltage;
                                }

                            }
                        }

                        // The second check's mode is read on its own, so one row can test voltage
                        // in its first check and current in its second.
                        sCheckMode = grdGONG.Rows[i].Cells[4].Value.ToString();
                        if (sCheckMode == "I")
                        {
                            sTemp = grdGONG.Rows[i].Cells[5].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                if (fTemp > FcMaxMinValue.fMaxCurrent)
                                {
                                    grdGONG.Rows[i].Cells[5].Value = FcMaxMinValue.fMaxCurrent;
                                }
                                else if (fTemp < FcMaxMinValue.fMinCurrent)
                                {
                                    grdGONG.Rows[i].Cells[5].Value = FcMaxMinValue.fMinCurrent;
                                }

                            }
                            sTemp = grdGONG.Rows[i].Cells[6].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                if (fTemp > FcMaxMinValue.fMaxCurrent)
                                {
                                    grdGONG.Rows[i].Cells[6].Value = FcMaxMinValue.fMaxCurrent;
                                }
                                else if (fTemp < FcMaxMinValue.fMinCurrent)
                                {
                                    grdGONG.Rows[i].Cells[6].Value = FcMaxMinValue.fMinCurrent;
                                }

                            }
                        }
                        else if (sCheckMode == "V")
                        {
                            sTemp = grdGONG.Rows[i].Cells[5].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                if (fTemp > FcMaxMinValue.fMaxVoltage)
                                {
                                    grdGONG.Rows[i].Cells[5].Value = FcMaxMinValue.fMaxVoltage;
                                }
                                else if (fTemp < FcMaxMinValue.fMinVoltage)
                                {
                                    grdGONG.Rows[i].Cells[5].Value = FcMaxMinValue.fMinVoltage;
                                }

                            }
                            sTemp = grdGONG.Rows[i].Cells[6].Value.ToString().Trim();
                            if (double.TryParse(sTemp, out fTemp))
                            {
                                if (fTemp > FcMaxMinValue.fMaxVoltage)
                                {
                                    grdGONG.Rows[i].Cells[6].Value = FcMaxMinValue.fMaxVoltage;
                                }
                                else if (fTemp < FcMaxMinValue.fMinVoltage)
                                {
                                    grdGONG.Rows[i].Cells[6].Value = FcMaxMinValue.fMinVoltage;
                                }

                            }

                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the output state, then the voltage maximum, minimum and set value, then the same
        /// three for current. Each of the six numeric reads is bracketed by LockSession. A failed
        /// maximum or minimum read returns false at once. A failed set-value read leaves the
        /// earlier set value in FcMaxMinValue and goes on. The knob ranges and table clamping run
        /// only after every limit read has succeeded, so they use the limits just read.
        /// </summary>
        private bool GetMachineInitStatus()
        {
            string sTemp = "";
            int iRet = 1;
            byte[] buff = new byte[255];
            float value = 0;
            // With FbFirstRun set, switchOutputOnOff_OnChange ignores the switch update below, so
            // reading the state does not write it back to the instrument. The early returns below, on
            // a failed limit read or an exception, leave it true and skip the range setup and
            // clamping.
            FbFirstRun = true;
            //On/Off
            try
            {
                Array.Clear(buff, 0, buff.Length);
                // The output state comes back as text. "1\n" turns the switch on, and any other
                // reply turns it off. A failed read leaves the switch as it was.
                iRet = IteVirtualLayerClass.ItePow_GetOutputState(FiHardwareAddr, buff);
                if (iRet == 1)
                {
                    // Trailing zero bytes of the 255-byte buffer are trimmed, leaving text such as
                    // "1\n". The newline is kept and is part of the comparison.
                    sTemp = Encoding.Default.GetString(buff, 0, buff.Length);
                    sTemp = sTemp.Trim('\0');
                    if (sTemp == "1\n")
                    {
                        switchOutputOnOff.Active = true;
                    }
                    else
                    {
                        switchOutputOnOff.Active = false;
                    }
                }
                Array.Clear(buff, 0, buff.Length);
                //Get Max Voltage
                try
                {
                    // The wait and set bracket only this one read, so the poll worker or another
                    // handler may send commands between these reads.
                    GlobalVariable.LockSession.WaitOne();
                    iRet = IteVirtualLayerClass.VtSURead(FiHardwareAddr, "VOLT? MAX", ref value);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                if (iRet == 1)
                {
                    // Only a return of 1 copies value into the limits; any other return ends the
                    // method with false.
                    FcMaxMinValue.fMaxVoltage = value;
                }
                else
                {
                    return false;
                }
                Array.Clear(buff, 0, buff.Length);
                //Get Min Voltage
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    iRet = IteVirtualLayerClass.VtSURead(FiHardwareAddr, "VOLT? MIN", ref value);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                if (iRet == 1)
                {
                    FcMaxMinValue.fMinVoltage = value;
                }
                else
                {
                    return false;
                }
                Array.Clear(buff, 0, buff.Length);
                //Get Set Voltage
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    iRet = IteVirtualLayerClass.VtSURead(FiHardwareAddr, "VOLT?", ref value);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                if (iRet == 1)
                {
                    // A failed set-voltage read does not end the method. FcMaxMinValue keeps
                    // whatever set voltage it held before, and the knob is later placed there.
                    FcMaxMinValue.fSetVoltage = value;
                }
                Array.Clear(buff, 0, buff.Length);
                //Get Max Current
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    iRet = IteVirtualLayerClass.VtSIRead(FiHardwareAddr, "CURR? MAX", ref value);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                if (iRet == 1)
                {
                    FcMaxMinValue.fMaxCurrent = value;
                }
                else
                {
                    return false;
                }
                Array.Clear(buff, 0, buff.Length);
                //Get Min Current
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    iRet = IteVirtualLayerClass.VtSIRead(FiHardwareAddr, "CURR? MIN", ref value);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                if (iRet == 1)
                {
                    FcMaxMinValue.fMinCurrent = value;
                }
                else
                {
                    return false;
                }

                Array.Clear(buff, 0, buff.Length);
                //Get Set Current
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    iRet = IteVirtualLayerClass.VtSIRead(FiHardwareAddr, "CURR?", ref value);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                if (iRet == 1)
                {
                    FcMaxMinValue.fSetCurrent = value;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return false;
            }
            // The knobs take their new bounds and positions first, and then the tables are clamped
            // to the same limits.
            SetControlParamterRange();
            CheckAndEditFormSetValue();
            // Clearing FbFirstRun only here, after the switch and knobs have been updated, means
            // those updates are not sent back to the instrument. Changes made by the user after
            // this point are sent.
            FbFirstRun = false;
            // Of the reads that do not return early, only the last, the set current, decides the
            // result.
            return (iRet == 1);
        }
        /// <summary>
        /// The starting layout is set up by InitForm when the form is first shown.
        /// </summary>
        private void IT6302Form_Shown(object sender, EventArgs e)
        {
            InitForm();
        }

        /// <summary>
        /// Connects in this order: communication check, then limits and set values, then the poll
        /// worker, then the online layout. If the limit read fails, this handler shows no message
        /// of its own and the form stays offline.
        /// </summary>
        private void btnOnLine_Click(object sender, EventArgs e)
        {
            if (!IsCommunicationSuccess())
            {
                MessageBox.Show(FlanguageList["CommunicationError"]);
                return;
            }
            //Get Device Init Status
            if (GetMachineInitStatus() == false)
            {
                return;
            }
            //Open Data Measure Thread
            StartReadMeasureDataThread();
            SetOnLineMode(true);
        }

        /// <summary>
        /// Stops every run and worker and returns the form to its offline layout. Each Run button
        /// goes back to blue with the Run caption. The scan and GoNG Run handlers test that colour
        /// to tell a stopped run from a running one, so a stale magenta would make their next click
        /// act as a stop.
        /// </summary>
        private void UnLinkDevice()
        {
            btnScanRun.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnScanRun.Text = FlanguageList["Run"];
            SetScanRunFormStatue(false);
            btnProgramRun.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnProgramRun.Text = FlanguageList["Run"];
            SetProgramRunFormStatue(false);
            btnGONGRun.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnGONGRun.Text = FlanguageList["Run"];
            SetGoNGRunFormStatue(false);
            CloseMeasureDataThread();
            CloseScanThread();
            CloseProgramThread();
            CloseGoNGThread();
            SetOnLineMode(false);
        }
        /// <summary>
        /// Stops the workers before anything else, so no poll is holding or waiting on LockSession.
        /// It then hands the instrument back to local control. A return of 0 is reported as a
        /// communication error, but the form is offline either way.
        /// </summary>
        private void btnOffLine_Click(object sender, EventArgs e)
        {
            UnLinkDevice();
            int iRet = 0;
            try
            {
                //Lock The Instument Thread
                GlobalVariable.LockSession.WaitOne();
                iRet = IteVirtualLayerClass.ItePow_LocalMode(FiHardwareAddr);
                if (iRet == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Writes the switch state to the output as "1" or "0". Code that moves the switch itself
        /// raises FbFirstRun first, so those changes return here without a command.
        /// </summary>
        private void switchOutputOnOff_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            try
            {
                //Lock The Instument Thread
                GlobalVariable.LockSession.WaitOne();
                if (switchOutputOnOff.Active) IteVirtualLayerClass.ItePow_SetOutputState(FiHardwareAddr, "1");
                else IteVirtualLayerClass.ItePow_SetOutputState(FiHardwareAddr, "0");
                // The 50 ms pause happens while LockSession is still held, so the next command
                // from any thread waits at least that long after this one.
                Thread.Sleep(50);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// A key press on the voltage knob arms FbKeyChangePosition, so the position change that
        /// follows, made from the keyboard, is sent at once rather than only when the change ends.
        /// </summary>
        private void knobSetVValue_OnKeyDown(object sender, AxisAnalogLibrary.IiKnobXEvents_OnKeyDownEvent e)
        {
            FbKeyChangePosition = true;
        }

        private void knobSetVValue_OnPositionChange(object sender, EventArgs e)
        {
            // Only key-driven changes are sent from here. The flag is cleared before the command,
            // so one key press gives one write.
            if (FbKeyChangePosition)
            {
                FbKeyChangePosition = false;
                // While FbFirstRun is raised, the output switch handler and the current knob's
                // finish handler return without sending anything.
                FbFirstRun = true;
                try
                {
                    //Lock The Instument Thread
                    GlobalVariable.LockSession.WaitOne();
                    // The 0.0001 nudge moves a value sitting just below a rounding point upward. A
                    // position of 1.23449 formats as "1.234" alone but as "1.235" after the nudge.
                    // Replacing the local decimal separator gives command text with a point, e.g.
                    // "1,235" becomes "1.235".
                    String sTemp = string.Format("{0:F3}", knobSetVValue.Position + 0.0001);
                    sTemp = sTemp.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.ItePow_SetVoltage(FiHardwareAddr, "", sTemp);
                    Thread.Sleep(50);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                FbFirstRun = false;
            }
        }

        /// <summary>
        /// When a change ends, the exact position is sent without the nudge, so 1.23449 goes out as
        /// "1.234". This handler has no FbFirstRun test, so it sends in every case.
        /// </summary>
        private void knobSetVValue_OnPositionChangeFinished(object sender, EventArgs e)
        {
            try
            {
                //Lock The Instument Thread
                GlobalVariable.LockSession.WaitOne();
                String sTemp = string.Format("{0:F3}", knobSetVValue.Position);
                sTemp = sTemp.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.ItePow_SetVoltage(FiHardwareAddr, "", sTemp);
                Thread.Sleep(50);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Sends the current set point for a key-driven change, with the same 0.0001 nudge and
        /// decimal-point handling as the voltage knob. FbKeyChangePosition is the one flag that
        /// both knobs share, and whichever knob changes first clears it.
        /// </summary>
        private void knobSetAValue_OnPositionChange(object sender, EventArgs e)
        {
            if (FbKeyChangePosition)
            {
                FbKeyChangePosition = false;
                try
                {
                    //Lock The Instument Thread
                    GlobalVariable.LockSession.WaitOne();
                    String sTemp = string.Format("{0:F3}", knobSetAValue.Position + 0.0001);
                    sTemp = sTemp.Replace(FsDecimalPoint, ".");
                    IteVirtualLayerClass.ItePow_SetCurrent(FiHardwareAddr, "", sTemp);
                    Thread.Sleep(50);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
        }

        /// <summary>
        /// Sends the final current position when a change ends, unless FbFirstRun is raised, as it
        /// is during the initial read, output switching and a key-driven voltage write.
        /// </summary>
        private void knobSetAValue_OnPositionChangeFinished(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            try
            {
                //Lock The Instument Thread
                GlobalVariable.LockSession.WaitOne();
                String sTemp = string.Format("{0:F3}", knobSetAValue.Position);
                sTemp = sTemp.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.ItePow_SetCurrent(FiHardwareAddr, "", sTemp);
                Thread.Sleep(50);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Cleanup when the form closes is done in CloseForm.
        /// </summary>
        private void IT6302Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// A new scan row defaults to a voltage scan: start 1, stop at the device maximum, step
        /// 0.1, delay 1 and one loop. btnScanRun_Click reads the columns back in this order. With a
        /// 30 V maximum, the row sweeps from 1 to 30 in steps of 0.1.
        /// </summary>
        private void btnScanAdd_Click(object sender, EventArgs e)
        {
            int iRow = grdScan.Rows.Add();
            grdScan.Rows[iRow].Cells[0].Value = "V";
            grdScan.Rows[iRow].Cells[1].Value = 1;
            grdScan.Rows[iRow].Cells[2].Value = FcMaxMinValue.fMaxVoltage;
            grdScan.Rows[iRow].Cells[3].Value = 0.1;
            grdScan.Rows[iRow].Cells[4].Value = 1;
            grdScan.Rows[iRow].Cells[5].Value = 1;
        }

        /// <summary>
        /// Removes the selected row; with no selection nothing happens.
        /// </summary>
        private void btnScanDelete_Click(object sender, EventArgs e)
        {
            if (grdScan.CurrentRow == null)
            {
                return;
            }
            int iRow = grdScan.CurrentRow.Index;
            if (iRow < 0)
            {
                return;
            }
            grdScan.Rows.RemoveAt(iRow);
        }

        /// <summary>
        /// Magenta on the button marks a running scan. A click from any other colour starts a scan,
        /// and a click on magenta stops it. Only the selected row is run, and the output is
        /// switched on before the worker starts.
        /// </summary>
        private void btnScanRun_Click(object sender, EventArgs e)
        {
            if (grdScan.CurrentRow == null)
            {
                return;
            }
            if (btnScanRun.ColorTable != DevComponents.DotNetBar.eButtonColor.MagentaWithBackground)
            {
                btnScanRun.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
                btnScanRun.Text = FlanguageList["Stop"];
                SetScanRunFormStatue(true);
                //Open The Output 
                OpenOutput();
                // A new worker is created only when FScanThread is null.
                if (FScanThread == null)
                {
                    // A cell that does not convert starts no scan: the run ends and the error is
                    // shown.
                    try
                    {
                        CScanThreadParmat ScanParamter = new CScanThreadParmat();
                        // Mode "V" maps to iMode 0 and any other non-empty mode maps to 1. An
                        // empty mode cell leaves iMode as CScanThreadParmat set it.
                        if (grdScan.CurrentRow.Cells[0].Value.ToString() != "")
                        {
                            if (grdScan.CurrentRow.Cells[0].Value.ToString() == "V")
                            {
                                ScanParamter.iMode = 0;
                            }
                            else
                            {
                                ScanParamter.iMode = 1;
                            }
                        }
                        if (grdScan.CurrentRow.Cells[1].Value.ToString() != "")
                        {
                            ScanParamter.data.fStart = Convert.ToDouble(grdScan.CurrentRow.Cells[1].Value.ToString());
                        }
                        if (grdScan.CurrentRow.Cells[2].Value.ToString() != "")
                        {
                            ScanParamter.data.fStop = Convert.ToDouble(grdScan.CurrentRow.Cells[2].Value.ToString());
                        }
                        if (grdScan.CurrentRow.Cells[3].Value.ToString() != "")
                        {
                            ScanParamter.data.fStep = Convert.ToDouble(grdScan.CurrentRow.Cells[3].Value.ToString());
                        }
                        if (grdScan.CurrentRow.Cells[4].Value.ToString() != "")
                        {
                            ScanParamter.data.fDelay = Convert.ToDouble(grdScan.CurrentRow.Cells[4].Value.ToString());
                        }
                        if (grdScan.CurrentRow.Cells[5].Value.ToString() != "")
                        {
                            ScanParamter.data.iLoop = Convert.ToInt32(grdScan.CurrentRow.Cells[5].Value.ToString());
                        }
                        FScanThread = new Thread(ScanThread);
                        FScanThread.IsBackground = true;
                        // The worker is a background thread and receives the parameter object as
                        // its only argument.
                        FScanThread.Start(ScanParamter);
                    }
                    catch (Exception ex)
                    {
                        StopScanRun();
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                CloseScanThread();
                StopScanRun();
            }
        }

        /// <summary>
        /// ProgramAddRow appends the row, and SortProgram runs after every add, insert or delete.
        /// </summary>
        private void btnProgramAdd_Click(object sender, EventArgs e)
        {
            ProgramAddRow();
            SortProgram();
        }

        /// <summary>
        /// With no selection, an insert acts as an add. Otherwise the new row takes the selected
        /// index and pushes the selected row down. It gets 1 in the voltage and current columns, 1
        /// in column 3 and "S" in column 4; column 0 is not set here.
        /// </summary>
        private void btnProgramInsert_Click(object sender, EventArgs e)
        {
            if (grdProgram.CurrentRow == null)
            {
                ProgramAddRow();
                SortProgram();
                return;
            }
            int iRow = grdProgram.CurrentRow.Index;
            grdProgram.Rows.Insert(iRow, 1);
            grdProgram.Rows[iRow].Cells[1].Value = 1;
            grdProgram.Rows[iRow].Cells[2].Value = 1;
            grdProgram.Rows[iRow].Cells[3].Value = 1;
            grdProgram.Rows[iRow].Cells[4].Value = "S";
            SortProgram();
        }

        /// <summary>
        /// Deletes the selected row and then runs SortProgram over the rows that remain.
        /// </summary>
        private void btnProgramDelete_Click(object sender, EventArgs e)
        {
            if (grdProgram.CurrentRow == null)
            {
                return;
            }
            int iRow = grdProgram.CurrentRow.Index;
            if (iRow < 0)
            {
                return;
            }
            grdProgram.Rows.RemoveAt(iRow);
            SortProgram();
        }

        private void btnProgramRun_Click(object sender, EventArgs e)
        {
            if (grdProgram.Rows.Count == 0)
            {
                return;
            }
            // Grid contents are saved before the program starts; a table that does not convert
            // starts nothing.
            if (SaveProgramData())
            {
                // RunPCProgram does the starting; this handler does not change the Run button.
                RunPCProgram();
            }
        }

        /// <summary>
        /// GoNGAddRow appends the row, and SortGoNG runs after every add, insert or delete.
        /// </summary>
        private void btnGONGAdd_Click(object sender, EventArgs e)
        {
            GoNGAddRow();
            SortGoNG();
        }

        /// <summary>
        /// With no selection, an insert acts as an add. Otherwise the new row takes the selected
        /// index. Its first check is a voltage check with 1 in column 2 and 0 in column 3. Its
        /// second check is a voltage check with 10 and 1 in columns 5 and 6. Column 7 gets 1 and
        /// column 8 is left empty.
        /// </summary>
        private void btnGONGInsert_Click(object sender, EventArgs e)
        {
            if (grdGONG.CurrentRow == null)
            {
                GoNGAddRow();
                SortGoNG();
                return;
            }

            int iRow = grdGONG.CurrentRow.Index;
            grdGONG.Rows.Insert(iRow, 1);

            grdGONG.Rows[iRow].Cells[1].Value = "V";
            grdGONG.Rows[iRow].Cells[2].Value = 1;
            grdGONG.Rows[iRow].Cells[3].Value = 0;

            grdGONG.Rows[iRow].Cells[4].Value = "V";
            grdGONG.Rows[iRow].Cells[5].Value = 10;
            grdGONG.Rows[iRow].Cells[6].Value = 1;

            grdGONG.Rows[iRow].Cells[7].Value = 1;
            grdGONG.Rows[iRow].Cells[8].Value = "";
            SortGoNG();
        }

        private void btnGONGDelete_Click(object sender, EventArgs e)
        {
            if (grdGONG.CurrentRow == null)
            {
                return;
            }
            int iRow = grdGONG.CurrentRow.Index;
            if (iRow < 0)
            {
                return;
            }
            grdGONG.Rows.RemoveAt(iRow);

            SortGoNG();
        }

        private void btnGONGRun_Click(object sender, EventArgs e)
        {
            if (grdGONG.RowCount == 0)
            {
                return;
            }
            // Grid data is saved on both start and stop clicks, before the run state is toggled. A
            // table that does not convert starts no run.
            if (!SaveGONGData() && btnGONGRun.ColorTable != DevComponents.DotNetBar.eButtonColor.MagentaWithBackground)
            {
                return;
            }
            // As for scan, magenta marks a running GoNG run. A click on any other colour starts
            // one, and a click on magenta stops it.
            if (btnGONGRun.ColorTable != DevComponents.DotNetBar.eButtonColor.MagentaWithBackground)
            {
                btnGONGRun.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
                btnGONGRun.Text = FlanguageList["Stop"];
                //Open Output
                OpenOutput();
                SetGoNGRunFormStatue(true);
                if (FGONGThread == null)
                {
                    FGONGThread = new Thread(GoNGThread);
                    FGONGThread.IsBackground = true;
                    // The worker receives FSetParamter.lGoNGDataList as its argument.
                    FGONGThread.Start(FSetParamter.lGoNGDataList);
                }
            }
            else
            {
                CloseGoNGThread();
                StopGoNGRun();
            }
        }

        /// <summary>
        /// Asks for a .IT6300 file name. Cancelling the dialog writes nothing, and the dialog is
        /// disposed either way.
        /// </summary>
        private void btnSaveParamter_Click(object sender, EventArgs e)
        {
            SaveFileDialog sd1 = new SaveFileDialog();
            sd1.Filter = "*.IT6300|*.IT6300";
            if (sd1.ShowDialog() == DialogResult.OK)
            {
                // The current settings are gathered before the file is written, and a table that
                // does not convert writes no file.
                if (SaveCurrentSet())
                {
                    SaveParamterToXML(sd1.FileName);
                }
            }
            sd1.Dispose();
        }

        /// <summary>
        /// Reads a chosen .IT6300 file through LoadXMLToParamter. Cancelling the dialog reads
        /// nothing.
        /// </summary>
        private void btnLoadParamter_Click(object sender, EventArgs e)
        {
            OpenFileDialog od1 = new OpenFileDialog();
            od1.Filter = "*.IT6300|*.IT6300";
            if (od1.ShowDialog() == DialogResult.OK)
            {
                LoadXMLToParamter(od1.FileName);
            }
            od1.Dispose();
        }
        /// <summary>
        /// Handles any hot key button whose Tag holds its preset index as text, e.g. "2" for the
        /// third preset. A button with an empty caption ignores the click.
        /// </summary>
        private void btnHotKey1_MouseDown(object sender, MouseEventArgs e)
        {
            DevComponents.DotNetBar.ButtonX btnSender = (DevComponents.DotNetBar.ButtonX)sender;
            if (btnSender.Text == "")
            {
                return;
            }
            int iIndex = Convert.ToInt32(btnSender.Tag.ToString());
            // A right click edits the preset in a dialog bounded by the device limits. On OK it
            // stores the new values and rewrites the caption in the same "12.000V/1.500A" form.
            if (e.Button == MouseButtons.Right)
            {
                //Set Hotkey Value
                frmSetHotKey frmSetKey = new frmSetHotKey(FSetParamter.fHotKeyV[iIndex], FcMaxMinValue.fMaxVoltage, FcMaxMinValue.fMinVoltage,
                    FSetParamter.fHotKeyA[iIndex], FcMaxMinValue.fMaxCurrent, FcMaxMinValue.fMinCurrent, FlanguageList);
                if (frmSetKey.ShowDialog() == DialogResult.OK)
                {
                    FSetParamter.fHotKeyV[iIndex] = frmSetKey.edtVValue.Value;
                    FSetParamter.fHotKeyA[iIndex] = frmSetKey.edtAValue.Value;
                    btnSender.Text = string.Format("{0:F3}V/{1:F3}A", frmSetKey.edtVValue.Value, frmSetKey.edtAValue.Value);
                }
                frmSetKey.Dispose();
            }
            else if (e.Button == MouseButtons.Left)
            {
                // A left click sends the preset voltage and then the preset current, both under
                // one hold of LockSession. Each knob moves only when its own command returns 1.
                try
                {
                    //Lock The Instument Thread
                    GlobalVariable.LockSession.WaitOne();
                    // The full value is sent here, not three decimals. A preset of 1.23456 goes
                    // out as "1.23456" once the local separator has been replaced by a point.
                    String sTemp = FSetParamter.fHotKeyV[iIndex].ToString();
                    sTemp = sTemp.Replace(FsDecimalPoint, ".");
                    if (IteVirtualLayerClass.ItePow_SetVoltage(FiHardwareAddr, "", sTemp) == 1)
                    {
                        knobSetVValue.Position = FSetParamter.fHotKeyV[iIndex];
                    }
                    Thread.Sleep(50);
                    sTemp = FSetParamter.fHotKeyA[iIndex].ToString();
                    sTemp = sTemp.Replace(FsDecimalPoint, ".");
                    if (IteVirtualLayerClass.ItePow_SetCurrent(FiHardwareAddr, "", sTemp) == 1)
                    {
                        knobSetAValue.Position = FSetParamter.fHotKeyA[iIndex];
                    }
                    Thread.Sleep(50);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }

        }

        /// <summary>
        /// Checks columns 1 and 2 before an edit is committed: against the voltage limits on "V"
        /// rows and the current limits on "I" rows. Other columns and other modes pass. Setting
        /// e.Cancel keeps the cell in edit until an acceptable value is typed. double.TryParse
        /// reads with the current culture, so a comma locale expects "1,5", not "1.5".
        /// </summary>
        private void grdScan_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double fTemp = 0;
            switch (e.ColumnIndex)
            {
                case 1:
                case 2:
                    if (grdScan.Rows[e.RowIndex].Cells[0].Value.ToString() == "V")
                    {
                        string strVoltagevalue = e.FormattedValue.ToString();
                        if (strVoltagevalue == "")
                        {
                            MessageBox.Show(FlanguageList["ValueCanNotBeEmpty"]);
                            e.Cancel = true;
                            break;
                        }
                        if (!double.TryParse(strVoltagevalue, out fTemp) || fTemp > FcMaxMinValue.fMaxVoltage || fTemp < FcMaxMinValue.fMinVoltage)
                        {
                            // With limits 0 and 30, an entry of 31, or text that is no number, is
                            // refused and the cell keeps focus until it is corrected.
                            MessageBox.Show(FlanguageList["ValueRange"] + "[" + FcMaxMinValue.fMinVoltage + "-" + FcMaxMinValue.fMaxVoltage + "]");
                            e.Cancel = true;
                            break;
                        }
                    }
                    else if (grdScan.Rows[e.RowIndex].Cells[0].Value.ToString() == "I")
                    {
                        string strCurrentvalue = e.FormattedValue.ToString();
                        if (strCurrentvalue == "")
                        {
                            MessageBox.Show(FlanguageList["ValueCanNotBeEmpty"]);
                            e.Cancel = true;
                            break;
                        }
                        if (!double.TryParse(strCurrentvalue, out fTemp) || fTemp > FcMaxMinValue.fMaxCurrent || fTemp < FcMaxMinValue.fMinCurrent)
                        {
                            MessageBox.Show(FlanguageList["ValueRange"] + "[" + FcMaxMinValue.fMinCurrent + "-" + FcMaxMinValue.fMaxCurrent + "]");
                            e.Cancel = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Win32 call that writes the requested locale text into lpLCData, at most cchData
        /// characters. The constructor uses it for the list separator.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetLocaleInfo(int Locale, int LCType, StringBuilder lpLCData, int cchData);

        // Bits of the instrument's status register ("STAT:QUES?") that the status lights show.
        private const UInt16 QuesCV = 1;
        private const UInt16 QuesCC = 2;
        private const UInt16 QuesOV = 4;
        private const UInt16 QuesOT = 8;

        /// <summary>
        /// Instrument address passed to every device call in this form.
        /// </summary>
        private int FiHardwareAddr;
        /// <summary>
        /// Channel number given to the constructor.
        /// </summary>
        private int FiCurrentChannelNumber;
        /// <summary>
        /// Shared measurement object. The poll worker writes it, and updateMeterValueThread reads
        /// it on the UI thread.
        /// </summary>
        private CMeasureData FcMeasureData;
        /// <summary>
        /// Device limits and set values read by GetMachineInitStatus. They bound the knobs, the hot
        /// key dialog, grid validation and the clamping of presets and tables.
        /// </summary>
        private CMaxMinValue FcMaxMinValue;
        /// <summary>
        /// Hot key presets and run data, including the GoNG list handed to its worker.
        /// </summary>
        private CSetParamter FSetParamter;
        /// <summary>
        /// Culture decimal separator, replaced by a point wherever a number becomes command text.
        /// </summary>
        private string FsDecimalPoint;
        /// <summary>
        /// List separator character taken from the locale in the constructor.
        /// </summary>
        private char FsCSV;
        /// <summary>
        /// Translated captions and messages, looked up by keys such as "Run", "Stop" and
        /// "CommunicationError".
        /// </summary>
        private Dictionary<string, string> FlanguageList;
        /// <summary>
        /// Raised while code, not the user, changes the switch or the knobs. The switch handler and
        /// the current knob's finish handler return early while it is set.
        /// </summary>
        private bool FbFirstRun;
        /// <summary>
        /// Armed by a key press on the voltage knob and cleared by the next position change of
        /// either knob.
        /// </summary>
        private bool FbKeyChangePosition;
        /// <summary>
        /// Null when no poll worker is recorded. StartReadMeasureDataThread starts one only then,
        /// and both CloseMeasureDataThread and the worker itself clear it.
        /// </summary>
        private Thread FMeasureThread;
        /// <summary>
        /// Run workers, created by the scan and GoNG Run handlers only when their field is null.
        /// </summary>
        private Thread FScanThread;
        private Thread FProgramThread;
        private Thread FGONGThread;

        /// <summary>
        /// Online, the panels that set up and drive the instrument are unlocked and only OffLine
        /// can be pressed; offline, only OnLine.
        /// </summary>
        private void SetOnLineMode(bool bOnLine)
        {
            this.btnOnLine.Enabled = !bOnLine;
            this.btnOffLine.Enabled = bOnLine;
            this.panelFastSet.Enabled = bOnLine;
            this.SuperTabControl.Enabled = bOnLine;
            this.panelGeneralSet.Enabled = bOnLine;
            this.panSetStatues.Enabled = bOnLine;
            this.btnClearProtect.Enabled = bOnLine;
            this.btnLoadParamter.Enabled = bOnLine;
            this.btnSaveParamter.Enabled = bOnLine;
        }

        /// <summary>
        /// The knobs turn over the device's range and stand at its set values.
        /// </summary>
        private void SetControlParamterRange()
        {
            knobSetVValue.PositionMax = FcMaxMinValue.fMaxVoltage;
            knobSetVValue.PositionMin = FcMaxMinValue.fMinVoltage;
            knobSetVValue.Position = FcMaxMinValue.fSetVoltage;
            knobSetAValue.PositionMax = FcMaxMinValue.fMaxCurrent;
            knobSetAValue.PositionMin = FcMaxMinValue.fMinCurrent;
            knobSetAValue.Position = FcMaxMinValue.fSetCurrent;
        }

        /// <summary>
        /// Starts the poll worker only when none is recorded. It runs as a background thread, so it
        /// does not keep the process alive on exit.
        /// </summary>
        private void StartReadMeasureDataThread()
        {
            if (FMeasureThread == null)
            {
                FMeasureThread = new Thread(ReadMeasureDataThread);
                FMeasureThread.IsBackground = true;
                FMeasureThread.Start();
            }
        }

        /// <summary>
        /// Aborts the poll worker, if one is recorded, and clears the field so that a later OnLine
        /// can start a new one.
        /// </summary>
        private void CloseMeasureDataThread()
        {
            if (FMeasureThread != null)
            {
                FMeasureThread.Abort();
                FMeasureThread = null;
            }
        }

        /// <summary>
        /// The measurement worker: reads voltage, current and status into FcMeasureData and shows
        /// them, five times a second. A failed read ends it and reports CommunicationError.
        /// </summary>
        private void ReadMeasureDataThread()
        {
            try
            {
                while (true)
                {
                    bool bResult = false;
                    float fVoltage = 0;
                    float fCurrent = 0;
                    byte[] buff = new byte[255];
                    // Voltage, current and status are read under one hold of LockSession, so no
                    // other command falls between them. The && chain stops at the first read that
                    // does not return 1.
                    GlobalVariable.LockSession.WaitOne();
                    try
                    {
                        bResult = IteVirtualLayerClass.VtSURead(FiHardwareAddr, "MEAS:VOLT?", ref fVoltage) == 1
                            && IteVirtualLayerClass.VtSIRead(FiHardwareAddr, "MEAS:CURR?", ref fCurrent) == 1
                            && IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STAT:QUES?", buff) == 1;
                    }
                    finally
                    {
                        GlobalVariable.LockSession.Set();
                    }
                    if (!bResult)
                    {
                        // The worker ends itself, so going offline has no thread to abort.
                        FMeasureThread = null;
                        // Invoke runs the error handling on the UI thread and waits for it to
                        // finish. That handling calls UnLinkDevice and shows the communication
                        // error.
                        this.Invoke(new UpdateCommnuicationError(this.updateCommnuicationErrorThread));
                        return;
                    }
                    FcMeasureData.fVoltage = fVoltage;
                    FcMeasureData.fCurrent = fCurrent;
                    // Power is derived here, not read from the device, e.g. 12 V at 0.5 A gives 6
                    // W.
                    FcMeasureData.fPower = fVoltage * fCurrent;
                    // The status reply is decoded, stripped of zero bytes and whitespace, and
                    // parsed as a number, e.g. "3\n" becomes 3. A reply that does not parse
                    // throws, and the outer catch then ends the worker without a message.
                    FcMeasureData.iQuesStatus = Convert.ToUInt16(Encoding.Default.GetString(buff).Trim('\0').Trim());
                    // The meters and plots are updated on the UI thread, and the worker waits for
                    // that before its 200 ms pause. This gives about five readings a second.
                    this.Invoke(new UpdateMeterValue(this.updateMeterValueThread));
                    Thread.Sleep(200);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread. It shows the latest reading, adds one plot point per channel
        /// against elapsed seconds, and lights each status LED from its bit. A status of 5, for
        /// example, lights CV and OV only, and 0 turns all four off.
        /// </summary>
        private void updateMeterValueThread()
        {
            edtMeasureV.Value = FcMeasureData.fVoltage;
            edtMeasureA.Value = FcMeasureData.fCurrent;
            pltVoltage.get_Channel(0).AddXElapsedSeconds(FcMeasureData.fVoltage);
            pltCurrent.get_Channel(0).AddXElapsedSeconds(FcMeasureData.fCurrent);
            ledCV.Active = (FcMeasureData.iQuesStatus & QuesCV) != 0;
            ledCC.Active = (FcMeasureData.iQuesStatus & QuesCC) != 0;
            ledOV.Active = (FcMeasureData.iQuesStatus & QuesOV) != 0;
            ledOT.Active = (FcMeasureData.iQuesStatus & QuesOT) != 0;
        }

        /// <summary>
        /// Runs on the UI thread after a failed poll. The worker has already cleared
        /// FMeasureThread, so UnLinkDevice finds no poll worker to abort.
        /// </summary>
        private void updateCommnuicationErrorThread()
        {
            UnLinkDevice();
            MessageBox.Show(FlanguageList["CommunicationError"]);
        }

        /// <summary>
        /// Shows a value that a run has set: iMode 0 on the voltage knob, 1 on the current knob,
        /// any other on both.
        /// </summary>
        private void updateSetValueThread(int iMode, double fV, double fA)
        {
            if (iMode != 1)
            {
                knobSetVValue.Position = fV;
            }
            if (iMode != 0)
            {
                knobSetAValue.Position = fA;
            }
        }

        /// <summary>
        /// Switches the output on. SetOutputState also moves the switch without sending the command
        /// a second time.
        /// </summary>
        private void OpenOutput()
        {
            SetOutputState(true);
        }

        private void CloseOutput()
        {
            SetOutputState(false);
        }

        /// <summary>
        /// Sends "1" or "0" under LockSession, then shows the same state on the switch.
        /// </summary>
        private void SetOutputState(bool bOn)
        {
            try
            {
                //Lock The Instument Thread
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.ItePow_SetOutputState(FiHardwareAddr, bOn ? "1" : "0");
                Thread.Sleep(50);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            // With FbFirstRun set, the switch shows the state without writing it again.
            FbFirstRun = true;
            switchOutputOnOff.Active = bOn;
            FbFirstRun = false;
        }

        /// <summary>
        /// Sends the protection-clear command under LockSession; a return of 0 is reported as a
        /// communication error.
        /// </summary>
        private void btnClearProtect_Click(object sender, EventArgs e)
        {
            try
            {
                //Lock The Instument Thread
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "OUTP:PROT:CLE") == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// A right click opens the voltage plot's menu at the pointer.
        /// </summary>
        private void pltVoltage_OnMouseDown(object sender, AxiPlotLibrary.IiPlotXEvents_OnMouseDownEvent e)
        {
            if (e.button == MouseButtons.Right)
            {
                popVoltageMenu.Show(pltVoltage, e.x, e.y);
            }
        }

        /// <summary>
        /// A right click opens the current plot's menu at the pointer.
        /// </summary>
        private void pltCurrent_OnMouseDown(object sender, AxiPlotLibrary.IiPlotXEvents_OnMouseDownEvent e)
        {
            if (e.button == MouseButtons.Right)
            {
                popCurrentMenu.Show(pltCurrent, e.x, e.y);
            }
        }

        /// <summary>
        /// This handler and the next three apply resume, zoom out, zoom in and box zoom to the
        /// voltage plot only.
        /// </summary>
        private void popResume_Click(object sender, EventArgs e)
        {
            pltVoltage.Resume();
        }

        private void popZoomOut_Click(object sender, EventArgs e)
        {
            pltVoltage.ZoomOut();
        }

        private void popZoomIn_Click(object sender, EventArgs e)
        {
            pltVoltage.ZoomIn();
        }

        private void popPartialZoom_Click(object sender, EventArgs e)
        {
            pltVoltage.ZoomBox();
        }

        /// <summary>
        /// This handler and the next three apply the same four actions to the current plot only.
        /// </summary>
        private void popCurrentMenuResume_Click(object sender, EventArgs e)
        {
            pltCurrent.Resume();
        }

        private void popCurrentMenuZoomOut_Click(object sender, EventArgs e)
        {
            pltCurrent.ZoomOut();
        }

        private void popCurrentMenuZoomIn_Click(object sender, EventArgs e)
        {
            pltCurrent.ZoomIn();
        }

        private void popCurrentMenuZoomBox_Click(object sender, EventArgs e)
        {
            pltCurrent.ZoomBox();
        }
    }
}
