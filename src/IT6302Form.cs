/*
 * Drives a power supply at FiHardwareAddr from one form. The scan, program and go/no-go tables are
 * copied from their grids into FSetParamter, and the workers shown send those settings through
 * IteVirtualLayerClass on background threads. Each worker holds GlobalVariable.LockSession around
 * its instrument calls and reaches the UI only through Invoke. A worker that ends on its own
 * invokes an update…StopThread method, which resets the buttons and calls CloseOutput; an aborted
 * worker skips that, so RunPCProgram aborts and then resets the form itself. FSetParamter is also
 * saved to and loaded from an XML parameter file, loaded values are clamped to FcMaxMinValue,
 * grids move to and from .csv, and every text comes from FlanguageList.
 */
namespace IT6302
{
    using AxisAnalogLibrary;
    using AxisDigitalLibrary;
    using DevComponents.DotNetBar;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public partial class IT6302Form : Form
    {
        /// <summary>
        /// Toggles the program run. The Magenta colour of btnProgramRun serves as the running flag:
        /// when it is set, the worker is aborted and the form reset; otherwise the button becomes
        /// Stop, the output is opened and a worker is started.
        /// </summary>
        private void RunPCProgram()
        {
            if (btnProgramRun.ColorTable == eButtonColor.Magenta)
            {
                // The abort must come before StopProgramRun. An aborted worker catches
                // ThreadAbortException without invoking updateProgramStopThread, so the reset has
                // to happen here.
                CloseProgramThread();
                StopProgramRun();
            }
            else
            {
                btnProgramRun.ColorTable = eButtonColor.Magenta;
                btnProgramRun.Text = FlanguageList["Stop"];
                OpenOutput();
                // A worker is started only when none is recorded. StopProgramRun and
                // CloseProgramThread both set FProgramThread back to null, so the next press can
                // start a new one.
                if (FProgramThread == null)
                {
                    FProgramThread = new Thread(new ParameterizedThreadStart(ProgramThread));
                    // As a background thread it does not keep the process alive once the form's
                    // foreground threads have ended.
                    FProgramThread.IsBackground = true;
                    // The worker receives FSetParamter.ProgramData as its argument and never reads
                    // grdProgram while it runs.
                    FProgramThread.Start(FSetParamter.ProgramData);
                    // The setup controls are locked only after the thread has been started.
                    SetProgramRunFormStatue(true);
                }
            }
        }

        /// <summary>
        /// Appends a go/no-go row with these defaults: voltage mode, setting 1, measured 0,
        /// measured type V, max 10, min 0, a delay of 1 second and no result. Column 0, the step
        /// number, is left for SortGoNG to fill.
        /// </summary>
        private void GoNGAddRow()
        {
            int rowIndex = this.grdGONG.Rows.Add();
            this.grdGONG.Rows[rowIndex].Cells[1].Value = "V";
            this.grdGONG.Rows[rowIndex].Cells[2].Value = 1;
            this.grdGONG.Rows[rowIndex].Cells[3].Value = 0;
            this.grdGONG.Rows[rowIndex].Cells[4].Value = "V";
            this.grdGONG.Rows[rowIndex].Cells[5].Value = 10;
            this.grdGONG.Rows[rowIndex].Cells[6].Value = 0;
            this.grdGONG.Rows[rowIndex].Cells[7].Value = 1;
            this.grdGONG.Rows[rowIndex].Cells[8].Value = "";
        }

        /// <summary>
        /// Writes the row numbers 1, 2, 3 … as text into column 0. The loop counts from 1, so each
        /// value is the row index plus one.
        /// </summary>
        private void SortGoNG()
        {
            for (int i = 1; i <= this.grdGONG.Rows.Count; i++)
            {
                this.grdGONG.Rows[i - 1].Cells[0].Value = i.ToString();
            }
        }

        /// <summary>
        /// Rebuilds lGoNGDataList from the grid rows. Column 3 (measured) and column 8 (result) are
        /// not copied because they are run output. A null cell or an unparsable number throws; the
        /// error is shown and false returned, so no run or save goes on with part of the table.
        /// </summary>
        private bool SaveGONGData()
        {
            try
            {
                // The list is cleared first, so after a bad row it holds only the rows read before
                // that row.
                FSetParamter.lGoNGDataList.Clear();
                for (int i = 0; i < grdGONG.RowCount; i++)
                {
                    CGONGData aItemData = new CGONGData();
                    aItemData.sMode = grdGONG.Rows[i].Cells[1].Value.ToString();
                    aItemData.fSetting = Convert.ToDouble(grdGONG.Rows[i].Cells[2].Value.ToString());
                    aItemData.sType = grdGONG.Rows[i].Cells[4].Value.ToString();
                    aItemData.fMax = Convert.ToDouble(grdGONG.Rows[i].Cells[5].Value.ToString());
                    aItemData.fMin = Convert.ToDouble(grdGONG.Rows[i].Cells[6].Value.ToString());
                    aItemData.fDelay = Convert.ToDouble(grdGONG.Rows[i].Cells[7].Value.ToString());
                    FSetParamter.lGoNGDataList.Add(aItemData);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// btnGONGRun is not in this list, so it stays enabled while a go/no-go run is in progress.
        /// </summary>
        private void SetGoNGRunFormStatue(bool bRun)
        {
            this.grpHotKey.Enabled = !bRun;
            this.btnScanRun.Enabled = !bRun;
            this.btnProgramRun.Enabled = !bRun;
            this.btnGONGAdd.Enabled = !bRun;
            this.btnGONGInsert.Enabled = !bRun;
            this.btnGONGDelete.Enabled = !bRun;
            this.grdGONG.Enabled = !bRun;
            this.btnGoNGImport.Enabled = !bRun;
            this.btnGoNGExport.Enabled = !bRun;
            this.knobSetVValue.Enabled = !bRun;
            this.knobSetAValue.Enabled = !bRun;
            this.panSetStatues.Enabled = !bRun;
            this.btnLoadParamter.Enabled = !bRun;
            this.btnSaveParamter.Enabled = !bRun;
            // Starting a run clears the measured and result columns, so no value from an earlier
            // run stays beside a row that has not been reached yet.
            if (bRun)
            {
                for (int i = 0; i < grdGONG.RowCount; i++)
                {
                    grdGONG.Rows[i].Cells[3].Value = "";
                    grdGONG.Rows[i].Cells[8].Value = "";
                }
            }
        }

        private void UpdateGoNGMeasureValueThread(string sMode, int iRow)
        {
            try
            {
                if (sMode == "V")
                {
                    grdGONG.Rows[iRow].Cells[3].Value = edtMeasureV.Value;
                }
                else if (sMode == "I")
                {
                    grdGONG.Rows[iRow].Cells[3].Value = edtMeasureA.Value;
                }
                // For a row with neither type, the cell still holds the empty text set when the
                // run started. The conversion then throws, and the empty catch leaves the row
                // without a result.
                double fMeasure = Convert.ToDouble(grdGONG.Rows[iRow].Cells[3].Value);
                double fMax = Convert.ToDouble(grdGONG.Rows[iRow].Cells[5].Value);
                double fMin = Convert.ToDouble(grdGONG.Rows[iRow].Cells[6].Value);
                // Both limits are inclusive. With min 0 and max 10, a reading of 10 gives PASS and
                // a reading of 10.01 gives NOPASS.
                if ((fMeasure >= fMin) && (fMeasure <= fMax))
                {
                    grdGONG.Rows[iRow].Cells[8].Value = FlanguageList["PASS"];
                }
                else
                {
                    grdGONG.Rows[iRow].Cells[8].Value = FlanguageList["NOPASS"];
                }
                // Selects and scrolls to the row just measured, so the current step stays in view.
                grdGONG.Rows[iRow].Selected = true;
                grdGONG.FirstDisplayedScrollingRowIndex = iRow;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the go/no-go controls after a run. It is reached from the worker through
        /// updateGongStopThread, so it only clears FGONGThread and does not abort; the worker
        /// finishes once its Invoke returns.
        /// </summary>
        private void StopGoNGRun()
        {
            this.btnGONGRun.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnGONGRun.Text = FlanguageList["Run"];
            this.SetGoNGRunFormStatue(false);
            this.FGONGThread = null;
            // The output is closed on every end that comes through here, whether the rows ran out,
            // a setting was refused or the worker failed.
            CloseOutput();
        }

        /// <summary>
        /// Takes no parameters, so it matches the UpdateMeterValue delegate used in GoNGThread's
        /// Invoke calls.
        /// </summary>
        private void updateGongStopThread()
        {
            StopGoNGRun();
        }

        /// <summary>
        /// The go/no-go worker. For each row it sets the output to the row's setting in its mode
        /// and shows the set value. It then reads the meter at once and again after the delay; the
        /// second reading decides the result left in the grid.
        /// </summary>
        private void GoNGThread(object obj)
        {
            try
            {
                // obj must be a List<CGONGData>. Any other type throws, and the outer catch ends
                // the run.
                List<CGONGData> data = (List<CGONGData>)obj;
                // A ret of 0 stops the run. iOutput passes 0 for a voltage row and 1 for a current
                // row to updateSetValueThread.
                int ret = 0;
                int iOutput = 0;
                for (int j = 0; j < data.Count; j++)
                {
                    CGONGData aData = data[j];
                    // Instrument calls are serialized through LockSession, taken before the try,
                    // so a stop that lands during the wait releases nothing. The finally releases
                    // it even if a set call throws, so other threads are not blocked forever.
                    GlobalVariable.LockSession.WaitOne();
                    try
                    {
                        ret = 0;
                        if (aData.sMode == "I")
                        {
                            string sValue = aData.fSetting.ToString();
                            // ToString follows the current culture. Whatever text FsDecimalPoint
                            // holds is replaced with "." before the value is sent to the
                            // instrument.
                            sValue = sValue.Replace(FsDecimalPoint, ".");
                            ret = IteVirtualLayerClass.ItePow_SetCurrent(this.FiHardwareAddr, "", sValue);
                            iOutput = 1;
                        }
                        else if (aData.sMode == "V")
                        {
                            string sValue = aData.fSetting.ToString();
                            sValue = sValue.Replace(FsDecimalPoint, ".");
                            ret = IteVirtualLayerClass.ItePow_SetVoltage(this.FiHardwareAddr, "", sValue);
                            iOutput = 0;
                        }
                        // The 50 ms pause stays inside the lock, so no other thread can send a
                        // command during it.
                        Thread.Sleep(50);
                    }
                    finally { GlobalVariable.LockSession.Set(); }
                    // The lock has already been released at this point, so breaking out leaves
                    // nothing held. The code after the loop still resets the form.
                    if (ret == 0)
                    {
                        break;
                    }
                    // On a worker thread, InvokeRequired is true while the form's handle exists.
                    // Invoke blocks until the UI thread has run the update.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateSetValue(this.updateSetValueThread), new object[] { iOutput, aData.fSetting, aData.fSetting });
                    }
                    if (this.InvokeRequired)
                    {
                        // This first reading is taken right after the setting. The reading after
                        // the delay overwrites both the measured value and the verdict.
                        this.Invoke(new UpdateGoNGMeasureValue(this.UpdateGoNGMeasureValueThread), new object[] { aData.sType, j });
                    }
                    // The delay is in seconds and is converted to whole milliseconds by
                    // truncation. Example: 1.5 becomes 1500 ms, and 0.0004 becomes 0. A negative
                    // delay other than -1 ms makes Thread.Sleep throw, which ends the run.
                    Thread.Sleep((int)(aData.fDelay * 1000));
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateGoNGMeasureValue(this.UpdateGoNGMeasureValueThread), new object[] { aData.sType, j });
                    }
                }
                // This is reached when the loop ends without an exception: after the last row or
                // after an early break. It resets the UI and closes the output. A failure in the
                // loop does the same in the catch; if the thread is aborted, neither call happens.
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateMeterValue(this.updateGongStopThread));
                }
            }
            catch (Exception ex)
            {
                // An abort gets no stop call. Any other failure resets the form and closes the
                // output.
                if (!(ex is ThreadAbortException))
                {
                    this.Invoke(new UpdateMeterValue(this.updateGongStopThread));
                }
            }
        }

        /// <summary>
        /// Aborts a running go/no-go worker and forgets it. Because an aborted worker skips
        /// updateGongStopThread, neither the form nor the output is reset here. If the abort lands
        /// while LockSession is held, the worker's finally block still releases it.
        /// </summary>
        private void CloseGoNGThread()
        {
            if (FGONGThread != null)
            {
                FGONGThread.Abort();
                FGONGThread = null;
            }
        }

        /// <summary>
        /// Copies all three editors into FSetParamter before saving, so the XML reflects what is on
        /// screen. False when one of them does not convert.
        /// </summary>
        private bool SaveCurrentSet()
        {
            // && stops at the first part that fails. A bad scan grid therefore leaves the program
            // and go/no-go data in FSetParamter as they were, and the failing part has already
            // shown its message.
            return this.SaveFastSet()
                && this.SaveProgramData()
                && this.SaveGONGData();
        }

        /// <summary>
        /// Writes the full parameter set as XML with a root ParamterData and the children HotKey,
        /// Scan, Program and GONG. It is saved beside the file first and replaces an existing file
        /// only then, so a failed Save keeps the old file; the error is shown in a message box.
        /// </summary>
        private void SaveParamterToXML(string sFileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // The single root element is created first, and every section is appended to it.
                XmlNode xmlParamter = doc.CreateElement("ParamterData");
                doc.AppendChild(xmlParamter);

                XmlElement xmlHotKey = doc.CreateElement("HotKey");
                XmlElement xmlHotKeyV = doc.CreateElement("V");
                XmlElement cValue;
                // One Value element is written per hot key entry, in array order.
                // LoadXMLToParamter reads them back by position.
                for (int i = 0; i < this.FSetParamter.fHotKeyV.Length; i++)
                {
                    cValue = doc.CreateElement("Value");
                    cValue.SetAttribute("Value", this.FSetParamter.fHotKeyV[i].ToString());
                    xmlHotKeyV.AppendChild(cValue);
                }
                xmlHotKey.AppendChild(xmlHotKeyV);
                XmlElement xmlHotKeyA = doc.CreateElement("A");
                for (int i = 0; i < this.FSetParamter.fHotKeyA.Length; i++)
                {
                    cValue = doc.CreateElement("Value");
                    cValue.SetAttribute("Value", this.FSetParamter.fHotKeyA[i].ToString());
                    xmlHotKeyA.AppendChild(cValue);
                }
                xmlHotKey.AppendChild(xmlHotKeyA);
                xmlParamter.AppendChild(xmlHotKey);
                //Append Scan Data
                XmlElement xmlScanData = doc.CreateElement("Scan");
                foreach (CScanData aItemData in this.FSetParamter.lScanDataList)
                {
                    cValue = doc.CreateElement("Value");
                    cValue.SetAttribute("Type", aItemData.sType);
                    cValue.SetAttribute("Start", aItemData.fStart.ToString());
                    cValue.SetAttribute("Stop", aItemData.fStop.ToString());
                    cValue.SetAttribute("Step", aItemData.fStep.ToString());
                    cValue.SetAttribute("Delay", aItemData.fDelay.ToString());
                    cValue.SetAttribute("Loop", aItemData.iLoop.ToString());
                    xmlScanData.AppendChild(cValue);
                }
                xmlParamter.AppendChild(xmlScanData);
                //Append Program Data
                XmlElement xmlProgram = doc.CreateElement("Program");
                // Mode and LoopCount are attributes of the Program element itself; its Value
                // children are the steps.
                xmlProgram.SetAttribute("Mode", this.FSetParamter.ProgramData.iMode.ToString());
                xmlProgram.SetAttribute("LoopCount", this.FSetParamter.ProgramData.iLoopCount.ToString());
                foreach (CProgramListData aItemData in this.FSetParamter.ProgramData.lProgramDataList)
                {
                    cValue = doc.CreateElement("Value");
                    cValue.SetAttribute("VValue", aItemData.fVValue.ToString());
                    cValue.SetAttribute("AValue", aItemData.fAValue.ToString());
                    cValue.SetAttribute("Delay", aItemData.fDelay.ToString());
                    cValue.SetAttribute("Unit", aItemData.sUnit);
                    xmlProgram.AppendChild(cValue);
                }
                xmlParamter.AppendChild(xmlProgram);
                //Append GoNG Data
                XmlElement xmlGONGData = doc.CreateElement("GONG");
                // Only these six fields are written for each row. Measured values and results are
                // not saved.
                foreach (CGONGData aItemData in this.FSetParamter.lGoNGDataList)
                {
                    cValue = doc.CreateElement("Value");
                    cValue.SetAttribute("Mode", aItemData.sMode);
                    cValue.SetAttribute("Setting", aItemData.fSetting.ToString());
                    cValue.SetAttribute("Type", aItemData.sType);
                    cValue.SetAttribute("Max", aItemData.fMax.ToString());
                    cValue.SetAttribute("Min", aItemData.fMin.ToString());
                    cValue.SetAttribute("Delay", aItemData.fDelay.ToString());
                    xmlGONGData.AppendChild(cValue);
                }
                xmlParamter.AppendChild(xmlGONGData);
                // If saving fails here, the exception is thrown before the real file is touched.
                doc.Save(sFileName + ".tmp");
                if (File.Exists(sFileName))
                {
                    // File.Move throws when the target exists, so the old file is deleted just
                    // before the move. A failure between the two steps leaves only the .tmp file.
                    File.Delete(sFileName);
                }
                File.Move(sFileName + ".tmp", sFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads a file written by SaveParamterToXML into FSetParamter and onto the screen, in the
        /// order hot keys, scan, program, go/no-go. A missing file changes nothing. A missing
        /// section or a bad number throws; the catch shows the message, and the sections loaded
        /// before the failure stay in place.
        /// </summary>
        private void LoadXMLToParamter(string sFileName)
        {
            if (!File.Exists(sFileName))
            {
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(sFileName);

                // SelectSingleNode returns null for an absent element, and the next member call on
                // that null throws. This is how a missing section ends the load.
                XmlNode xmlParamter = doc.SelectSingleNode("ParamterData");
                XmlNode xmlHotKey = xmlParamter.SelectSingleNode("HotKey");
                XmlNode xmlHotKeyV = xmlHotKey.SelectSingleNode("V");
                XmlNodeList nodeList = xmlHotKeyV.ChildNodes;
                int i = 0;
                // Entries with an empty Value are skipped without advancing i, so later entries
                // move up. For example, the values 1, "", 3 put 1 and 3 into slots 0 and 1.
                foreach (XmlNode xmlNode in nodeList)
                {
                    XmlElement xe = (XmlElement)xmlNode;
                    string sValue = xe.GetAttribute("Value");
                    if (sValue != "")
                    {
                        // Each value is clamped into [fMinVoltage, fMaxVoltage]. More Value
                        // children than fHotKeyV can hold throw IndexOutOfRangeException at i++,
                        // which the catch shows.
                        double fValue = Convert.ToDouble(sValue);
                        if (fValue > FcMaxMinValue.fMaxVoltage)
                        {
                            this.FSetParamter.fHotKeyV[i++] = FcMaxMinValue.fMaxVoltage;
                        }
                        else if (fValue < FcMaxMinValue.fMinVoltage)
                        {
                            this.FSetParamter.fHotKeyV[i++] = FcMaxMinValue.fMinVoltage;
                        }
                        else
                        {
                            this.FSetParamter.fHotKeyV[i++] = fValue;
                        }
                    }
                }
                // The variable is reused for the A section, which fills fHotKeyA using the current
                // limits.
                xmlHotKeyV = xmlHotKey.SelectSingleNode("A");
                nodeList = xmlHotKeyV.ChildNodes;
                i = 0;
                foreach (XmlNode xmlNode in nodeList)
                {
                    XmlElement xe = (XmlElement)xmlNode;
                    string sValue = xe.GetAttribute("Value");
                    if (sValue != "")
                    {
                        double fValue = Convert.ToDouble(sValue);
                        if (fValue > FcMaxMinValue.fMaxCurrent)
                        {
                            this.FSetParamter.fHotKeyA[i++] = FcMaxMinValue.fMaxCurrent;
                        }
                        else if (fValue < FcMaxMinValue.fMinCurrent)
                        {
                            this.FSetParamter.fHotKeyA[i++] = FcMaxMinValue.fMinCurrent;
                        }
                        else
                        {
                            this.FSetParamter.fHotKeyA[i++] = fValue;
                        }
                    }
                }
                // A second pass over the first four entries clamps them again, which also covers
                // slots the file did not fill. Each pair is then written to its hot key button as
                // volts and amps with three decimals, for example 5.000V/1.000A.
                for (i = 0; i < 4; i++)
                {
                    if (this.FSetParamter.fHotKeyV[i] > FcMaxMinValue.fMaxVoltage)
                    {
                        this.FSetParamter.fHotKeyV[i] = FcMaxMinValue.fMaxVoltage;
                    }
                    else if (this.FSetParamter.fHotKeyV[i] < FcMaxMinValue.fMinVoltage)
                    {
                        this.FSetParamter.fHotKeyV[i] = FcMaxMinValue.fMinVoltage;
                    }
                    if (this.FSetParamter.fHotKeyA[i] > FcMaxMinValue.fMaxCurrent)
                    {
                        this.FSetParamter.fHotKeyA[i] = FcMaxMinValue.fMaxCurrent;
                    }
                    else if (this.FSetParamter.fHotKeyA[i] < FcMaxMinValue.fMinCurrent)
                    {
                        this.FSetParamter.fHotKeyA[i] = FcMaxMinValue.fMinCurrent;
                    }
                    string sValue = string.Format("{0:F3}V/{1:F3}A", this.FSetParamter.fHotKeyV[i], this.FSetParamter.fHotKeyA[i]);
                    switch (i)
                    {
                        case 0:
                            this.btnHotKey1.Text = sValue;
                            break;
                        case 1:
                            this.btnHotKey2.Text = sValue;
                            break;
                        case 2:
                            this.btnHotKey3.Text = sValue;
                            break;
                        case 3:
                            this.btnHotKey4.Text = sValue;
                            break;
                    }
                }
                //LoadScan Data
                XmlNode xmlScan = xmlParamter.SelectSingleNode("Scan");
                nodeList = xmlScan.ChildNodes;
                i = 0;
                // The list and the grid are emptied before reading, so a failure inside this
                // section leaves only the rows read so far.
                this.FSetParamter.lScanDataList.Clear();
                this.grdScan.Rows.Clear();
                foreach (XmlNode xmlNode in nodeList)
                {
                    CScanData cData = new CScanData();
                    XmlElement xe = (XmlElement)xmlNode;
                    string sValue = xe.GetAttribute("Type");
                    if (sValue != "")
                    {
                        cData.sType = sValue;
                    }
                    sValue = xe.GetAttribute("Start");
                    if (sValue != "")
                    {
                        // Type must be read before Start and Stop. "V" in any case selects the
                        // voltage limits, and every other type selects the current limits.
                        if (cData.sType.ToUpper() == "V")
                        {
                            double fValue = Convert.ToDouble(sValue);
                            if (fValue > FcMaxMinValue.fMaxVoltage)
                            {
                                cData.fStart = FcMaxMinValue.fMaxVoltage;
                            }
                            else if (fValue < FcMaxMinValue.fMinVoltage)
                            {
                                cData.fStart = FcMaxMinValue.fMinVoltage;
                            }
                            else
                            {
                                cData.fStart = fValue;
                            }
                        }
                        else
                        {
                            double fValue = Convert.ToDouble(sValue);
                            if (fValue > FcMaxMinValue.fMaxCurrent)
                            {
                                cData.fStart = FcMaxMinValue.fMaxCurrent;
                            }
                            else if (fValue < FcMaxMinValue.fMinCurrent)
                            {
                                cData.fStart = FcMaxMinValue.fMinCurrent;
                            }
                            else
                            {
                                cData.fStart = fValue;
                            }
                        }
                    }
                    sValue = xe.GetAttribute("Stop");
                    if (sValue != "")
                    {
                        if (cData.sType.ToUpper() == "V")
                        {
                            double fValue = Convert.ToDouble(sValue);
                            if (fValue > FcMaxMinValue.fMaxVoltage)
                            {
                                cData.fStop = FcMaxMinValue.fMaxVoltage;
                            }
                            else if (fValue < FcMaxMinValue.fMinVoltage)
                            {
                                cData.fStop = FcMaxMinValue.fMinVoltage;
                            }
                            else
                            {
                                cData.fStop = fValue;
                            }
                        }
                        else
                        {
                            double fValue = Convert.ToDouble(sValue);
                            if (fValue > FcMaxMinValue.fMaxCurrent)
                            {
                                cData.fStop = FcMaxMinValue.fMaxCurrent;
                            }
                            else if (fValue < FcMaxMinValue.fMinCurrent)
                            {
                                cData.fStop = FcMaxMinValue.fMinCurrent;
                            }
                            else
                            {
                                cData.fStop = fValue;
                            }
                        }
                    }
                    // Step, Delay and Loop are taken as written, with no clamping.
                    sValue = xe.GetAttribute("Step");
                    if (sValue != "")
                    {
                        cData.fStep = Convert.ToDouble(sValue);
                    }
                    sValue = xe.GetAttribute("Delay");
                    if (sValue != "")
                    {
                        cData.fDelay = Convert.ToDouble(sValue);
                    }
                    sValue = xe.GetAttribute("Loop");
                    if (sValue != "")
                    {
                        cData.iLoop = Convert.ToInt32(sValue);
                    }
                    // Each row is added to the grid and to lScanDataList together, so both keep
                    // the same order.
                    int RowIndex = this.grdScan.Rows.Add();
                    this.grdScan.Rows[RowIndex].Cells[0].Value = cData.sType;
                    this.grdScan.Rows[RowIndex].Cells[1].Value = cData.fStart.ToString();
                    this.grdScan.Rows[RowIndex].Cells[2].Value = cData.fStop.ToString();
                    this.grdScan.Rows[RowIndex].Cells[3].Value = cData.fStep.ToString();
                    this.grdScan.Rows[RowIndex].Cells[4].Value = cData.fDelay.ToString();
                    this.grdScan.Rows[RowIndex].Cells[5].Value = cData.iLoop.ToString();
                    this.FSetParamter.lScanDataList.Add(cData);
                }
                //LoadProgram Data
                XmlNode xmlProgram = xmlParamter.SelectSingleNode("Program");
                // Mode selects the run-times radio button. A value other than 0, 1 or 2 is stored
                // but leaves the buttons as they were.
                string svValue = ((XmlElement)xmlProgram).GetAttribute("Mode");
                if (svValue != "")
                {
                    this.FSetParamter.ProgramData.iMode = Convert.ToInt32(svValue);
                    switch (this.FSetParamter.ProgramData.iMode)
                    {
                        case 0:
                            this.rdbRunTimesOnce.Checked = true;
                            break;
                        case 1:
                            this.rdbRunTimesRepeat.Checked = true;
                            break;
                        case 2:
                            this.rdbRunTimesCustom.Checked = true;
                            break;
                    }
                }
                svValue = ((XmlElement)xmlProgram).GetAttribute("LoopCount");
                if (svValue != "")
                {
                    this.FSetParamter.ProgramData.iLoopCount = Convert.ToInt32(svValue);
                    this.edtRunTimes.Value = this.FSetParamter.ProgramData.iLoopCount;
                }
                // The program steps are the Value children of Program. Column 0 is left empty here
                // and is numbered by SortProgram.
                nodeList = xmlProgram.ChildNodes;
                this.FSetParamter.ProgramData.lProgramDataList.Clear();
                this.grdProgram.Rows.Clear();
                foreach (XmlNode xmlNode in nodeList)
                {
                    CProgramListData cData = new CProgramListData();
                    XmlElement xe = (XmlElement)xmlNode;
                    string sValue = xe.GetAttribute("VValue");
                    if (sValue != "")
                    {
                        double fValue = Convert.ToDouble(sValue);
                        if (fValue > FcMaxMinValue.fMaxVoltage)
                        {
                            cData.fVValue = FcMaxMinValue.fMaxVoltage;
                        }
                        else if (fValue < FcMaxMinValue.fMinVoltage)
                        {
                            cData.fVValue = FcMaxMinValue.fMinVoltage;
                        }
                        else
                        {
                            cData.fVValue = fValue;
                        }
                    }
                    sValue = xe.GetAttribute("AValue");
                    if (sValue != "")
                    {
                        double fValue = Convert.ToDouble(sValue);
                        if (fValue > FcMaxMinValue.fMaxCurrent)
                        {
                            cData.fAValue = FcMaxMinValue.fMaxCurrent;
                        }
                        else if (fValue < FcMaxMinValue.fMinCurrent)
                        {
                            cData.fAValue = FcMaxMinValue.fMinCurrent;
                        }
                        else
                        {
                            cData.fAValue = fValue;
                        }
                    }
                    sValue = xe.GetAttribute("Delay");
                    if (sValue != "")
                    {
                        cData.fDelay = Convert.ToDouble(sValue);
                    }
                    sValue = xe.GetAttribute("Unit");
                    // Unit is copied even when it is empty. ProgramThread treats any unit other
                    // than H or M as seconds.
                    cData.sUnit = sValue;
                    int RowIndex = this.grdProgram.Rows.Add();
                    this.grdProgram.Rows[RowIndex].Cells[1].Value = cData.fVValue.ToString();
                    this.grdProgram.Rows[RowIndex].Cells[2].Value = cData.fAValue.ToString();
                    this.grdProgram.Rows[RowIndex].Cells[3].Value = cData.fDelay.ToString();
                    this.grdProgram.Rows[RowIndex].Cells[4].Value = cData.sUnit;
                    this.FSetParamter.ProgramData.lProgramDataList.Add(cData);
                }
                SortProgram();
                //Load the GoNG Data
                this.grdGONG.Rows.Clear();
                XmlNode xmlGONG = xmlParamter.SelectSingleNode("GONG");
                nodeList = xmlGONG.ChildNodes;
                this.FSetParamter.lGoNGDataList.Clear();
                this.grdGONG.Rows.Clear();
                foreach (XmlNode xmlNode in nodeList)
                {
                    CGONGData cData = new CGONGData();
                    XmlElement xe = (XmlElement)xmlNode;
                    string sValue = xe.GetAttribute("Mode");
                    if (sValue != "")
                    {
                        cData.sMode = sValue;
                    }
                    // As in the scan section, Mode must be read before Setting, because Mode
                    // chooses the voltage or current limits for the setting. Max, Min and Delay
                    // are taken as written.
                    sValue = xe.GetAttribute("Setting");
                    if (sValue != "")
                    {
                        double fValue = Convert.ToDouble(sValue);
                        if (cData.sMode.ToUpper() == "V")
                        {
                            if (fValue > FcMaxMinValue.fMaxVoltage)
                            {
                                cData.fSetting = FcMaxMinValue.fMaxVoltage;
                            }
                            else if (fValue < FcMaxMinValue.fMinVoltage)
                            {
                                cData.fSetting = FcMaxMinValue.fMinVoltage;
                            }
                            else
                            {
                                cData.fSetting = fValue;
                            }
                        }
                        else
                        {
                            if (fValue > FcMaxMinValue.fMaxCurrent)
                            {
                                cData.fSetting = FcMaxMinValue.fMaxCurrent;
                            }
                            else if (fValue < FcMaxMinValue.fMinCurrent)
                            {
                                cData.fSetting = FcMaxMinValue.fMinCurrent;
                            }
                            else
                            {
                                cData.fSetting = fValue;
                            }
                        }
                    }
                    sValue = xe.GetAttribute("Type");
                    if (sValue != "")
                    {
                        cData.sType = sValue;
                    }
                    sValue = xe.GetAttribute("Max");
                    if (sValue != "")
                    {
                        cData.fMax = Convert.ToDouble(sValue);
                    }
                    sValue = xe.GetAttribute("Min");
                    if (sValue != "")
                    {
                        cData.fMin = Convert.ToDouble(sValue);
                    }
                    sValue = xe.GetAttribute("Delay");
                    if (sValue != "")
                    {
                        cData.fDelay = Convert.ToDouble(sValue);
                    }
                    int RowIndex = this.grdGONG.Rows.Add();
                    grdGONG.Rows[RowIndex].Cells[1].Value = cData.sMode;
                    grdGONG.Rows[RowIndex].Cells[2].Value = cData.fSetting.ToString();
                    // The measured value starts at 0 and the result starts empty, as in
                    // GoNGAddRow.
                    grdGONG.Rows[RowIndex].Cells[3].Value = 0;
                    grdGONG.Rows[RowIndex].Cells[4].Value = cData.sType;
                    // Max, min and delay go into the grid as doubles, while the setting goes in as
                    // text. SaveGONGData converts both forms.
                    grdGONG.Rows[RowIndex].Cells[5].Value = cData.fMax;
                    grdGONG.Rows[RowIndex].Cells[6].Value = cData.fMin;
                    grdGONG.Rows[RowIndex].Cells[7].Value = cData.fDelay;
                    grdGONG.Rows[RowIndex].Cells[8].Value = "";
                    this.FSetParamter.lGoNGDataList.Add(cData);
                }
                SortGoNG();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the texts for sLanguage from Config\Language.xml in the application folder and
        /// applies them to every labelled control. A key missing from the dictionary throws
        /// KeyNotFoundException; the catch shows it, and the texts set before it stay.
        /// </summary>
        public void UpdateUILanguage(string sLanguage)
        {
            try
            {
                string sFileName = Application.StartupPath + "\\Config\\Language.xml";
                if (!File.Exists(sFileName))
                {
                    MessageBox.Show("Language.xml isn't Exists!");
                    return;
                }
                // A null result from ReadUILanguage still replaces FlanguageList, and then no
                // control text is changed.
                FlanguageList = ReadUILanguage(sFileName, sLanguage);
                if (FlanguageList != null)
                {
                    this.btnOnLine.Text = FlanguageList["OnLine"];
                    this.btnOffLine.Text = FlanguageList["OffLine"];
                    this.btnClearProtect.Text = FlanguageList["ClearProtect"];
                    this.btnLoadParamter.Text = FlanguageList["LoadParamter"];
                    this.btnSaveParamter.Text = FlanguageList["SaveParamter"];
                    this.lblOutputOn.Text = FlanguageList["OutputOn"];
                    this.lblOutputOff.Text = FlanguageList["OutputOff"];
                    this.lblVoltage.Text = FlanguageList["Voltage"];
                    this.lblCurrent.Text = FlanguageList["Current"];
                    this.tabFastSet.Text = FlanguageList["FastSet"];
                    this.grpHotKey.Text = FlanguageList["HotKey"];
                    this.grpScan.Text = FlanguageList["Scan"];
                    this.grdScan.Columns[0].HeaderText = FlanguageList["Type"];
                    // Units are appended after the translated word, so they stay the same in every
                    // language.
                    this.grdScan.Columns[1].HeaderText = FlanguageList["Start"] + "(V/A)";
                    this.grdScan.Columns[2].HeaderText = FlanguageList["Stop"] + "(V/A)";
                    this.grdScan.Columns[3].HeaderText = FlanguageList["Step"] + "(V/A)";
                    this.grdScan.Columns[4].HeaderText = FlanguageList["Delay"] + "(S)";
                    this.grdScan.Columns[5].HeaderText = FlanguageList["Loop"];
                    this.btnScanAdd.Text = FlanguageList["Add"];
                    this.btnScanDelete.Text = FlanguageList["Delete"];
                    this.btnScanRun.Text = FlanguageList["Run"];
                    this.tabProgram.Text = FlanguageList["Program"];
                    this.grdProgram.Columns[0].HeaderText = FlanguageList["Step"];
                    this.grdProgram.Columns[1].HeaderText = FlanguageList["Voltage"] + "(V)";
                    this.grdProgram.Columns[2].HeaderText = FlanguageList["Current"] + "(A)";
                    this.grdProgram.Columns[3].HeaderText = FlanguageList["Delay"];
                    this.grdProgram.Columns[4].HeaderText = FlanguageList["Unit"];
                    this.btnProgramAdd.Text = FlanguageList["Add"];
                    this.btnProgramDelete.Text = FlanguageList["Delete"];
                    this.btnProgramInsert.Text = FlanguageList["Insert"];
                    this.btnProgramImport.Text = FlanguageList["Import"];
                    this.btnProgramExport.Text = FlanguageList["Export"];
                    this.btnProgramRun.Text = FlanguageList["Run"];
                    this.grpRunTimes.Text = FlanguageList["RunTimes"];
                    this.rdbRunTimesOnce.Text = FlanguageList["Once"];
                    this.rdbRunTimesRepeat.Text = FlanguageList["Repeat"];
                    this.rdbRunTimesCustom.Text = FlanguageList["Custom"];
                    this.tabGONG.Text = FlanguageList["GONG"];
                    this.grdGONG.Columns[0].HeaderText = FlanguageList["Step"];
                    this.grdGONG.Columns[1].HeaderText = FlanguageList["Mode"];
                    this.grdGONG.Columns[2].HeaderText = FlanguageList["Set"] + "(V/A)";
                    this.grdGONG.Columns[3].HeaderText = FlanguageList["Measure"] + "(V/A)";
                    this.grdGONG.Columns[4].HeaderText = FlanguageList["Type"];
                    this.grdGONG.Columns[5].HeaderText = FlanguageList["Max"] + "(V/A)";
                    this.grdGONG.Columns[6].HeaderText = FlanguageList["Min"] + "(V/A)";
                    this.grdGONG.Columns[7].HeaderText = FlanguageList["Delay"] + "(S)";
                    // The result column's header reuses the PASS text.
                    this.grdGONG.Columns[8].HeaderText = FlanguageList["PASS"];
                    this.btnGONGAdd.Text = FlanguageList["Add"];
                    this.btnGONGDelete.Text = FlanguageList["Delete"];
                    this.btnGONGInsert.Text = FlanguageList["Insert"];
                    this.btnGoNGImport.Text = FlanguageList["Import"];
                    this.btnGoNGExport.Text = FlanguageList["Export"];
                    this.btnGONGRun.Text = FlanguageList["Run"];

                    this.popResume.Text = FlanguageList["Resume"];
                    this.popZoomOut.Text = FlanguageList["ZoomOut"];
                    this.popZoomIn.Text = FlanguageList["ZoomIn"];
                    this.popPartialZoom.Text = FlanguageList["PartialZoom"];
                    this.popCurrentMenuResume.Text = FlanguageList["Resume"];
                    this.popCurrentMenuZoomOut.Text = FlanguageList["ZoomOut"];
                    this.popCurrentMenuZoomIn.Text = FlanguageList["ZoomIn"];
                    this.popCurrentMenuZoomBox.Text = FlanguageList["PartialZoom"];
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Stops all four workers, then returns the instrument to local mode while holding
        /// LockSession. When btnOffLine is disabled it returns at once, stopping no thread and
        /// sending no command.
        /// </summary>
        public void CloseForm()
        {
            if (!this.btnOffLine.Enabled)
            {
                return;
            }
            CloseMeasureDataThread();
            CloseScanThread();
            CloseProgramThread();
            CloseGoNGThread();
            try
            {
                // If an aborted worker still holds the lock, WaitOne waits until that worker's
                // finally block releases it.
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.ItePow_LocalMode(this.FiHardwareAddr);
            }
            finally { GlobalVariable.LockSession.Set(); }
        }

        /// <summary>
        /// The form starts in English and in offline mode.
        /// </summary>
        private void InitForm()
        {
            UpdateUILanguage("English");
            SetOnLineMode(false);
        }

        /// <summary>
        /// Reads the texts of one language from the language file: each child of the language's
        /// element gives a Key and its Value. A language the file lacks gives null.
        /// </summary>
        private Dictionary<string, string> ReadUILanguage(string sFileName, string sLanguage)
        {
            // Load throws for a missing or malformed file. UpdateUILanguage checks that the file
            // exists first and catches the rest.
            XmlDocument doc = new XmlDocument();
            doc.Load(sFileName);
            // The language name is used as a path step under the Language root; for example,
            // "English" selects Language/English.
            XmlNode xmlLanguage = doc.SelectSingleNode("Language/" + sLanguage);
            if (xmlLanguage == null)
            {
                return null;
            }
            Dictionary<string, string> languageList = new Dictionary<string, string>();
            foreach (XmlNode xmlNode in xmlLanguage.ChildNodes)
            {
                // Every child must be an element; a comment or text node makes this cast throw.
                XmlElement xe = (XmlElement)xmlNode;
                // Assignment through the indexer means a repeated Key keeps its last Value instead
                // of throwing, as Add would.
                languageList[xe.GetAttribute("Key")] = xe.GetAttribute("Value");
            }
            return languageList;
        }

        /// <summary>
        /// Rebuilds lScanDataList from the scan grid, as SaveGONGData does for the go/no-go grid.
        /// </summary>
        private bool SaveFastSet()
        {
            try
            {
                // The list is cleared first, so after a bad row it holds the rows before that row.
                FSetParamter.lScanDataList.Clear();
                for (int i = 0; i < grdScan.RowCount; i++)
                {
                    CScanData aItemData = new CScanData();
                    aItemData.sType = grdScan.Rows[i].Cells[0].Value.ToString();
                    aItemData.fStart = Convert.ToDouble(grdScan.Rows[i].Cells[1].Value.ToString());
                    aItemData.fStop = Convert.ToDouble(grdScan.Rows[i].Cells[2].Value.ToString());
                    aItemData.fStep = Convert.ToDouble(grdScan.Rows[i].Cells[3].Value.ToString());
                    aItemData.fDelay = Convert.ToDouble(grdScan.Rows[i].Cells[4].Value.ToString());
                    // Loop must be a whole number. "2.5" makes Convert.ToInt32 throw, and the save
                    // fails.
                    aItemData.iLoop = Convert.ToInt32(grdScan.Rows[i].Cells[5].Value.ToString());
                    FSetParamter.lScanDataList.Add(aItemData);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The scan worker: sends fStart toward fStop by fStep, never past fStop, as voltage (iMode
        /// 0) or current, shows each value and holds it fDelay seconds; iLoop times over. A refused
        /// setting ends the scan.
        /// </summary>
        private void ScanThread(object obj)
        {
            try
            {
                CScanThreadParmat aParamter = (CScanThreadParmat)obj;
                CScanData aData = aParamter.data;
                // iSteps counts the steps that fit between start and stop, and the 1e-9 absorbs
                // rounding. For example, 0.3 / 0.1 is 2.9999999999999996, which floors to 3 only
                // with the addition, giving 0, 0.1, 0.2, 0.3. With start 0, stop 1 and step 0.3 it
                // is 3, so 0.9 is the last value. A step of 0 or less gives 0, so only fStart is
                // sent on each loop.
                int iSteps = aData.fStep > 0 ? (int)Math.Floor(Math.Abs(aData.fStop - aData.fStart) / aData.fStep + 1e-9) : 0;
                // The sign follows the direction. Start 5, stop 1 and step 1 give -1 and the
                // values 5, 4, 3, 2, 1.
                double fStep = aData.fStop >= aData.fStart ? aData.fStep : -aData.fStep;
                int ret = 1;
                // A loop count of 0 or less sends nothing. The ret == 1 test stops further loops
                // once a set call has returned 0.
                for (int iLoop = 0; iLoop < aData.iLoop && ret == 1; iLoop++)
                {
                    for (int i = 0; i <= iSteps; i++)
                    {
                        // Each value is computed from fStart rather than by adding up steps, so
                        // rounding error does not build up across steps.
                        double fValue = aData.fStart + i * fStep;
                        GlobalVariable.LockSession.WaitOne();
                        try
                        {
                            // Values are sent with three decimals, so 0.30000000000000004 goes out
                            // as 0.300 after the decimal point text is replaced.
                            string sValue = string.Format("{0:F3}", fValue).Replace(FsDecimalPoint, ".");
                            if (aParamter.iMode == 0)
                            {
                                ret = IteVirtualLayerClass.ItePow_SetVoltage(this.FiHardwareAddr, "", sValue);
                            }
                            else
                            {
                                ret = IteVirtualLayerClass.ItePow_SetCurrent(this.FiHardwareAddr, "", sValue);
                            }
                            Thread.Sleep(50);
                        }
                        finally { GlobalVariable.LockSession.Set(); }
                        // This ends the current loop, and the outer condition ret == 1 then ends
                        // the scan.
                        if (ret == 0)
                        {
                            break;
                        }
                        this.Invoke(new UpdateSetValue(this.updateSetValueThread), new object[] { aParamter.iMode, fValue, fValue });
                        // The delay is in seconds and is truncated to whole milliseconds.
                        Thread.Sleep((int)(aData.fDelay * 1000));
                    }
                }
                // Reached after all loops or after a refused setting. It resets the scan controls
                // and closes the output.
                this.Invoke(new UpdateMeterValue(this.updateScanStopThread));
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    this.Invoke(new UpdateMeterValue(this.updateScanStopThread));
                }
            }
        }

        private void updateScanStopThread()
        {
            StopScanRun();
        }

        /// <summary>
        /// Aborts a running scan worker. As with the other Close methods, the form is not reset
        /// here.
        /// </summary>
        private void CloseScanThread()
        {
            if (FScanThread != null)
            {
                FScanThread.Abort();
                FScanThread = null;
            }
        }

        /// <summary>
        /// Runs on the UI thread when a scan ends on its own, reached from the worker through
        /// updateScanStopThread.
        /// </summary>
        private void StopScanRun()
        {
            this.btnScanRun.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnScanRun.Text = FlanguageList["Run"];
            this.SetScanRunFormStatue(false);
            this.FScanThread = null;
            CloseOutput();
        }

        /// <summary>
        /// Locks every control that could change the setup or start another run while a scan runs.
        /// </summary>
        private void SetScanRunFormStatue(bool bRun)
        {
            // btnScanRun is not in this list, so it stays enabled while the scan runs.
            this.grpHotKey.Enabled = !bRun;
            this.btnScanAdd.Enabled = !bRun;
            this.btnScanDelete.Enabled = !bRun;
            this.grdScan.Enabled = !bRun;
            this.btnProgramRun.Enabled = !bRun;
            this.btnGONGRun.Enabled = !bRun;
            this.knobSetVValue.Enabled = !bRun;
            this.knobSetAValue.Enabled = !bRun;
            this.panSetStatues.Enabled = !bRun;
            this.btnLoadParamter.Enabled = !bRun;
            this.btnSaveParamter.Enabled = !bRun;
        }

        /// <summary>
        /// Adds a program step of 1 V, 1 A and 1 second.
        /// </summary>
        private void ProgramAddRow()
        {
            int rowIndex = this.grdProgram.Rows.Add();
            this.grdProgram.Rows[rowIndex].Cells[1].Value = 1;
            this.grdProgram.Rows[rowIndex].Cells[2].Value = 1;
            this.grdProgram.Rows[rowIndex].Cells[3].Value = 1;
            // The unit is S; ProgramThread reads any unit other than H or M as seconds.
            this.grdProgram.Rows[rowIndex].Cells[4].Value = "S";
        }

        /// <summary>
        /// Writes the step numbers 1, 2, 3 … into column 0, as SortGoNG does for the go/no-go grid.
        /// </summary>
        private void SortProgram()
        {
            for (int i = 1; i <= this.grdProgram.Rows.Count; i++)
            {
                this.grdProgram.Rows[i - 1].Cells[0].Value = i.ToString();
            }
        }

        /// <summary>
        /// Rebuilds ProgramData from the run-times choice and the program grid, as SaveGONGData
        /// does for the go/no-go grid.
        /// </summary>
        private bool SaveProgramData()
        {
            try
            {
                // When none of the three radio buttons is checked, iMode keeps its previous value.
                if (rdbRunTimesOnce.Checked)
                {
                    FSetParamter.ProgramData.iMode = 0;
                }
                else if (rdbRunTimesRepeat.Checked)
                {
                    FSetParamter.ProgramData.iMode = 1;
                }
                else if (rdbRunTimesCustom.Checked)
                {
                    FSetParamter.ProgramData.iMode = 2;
                }
                // The count is saved in every mode, but ProgramThread uses it only in mode 2.
                FSetParamter.ProgramData.iLoopCount = edtRunTimes.Value;
                FSetParamter.ProgramData.lProgramDataList.Clear();
                for (int i = 0; i < grdProgram.RowCount; i++)
                {
                    CProgramListData aItemData = new CProgramListData();
                    aItemData.fVValue = Convert.ToDouble(grdProgram.Rows[i].Cells[1].Value.ToString());
                    aItemData.fAValue = Convert.ToDouble(grdProgram.Rows[i].Cells[2].Value.ToString());
                    aItemData.fDelay = Convert.ToDouble(grdProgram.Rows[i].Cells[3].Value.ToString());
                    aItemData.sUnit = grdProgram.Rows[i].Cells[4].Value.ToString();
                    FSetParamter.ProgramData.lProgramDataList.Add(aItemData);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The program worker: each step sets voltage and current, is shown, and holds for its
        /// delay in hours (H), minutes (M) or seconds. Once (iMode 0) runs the steps one time,
        /// Repeat (1) until stopped, Custom (2) iLoopCount times; a refused setting ends the run.
        /// </summary>
        private void ProgramThread(object obj)
        {
            try
            {
                CProgramData data = (CProgramData)obj;
                int ret = 1;
                // The pass loop ends when a set call returns 0. Mode 1 has no count. Mode 2 runs
                // iLoopCount passes: 3 gives passes 1, 2 and 3, and 0 gives none. Any other mode
                // runs one pass.
                for (int iPass = 1; ret == 1 && (data.iMode == 1 || iPass <= (data.iMode == 2 ? data.iLoopCount : 1)); iPass++)
                {
                    // The pass number is shown before that pass's steps run.
                    this.Invoke(new UpdateCurrentRow(this.updateProgramRunCountThread), new object[] { iPass });
                    for (int i = 0; i < data.lProgramDataList.Count; i++)
                    {
                        CProgramListData aData = data.lProgramDataList[i];
                        GlobalVariable.LockSession.WaitOne();
                        try
                        {
                            // The current is set only if the voltage was accepted. Both calls
                            // happen under one hold of the lock, so no other command comes between
                            // them.
                            ret = IteVirtualLayerClass.ItePow_SetVoltage(this.FiHardwareAddr, "", aData.fVValue.ToString().Replace(FsDecimalPoint, "."));
                            Thread.Sleep(50);
                            if (ret == 1)
                            {
                                ret = IteVirtualLayerClass.ItePow_SetCurrent(this.FiHardwareAddr, "", aData.fAValue.ToString().Replace(FsDecimalPoint, "."));
                                Thread.Sleep(50);
                            }
                        }
                        finally { GlobalVariable.LockSession.Set(); }
                        if (ret == 0)
                        {
                            break;
                        }
                        // Highlights the step just applied, then shows its voltage and current
                        // with 2 as the first argument.
                        this.Invoke(new UpdateCurrentRow(this.updateProgramCurrentRowThread), new object[] { i });
                        this.Invoke(new UpdateSetValue(this.updateSetValueThread), new object[] { 2, aData.fVValue, aData.fAValue });
                        // H is 3,600,000 ms and M is 60,000 ms; any other unit counts as seconds.
                        // For example, 0.5 with M sleeps 30,000 ms. The product is cast to int, so
                        // it has to stay within int range, which is about 596 hours.
                        double fUnit = aData.sUnit == "H" ? 3600000 : (aData.sUnit == "M" ? 60000 : 1000);
                        Thread.Sleep((int)(aData.fDelay * fUnit));
                    }
                }
                // Reached after the last pass or after a refused setting. A refusal also leaves
                // the pass loop, because ret is then 0.
                this.Invoke(new UpdateMeterValue(this.updateProgramStopThread));
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    this.Invoke(new UpdateMeterValue(this.updateProgramStopThread));
                }
            }
        }

        /// <summary>
        /// Clears the selection first so only the running step is highlighted, then scrolls that
        /// step into view.
        /// </summary>
        private void updateProgramCurrentRowThread(int iRow)
        {
            grdProgram.ClearSelection();
            grdProgram.Rows[iRow].Selected = true;
            grdProgram.FirstDisplayedScrollingRowIndex = iRow;
        }

        private void updateProgramRunCountThread(int iPass)
        {
            lblProgramRunCount.Text = iPass.ToString();
        }

        private void updateProgramStopThread()
        {
            StopProgramRun();
        }

        /// <summary>
        /// Aborts a running program worker and forgets it, without resetting the form. RunPCProgram
        /// follows this with StopProgramRun.
        /// </summary>
        private void CloseProgramThread()
        {
            if (FProgramThread != null)
            {
                FProgramThread.Abort();
                FProgramThread = null;
            }
        }

        /// <summary>
        /// Called from updateProgramStopThread when the worker ends on its own, and from
        /// RunPCProgram after an abort.
        /// </summary>
        private void StopProgramRun()
        {
            this.btnProgramRun.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnProgramRun.Text = FlanguageList["Run"];
            this.SetProgramRunFormStatue(false);
            this.FProgramThread = null;
            CloseOutput();
        }

        /// <summary>
        /// Locks every control that could change the setup or start another run while a program
        /// runs.
        /// </summary>
        private void SetProgramRunFormStatue(bool bRun)
        {
            this.grpHotKey.Enabled = !bRun;
            this.btnScanRun.Enabled = !bRun;
            this.btnGONGRun.Enabled = !bRun;
            this.btnProgramAdd.Enabled = !bRun;
            this.btnProgramInsert.Enabled = !bRun;
            this.btnProgramDelete.Enabled = !bRun;
            this.grdProgram.Enabled = !bRun;
            this.btnProgramImport.Enabled = !bRun;
            this.btnProgramExport.Enabled = !bRun;
            this.grpRunTimes.Enabled = !bRun;
            this.knobSetVValue.Enabled = !bRun;
            this.knobSetAValue.Enabled = !bRun;
            this.panSetStatues.Enabled = !bRun;
            this.btnLoadParamter.Enabled = !bRun;
            this.btnSaveParamter.Enabled = !bRun;
        }

        private void btnProgramImport_Click(object sender, EventArgs e)
        {
            // Program columns 1 to 4 are exchanged with the file. The step column 0 is renumbered
            // only after a successful import.
            if (ImportTable(grdProgram, new int[] { 1, 2, 3, 4 }))
            {
                SortProgram();
            }
        }

        private void btnProgramExport_Click(object sender, EventArgs e)
        {
            ExportTable(grdProgram, new int[] { 1, 2, 3, 4 });
        }

        private void btnGoNGImport_Click(object sender, EventArgs e)
        {
            // The step, measured and result columns (0, 3 and 8) are not in the file. After an
            // import, the steps are renumbered and the measured and result cells stay empty.
            if (ImportTable(grdGONG, new int[] { 1, 2, 4, 5, 6, 7 }))
            {
                SortGoNG();
            }
        }

        private void btnGoNGExport_Click(object sender, EventArgs e)
        {
            ExportTable(grdGONG, new int[] { 1, 2, 4, 5, 6, 7 });
        }

        /// <summary>
        /// Writes the given columns of each grid row as one line of a .csv file, separated by FsCSV.
        /// </summary>
        private void ExportTable(DataGridView grd, int[] iColumns)
        {
            SaveFileDialog sd1 = new SaveFileDialog();
            // Only .csv is offered. Cancelling the dialog writes nothing.
            sd1.Filter = "*.csv|*.csv";
            if (sd1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // StreamWriter creates or overwrites the file, and using closes it even when a
                    // write throws.
                    using (StreamWriter sw = new StreamWriter(sd1.FileName))
                    {
                        foreach (DataGridViewRow row in grd.Rows)
                        {
                            string[] sValues = new string[iColumns.Length];
                            for (int i = 0; i < iColumns.Length; i++)
                            {
                                // Convert.ToString gives empty text for a null cell, so an empty
                                // cell becomes an empty field.
                                sValues[i] = Convert.ToString(row.Cells[iColumns[i]].Value);
                            }
                            sw.WriteLine(string.Join(FsCSV.ToString(), sValues));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            sd1.Dispose();
        }

        /// <summary>
        /// Refills the grid from a .csv file written by ExportTable and brings its values into the
        /// device's range, as loading a parameter file does. Returns whether the grid was refilled.
        /// </summary>
        private bool ImportTable(DataGridView grd, int[] iColumns)
        {
            bool bResult = false;
            OpenFileDialog od1 = new OpenFileDialog();
            od1.Filter = "*.csv|*.csv";
            if (od1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string[] sLines = File.ReadAllLines(od1.FileName);
                    // The grid is emptied before any line is parsed. A failure part-way leaves the
                    // rows added so far and returns false.
                    grd.Rows.Clear();
                    foreach (string sLine in sLines)
                    {
                        if (sLine.Trim() == "")
                        {
                            continue;
                        }
                        // Fields are split on FsCSV and go to iColumns in the same order. A line
                        // with fewer fields than columns throws IndexOutOfRangeException, while
                        // extra fields are ignored.
                        string[] sValues = sLine.Split(FsCSV);
                        int iRow = grd.Rows.Add();
                        for (int i = 0; i < iColumns.Length; i++)
                        {
                            // Values are stored as trimmed text; they are converted to numbers
                            // later, when SaveGONGData or SaveProgramData reads the grid.
                            grd.Rows[iRow].Cells[iColumns[i]].Value = sValues[i].Trim();
                        }
                    }
                    // This runs once, after all rows are in.
                    CheckAndEditFormSetValue();
                    bResult = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            od1.Dispose();
            return bResult;
        }

        private void grdGONG_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The setting (column 2) follows the set mode in column 1; max and min (columns 5 and
            // 6) follow the measured type in column 4. A row with another mode is not checked.
            int iModeColumn;
            switch (e.ColumnIndex)
            {
                case 2:
                    iModeColumn = 1;
                    break;
                case 5:
                case 6:
                    iModeColumn = 4;
                    break;
                default:
                    return;
            }
            double fMin, fMax;
            // The mode is read from the row as it stands when the edited cell is validated.
            string sMode = grdGONG.Rows[e.RowIndex].Cells[iModeColumn].Value.ToString();
            if (sMode == "V")
            {
                fMin = FcMaxMinValue.fMinVoltage;
                fMax = FcMaxMinValue.fMaxVoltage;
            }
            else if (sMode == "I")
            {
                fMin = FcMaxMinValue.fMinCurrent;
                fMax = FcMaxMinValue.fMaxCurrent;
            }
            else
            {
                return;
            }
            string sValue = e.FormattedValue.ToString();
            // An empty entry is refused with its own message. e.Cancel keeps the editor open on
            // the cell.
            if (sValue == "")
            {
                MessageBox.Show(FlanguageList["ValueCanNotBeEmpty"]);
                e.Cancel = true;
                return;
            }
            double fValue;
            // TryParse uses the current culture, and both limits are allowed. For limits 0 and 30,
            // 30 is kept, while 30.5 or "abc" shows the range message.
            if (!double.TryParse(sValue, out fValue) || fValue > fMax || fValue < fMin)
            {
                MessageBox.Show(FlanguageList["ValueRange"] + "[" + fMin + "-" + fMax + "]");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Hooks the V/I choice of the row being edited, so that a new choice takes effect at once.
        /// </summary>
        private void grdScan_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cboMode = e.Control as ComboBox;
            if (cboMode != null)
            {
                // The grid reuses its editing control between cells, so the handler is removed
                // before it is added, which keeps a single subscription. Any ComboBox column in
                // the grid gets this handler.
                cboMode.SelectionChangeCommitted -= cboMode_SelectionChangeCommitted;
                cboMode.SelectionChangeCommitted += cboMode_SelectionChangeCommitted;
            }
        }

        private void grdGONG_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The go/no-go grid shares the same hook, so its mode and type combo boxes behave the
            // same way.
            grdScan_EditingControlShowing(sender, e);
        }

        /// <summary>
        /// Commits a new V/I choice and brings the values into that mode's range.
        /// </summary>
        private void cboMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ((IDataGridViewEditingControl)sender).EditingControlDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // This runs after the commit, so it sees the new choice in the cell.
            CheckAndEditFormSetValue();
        }
    }
}
