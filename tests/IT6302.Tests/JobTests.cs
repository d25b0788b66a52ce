/*
 * End-to-end tests drive the main form through a FormDriver against the simulated supply, one fact
 * per job. Each fact that needs known settings calls FormDriver.ResetSim before building the
 * driver. It opens the form in a using block so it is disposed at the end and goes online. It then
 * clicks, fills and edits controls found by name. It checks both the controls and what the
 * instrument reports through Query, Read and OutputState. Runs that go on in the background are
 * mostly awaited with WaitUntil. Record and TempFile are shared with RuleTests, and the plot
 * readers come from RuleTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxisAnalogLibrary;
using AxisDigitalLibrary;
using DevComponents.DotNetBar;
using Xunit;

namespace IT6302.Tests
{
    /// <summary>One test for each job the program offers, on the simulated instrument.</summary>
    public class JobTests
    {
        /// <summary>
        /// Subscribes to the knob's OnPositionChange and returns the list that the handler fills,
        /// so every later change lands in it in order. Positions are rounded to three decimals so
        /// steps such as 1.5 compare exactly. The handler is not removed in this code, so the list
        /// keeps growing while the knob lives.
        /// </summary>
        internal static List<double> Record(AxiKnobX knob)
        {
            List<double> positions = new List<double>();
            knob.OnPositionChange += (s, e) => positions.Add(Math.Round(knob.Position, 3));
            return positions;
        }

        /// <summary>
        /// Builds a unique path in the temp folder from a GUID without dashes plus the given
        /// extension, which must bring its own dot (callers pass ".csv" or ".IT6300"). Only the
        /// name is made here; the file is written by the form or by the caller.
        /// </summary>
        internal static string TempFile(string sExtension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + sExtension);
        }

        /// <summary>
        /// Opens the form without going online. Header and label texts come from the language file,
        /// and only the on-line button is enabled until OnLine. An empty Messages list shows that
        /// starting raised no message.
        /// </summary>
        [Fact]
        public void StartShowsTheLanguageTextsWithOnlyOnLineEnabled()
        {
            using (FormDriver d = new FormDriver())
            {
                Assert.Equal("Start(V/A)", d.Get<DataGridView>("grdScan").Columns[1].HeaderText);
                Assert.Equal("Output On", d.Get<Label>("lblOutputOn").Text);
                Assert.True(d.Get<ButtonItem>("btnOnLine").Enabled);
                Assert.False(d.Get<ButtonItem>("btnOffLine").Enabled);
                Assert.False(d.Get<ButtonItem>("btnSaveParamter").Enabled);
                Assert.False(d.Get<Panel>("panelGeneralSet").Enabled);
                Assert.Empty(d.Messages);
            }
        }

        [Fact]
        public void OnLineReadsTheLimitsAndUnlocksThePanels()
        {
            // ResetSim runs before the driver is made, so the form finds the simulator already at
            // 12 and 2, which OnLine must read back into the knob positions.
            FormDriver.ResetSim("12", "2");
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                // SYST:REM? answering 1 shows that going online put the instrument in remote mode;
                // the off-line test expects 0 afterwards.
                Assert.Equal("1", FormDriver.Query("SYST:REM?"));
                AxiKnobX knobV = d.Get<AxiKnobX>("knobSetVValue");
                AxiKnobX knobA = d.Get<AxiKnobX>("knobSetAValue");
                // The knobs take their range from the device, 0 to 30 for voltage and 0 to 5 for
                // current, and their position from its present settings.
                Assert.Equal(new double[] { 0, 30, 12 }, new[] { knobV.PositionMin, knobV.PositionMax, knobV.Position });
                Assert.Equal(new double[] { 0, 5, 2 }, new[] { knobA.PositionMin, knobA.PositionMax, knobA.Position });
                Assert.True(d.Get<Panel>("panelGeneralSet").Enabled && d.Get<Panel>("panelFastSet").Enabled);
                Assert.True(d.Get<ButtonItem>("btnClearProtect").Enabled && d.Get<ButtonItem>("btnLoadParamter").Enabled);
                Assert.False(d.Get<ButtonItem>("btnOnLine").Enabled);
            }
        }

        [Fact]
        public void LiveReadingsShowVoltageCurrentPlotsAndLights()
        {
            FormDriver.ResetSim("2", "1");
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                // The output is switched on in the simulator directly, not through the form, so
                // the test must wait until the form shows the new readings.
                IteVirtualLayerClass.ItePow_SetOutputState(FormDriver.SimAddress, "1");
                AxiSevenSegmentAnalogX edtV = d.Get<AxiSevenSegmentAnalogX>("edtMeasureV");
                AxiSevenSegmentAnalogX edtA = d.Get<AxiSevenSegmentAnalogX>("edtMeasureA");
                // Current is compared with a tolerance because 0.2 comes from floating arithmetic
                // and need not be exact.
                d.WaitUntil(() => edtV.Value == 2 && Math.Abs(edtA.Value - 0.2) < 1e-6, "readings of 2 V and 0.2 A");
                CMeasureData data = d.Get<CMeasureData>("FcMeasureData");
                // Power is voltage times current: 2 × 0.2 = 0.4, checked to three decimals.
                Assert.Equal(0.4, data.fPower, 3);
                // At 2 V with a 1 A limit and 0.2 A drawn, the supply stays in constant voltage,
                // so CV is lit and CC is not.
                Assert.True(d.Get<AxiLedRectangleX>("ledCV").Active);
                Assert.False(d.Get<AxiLedRectangleX>("ledCC").Active);
                // PlotPoints reads the points of each plot's channel 0, so the 2 V and 0.2 A
                // samples must be among them.
                Assert.Contains(2f, RuleTests.PlotPoints(d.Get<AxiPlotLibrary.AxiPlotX>("pltVoltage")).Select(p => p.Y));
                Assert.Contains(0.2f, RuleTests.PlotPoints(d.Get<AxiPlotLibrary.AxiPlotX>("pltCurrent")).Select(p => p.Y));
            }
        }

        [Fact]
        public void TheSwitchTurnsTheOutputOnAndOff()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                AxiSwitchToggleX sw = d.Get<AxiSwitchToggleX>("switchOutputOnOff");
                // Raise calls the switch's OnClick by name. OutputState returns the raw reply with
                // its newline, so each click is seen flipping it between 1 and 0.
                FormDriver.Raise(sw, "OnClick", EventArgs.Empty);
                Assert.Equal("1\n", FormDriver.OutputState());
                FormDriver.Raise(sw, "OnClick", EventArgs.Empty);
                Assert.Equal("0\n", FormDriver.OutputState());
            }
        }

        [Fact]
        public void KnobsSetVoltageByKeyAndCurrentByDrag()
        {
            FormDriver.ResetSim("1", "1");
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                AxiKnobX knobV = d.Get<AxiKnobX>("knobSetVValue");
                // An Up key press and release on the voltage knob moves it from 1 to 1.3, and
                // VOLT? shows the value reached the instrument.
                FormDriver.Raise(knobV, "OnKeyDown", new KeyEventArgs(Keys.Up));
                FormDriver.Raise(knobV, "OnKeyUp", new KeyEventArgs(Keys.Up));
                Assert.Equal(1.3, FormDriver.Read("VOLT?"), 3);
                // A drag to the top of the knob turns it to the middle of its range.
                AxiKnobX knobA = d.Get<AxiKnobX>("knobSetAValue");
                // The press starts just below the knob's centre and the move ends 2 pixels from
                // its top, straight above it.
                FormDriver.Raise(knobA, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, knobA.Width / 2, knobA.Height / 2 + 1, 0));
                FormDriver.Raise(knobA, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, knobA.Width / 2, 2, 0));
                FormDriver.Raise(knobA, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, knobA.Width / 2, 2, 0));
                // The middle of the 0 to 5 A range is 2.5; the window of 2.4 to 2.6 allows for
                // pixel rounding.
                Assert.InRange(knobA.Position, 2.4, 2.6);
                // Knob and instrument must agree to three decimals, so the drag sends whatever
                // position the knob ended at.
                Assert.Equal(knobA.Position, FormDriver.Read("CURR?"), 3);
            }
        }

        [Fact]
        public void HotKeysApplyOnLeftClickAndEditOnRightClickWithinTheRange()
        {
            FormDriver.ResetSim("0", "0.5");
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                // A left press on hot key 2 applies its stored pair, here 1 V and 1 A, to both the
                // instrument and the voltage knob.
                d.MouseDown("btnHotKey2", MouseButtons.Left);
                Assert.Equal(new[] { 1f, 1f }, new[] { FormDriver.Read("VOLT?"), FormDriver.Read("CURR?") });
                Assert.Equal(1, d.Get<AxiKnobX>("knobSetVValue").Position);
                // OnDialog is handed the form that the right press opens; it enters 40 V and 2.5 A
                // and accepts with OK.
                d.OnDialog = f =>
                {
                    frmSetHotKey dialog = (frmSetHotKey)f;
                    dialog.edtVValue.Value = 40;
                    dialog.edtAValue.Value = 2.5;
                    dialog.DialogResult = DialogResult.OK;
                };
                d.MouseDown("btnHotKey2", MouseButtons.Right);
                // 40 V is over the 30 V maximum and is stored as 30, while 2.5 A lies inside 0 to
                // 5 and is kept; the button shows both to three decimals.
                Assert.Equal("30.000V/2.500A", d.Get<ButtonX>("btnHotKey2").Text);
                d.MouseDown("btnHotKey2", MouseButtons.Left);
                // A second left press applies the edited pair, so the clamped 30 V, not the typed
                // 40, reaches the instrument.
                Assert.Equal(new[] { 30f, 2.5f }, new[] { FormDriver.Read("VOLT?"), FormDriver.Read("CURR?") });
            }
        }

        [Fact]
        public void ClearProtectClearsATrippedProtection()
        {
            FormDriver.ResetSim("2", "1");
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                IteVirtualLayerClass.ItePow_SetOutputState(FormDriver.SimAddress, "1");
                // Over-voltage protection at 1.5, below the 2 V output, trips OV.
                FormDriver.Write("VOLT:PROT 1.5");
                AxiLedRectangleX ledOV = d.Get<AxiLedRectangleX>("ledOV");
                d.WaitUntil(() => ledOV.Active, "the OV light");
                // Protection is raised to 31 before Clear Protect, so the output does not trip
                // again at once and the light can be seen going out.
                FormDriver.Write("VOLT:PROT 31");
                d.Click("btnClearProtect");
                d.WaitUntil(() => !ledOV.Active, "the OV light to go out");
                // The test expects 1 back from switching the output on after the clear.
                Assert.Equal(1, IteVirtualLayerClass.ItePow_SetOutputState(FormDriver.SimAddress, "1"));
            }
        }

        [Fact]
        public void ScanSweepsTheSelectedRowAndStopsOnRunAgain()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                DataGridView grd = d.Get<DataGridView>("grdScan");
                ButtonX btnRun = d.Get<ButtonX>("btnScanRun");
                d.Click("btnScanAdd");
                d.Click("btnScanAdd");
                // Fill writes row 1 from column 0 on: mode V, start 1, stop 2, step 0.5, delay
                // 0.1, loop 1.
                d.Fill(grd, 1, "V", 1, 2, 0.5, 0.1, 1);
                // The scan runs the row that holds the current cell, so row 1 is chosen and row 0
                // keeps the values btnScanAdd gave it.
                grd.CurrentCell = grd.Rows[1].Cells[0];
                // Recording starts before Run so that the first step is caught.
                List<double> positions = Record(d.Get<AxiKnobX>("knobSetVValue"));
                d.Click("btnScanRun");
                // While a scan runs the Run button reads Stop and the output is on.
                Assert.Equal("Stop", btnRun.Text);
                Assert.Equal("1\n", FormDriver.OutputState());
                d.WaitUntil(() => btnRun.Text == "Run", "the scan to end");
                // From 1 to 2 in steps of 0.5 gives 1, 1.5 and 2 for one loop; the last value
                // stays set and the output goes off at the end.
                Assert.Equal(new[] { 1, 1.5, 2 }, positions);
                Assert.Equal(2, FormDriver.Read("VOLT?"));
                Assert.Equal("0\n", FormDriver.OutputState());
                // The first row sweeps 1 V to the maximum, one step a second: Run again stops it.
                grd.CurrentCell = grd.Rows[0].Cells[0];
                d.Click("btnScanRun");
                // The first sweep already left three entries, so a fourth means the new sweep took
                // its first step.
                d.WaitUntil(() => positions.Count > 3, "the first step");
                d.Click("btnScanRun");
                Assert.Equal("Run", btnRun.Text);
                // Pumping 1.5 s, longer than one step, shows that no step follows the stop: the
                // count stays at 4.
                d.Pump(1500);
                Assert.Equal(4, positions.Count);
                Assert.True(grd.Enabled);

                // A delay that is no number starts no scan: the error is shown, the output stays off.
                Assert.True(d.Edit(grd, 1, 4, "1-2"));
                d.Click("btnScanRun");
                Assert.Equal("Run", btnRun.Text);
                Assert.Single(d.Messages);
                Assert.Equal("0\n", FormDriver.OutputState());
            }
        }

        [Fact]
        public void ProgramStepsAreNumberedRunOnceAndGoThroughExportAndImport()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                d.Click("tabProgram");
                DataGridView grd = d.Get<DataGridView>("grdProgram");
                // Three adds, a delete of the middle row and an insert before row 0 leave three
                // rows numbered 1 to 3 again, so the numbers follow position.
                d.Click("btnProgramAdd");
                d.Click("btnProgramAdd");
                d.Click("btnProgramAdd");
                grd.CurrentCell = grd.Rows[1].Cells[1];
                d.Click("btnProgramDelete");
                grd.CurrentCell = grd.Rows[0].Cells[1];
                d.Click("btnProgramInsert");
                Assert.Equal(new[] { "1", "2", "3" }, grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // The leading null leaves the step number alone; then voltage, current, delay and
                // unit follow.
                d.Fill(grd, 0, null, 1, 0.5, 0.1, "S");
                d.Fill(grd, 1, null, 2, 0.6, 0.1, "S");
                d.Fill(grd, 2, null, 3, 0.7, 0.1, "S");
                List<string> shown = new List<string>();
                AxiKnobX knobA = d.Get<AxiKnobX>("knobSetAValue");
                // Each current change notes the selected row and both knob positions. Every entry
                // pairing one step's voltage and current shows that the run selects the row and
                // sets voltage before current.
                knobA.OnPositionChange += (s, e) => shown.Add(string.Join(",", grd.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)) + ":" + d.Get<AxiKnobX>("knobSetVValue").Position + "/" + knobA.Position);
                d.Click("btnProgramRun");
                ButtonX btnRun = d.Get<ButtonX>("btnProgramRun");
                d.WaitUntil(() => btnRun.Text == "Run", "the program to end");
                Assert.Equal(new[] { "0:1/0.5", "1:2/0.6", "2:3/0.7" }, shown);
                // The run-once mode gives a count of 1, and the last step's 3 V and 0.7 A remain
                // set.
                Assert.Equal("1", d.Get<Label>("lblProgramRunCount").Text);
                Assert.Equal(new[] { 3f, 0.7f }, new[] { FormDriver.Read("VOLT?"), FormDriver.Read("CURR?") });

                string sFile = TempFile(".csv");
                // The file name is set just before each click that opens a file dialog.
                d.FileName = sFile;
                d.Click("btnProgramExport");
                // Clearing the rows means the check after the import can only pass on what the
                // file gave back.
                grd.Rows.Clear();
                d.FileName = sFile;
                d.Click("btnProgramImport");
                Assert.Equal(new[] { "1;1;0.5;0.1;S", "2;2;0.6;0.1;S", "3;3;0.7;0.1;S" },
                    grd.Rows.Cast<DataGridViewRow>().Select(r => string.Join(";", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            }
        }

        [Fact]
        public void GoNgJudgesEachStepAndGoesThroughExportAndImport()
        {
            FormDriver.ResetSim("0", "1");
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                d.Click("tabGONG");
                DataGridView grd = d.Get<DataGridView>("grdGONG");
                for (int i = 0; i < 4; i++)
                {
                    // Four rows are added, one for each case in the comment below.
                    d.Click("btnGONGAdd");
                }
                // Both limits are inclusive: 1 V at a maximum of 1, 2 V at a minimum of 2, 0.25 A
                // at a maximum of 0.25 pass; 3 V over a maximum of 2.999 does not.
                d.Fill(grd, 0, null, "V", 1, null, "V", 1, 0, 0.6);
                d.Fill(grd, 1, null, "V", 2, null, "V", 3, 2, 0.6);
                d.Fill(grd, 2, null, "V", 3, null, "V", 2.999, 0, 0.6);
                // At 2.5 V the reading of current is 0.25 A, a tenth of the voltage, as in the 2 V
                // and 0.2 A readings.
                d.Fill(grd, 3, null, "V", 2.5, null, "I", 0.25, 0, 0.6);
                d.Click("btnGONGRun");
                ButtonX btnRun = d.Get<ButtonX>("btnGONGRun");
                d.WaitUntil(() => btnRun.Text == "Run", "the GO/NG run to end");
                // Cell 8 holds the verdict; row 2's 3 V lies above its 2.999 maximum.
                Assert.Equal(new object[] { "PASS", "PASS", "NOPASS", "PASS" }, grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[8].Value));
                // Cell 3 holds the measured value of the judged quantity: volts for rows 0 to 2
                // and amps for row 3.
                Assert.Equal(new[] { 1, 2, 3, 0.25 }, grd.Rows.Cast<DataGridViewRow>().Select(r => Math.Round(Convert.ToDouble(r.Cells[3].Value), 3)));
                Assert.Equal("0\n", FormDriver.OutputState());

                string sFile = TempFile(".csv");
                d.FileName = sFile;
                d.Click("btnGoNGExport");
                // Deleting row 0 before the import shows that the import replaces the table: all
                // four rows come back, numbered from 1.
                grd.CurrentCell = grd.Rows[0].Cells[1];
                d.Click("btnGONGDelete");
                d.FileName = sFile;
                d.Click("btnGoNGImport");
                Assert.Equal(new[] { "1;V;1;V;1;0;0.6", "2;V;2;V;3;2;0.6", "3;V;3;V;2.999;0;0.6", "4;V;2.5;I;0.25;0;0.6" },
                    grd.Rows.Cast<DataGridViewRow>().Select(r => string.Join(";", new[] { 0, 1, 2, 4, 5, 6, 7 }.Select(c => r.Cells[c].Value))));

                // A step whose delay is cleared starts no run over the steps before it, and says why.
                Assert.True(d.Edit(grd, 1, 7, ""));
                d.Click("btnGONGRun");
                Assert.Equal("Run", btnRun.Text);
                Assert.Single(d.Messages);
            }
        }

        [Fact]
        public void SaveParamterThenLoadParamterGivesBackTheWholeSetup()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                CSetParamter set = d.Get<CSetParamter>("FSetParamter");
                DataGridView grdScan = d.Get<DataGridView>("grdScan");
                DataGridView grdProgram = d.Get<DataGridView>("grdProgram");
                DataGridView grdGONG = d.Get<DataGridView>("grdGONG");
                // Hot key values are changed on the settings object directly; the file must carry
                // them back to the button texts.
                set.fHotKeyV[0] = 5;
                set.fHotKeyA[0] = 0.5;
                d.Click("btnScanAdd");
                d.Fill(grdScan, 0, "I", 0.5, 1.5, 0.25, 2, 3);
                d.Click("tabProgram");
                d.Click("btnProgramAdd");
                d.Fill(grdProgram, 0, null, 4, 0.4, 2, "M");
                // A custom run count of 3 is set so that the load must restore both the radio
                // choice and the count.
                d.Get<RadioButton>("rdbRunTimesCustom").Checked = true;
                d.Get<AxiIntegerOutputX>("edtRunTimes").Value = 3;
                d.Click("tabGONG");
                d.Click("btnGONGAdd");
                d.Fill(grdGONG, 0, null, "I", 0.3, null, "V", 4, 2, 0.5);
                string sFile = TempFile(".IT6300");
                d.FileName = sFile;
                d.Click("btnSaveParamter");
                Assert.True(File.Exists(sFile));

                // Every saved part is changed or cleared, so each assertion after the load can
                // only pass on what the file restored.
                set.fHotKeyV[0] = 1;
                grdScan.Rows.Clear();
                grdProgram.Rows.Clear();
                grdGONG.Rows.Clear();
                d.Get<RadioButton>("rdbRunTimesOnce").Checked = true;
                d.FileName = sFile;
                d.Click("btnLoadParamter");
                // Hot key 1 shows index 0 of the hot key arrays, 5 V and 0.5 A.
                Assert.Equal("5.000V/0.500A", d.Get<ButtonX>("btnHotKey1").Text);
                Assert.Equal("I;0.5;1.5;0.25;2;3", string.Join(";", grdScan.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
                Assert.Equal("1;4;0.4;2;M", string.Join(";", grdProgram.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
                Assert.True(d.Get<RadioButton>("rdbRunTimesCustom").Checked);
                Assert.Equal(3, d.Get<AxiIntegerOutputX>("edtRunTimes").Value);
                Assert.Equal("1;I;0.3;V;4;2;0.5", string.Join(";", new[] { 0, 1, 2, 4, 5, 6, 7 }.Select(c => grdGONG.Rows[0].Cells[c].Value)));
            }
        }

        [Fact]
        public void PlotMenusResumeZoomOutZoomInAndBoxZoom()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                // Each array names a plot, its context menu, and then its zoom in, zoom out, box
                // zoom and resume items, in the order the loop uses them.
                foreach (string[] names in new[]
                {
                    new[] { "pltVoltage", "popVoltageMenu", "popZoomIn", "popZoomOut", "popPartialZoom", "popResume" },
                    new[] { "pltCurrent", "popCurrentMenu", "popCurrentMenuZoomIn", "popCurrentMenuZoomOut", "popCurrentMenuZoomBox", "popCurrentMenuResume" },
                })
                {
                    AxiPlotLibrary.AxiPlotX plot = d.Get<AxiPlotLibrary.AxiPlotX>(names[0]);
                    ContextMenuStrip menu = d.Get<ContextMenuStrip>(names[1]);
                    // A right press on the plot opens its menu.
                    d.MouseDown(names[0], MouseButtons.Right);
                    Assert.True(menu.Visible);
                    d.Click(names[2]);
                    // The span starts at 60; zoom in halves it to 30 and zoom out doubles it back.
                    Assert.Equal(30.0, RuleTests.PlotSpan(plot));
                    d.Click(names[3]);
                    Assert.Equal(60.0, RuleTests.PlotSpan(plot));
                    d.Click(names[4]);
                    // After box zoom is chosen, the drag runs from the top-left corner to a
                    // quarter of the width.
                    FormDriver.Raise(plot, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    FormDriver.Raise(plot, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, plot.Width / 4, plot.Height, 0));
                    FormDriver.Raise(plot, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, plot.Width / 4, plot.Height, 0));
                    // The span shrinks in proportion: 60 times the quarter width over the full
                    // width. Integer Width keeps the expected value equal to the plot's own.
                    Assert.Equal(60.0 * (plot.Width / 4) / plot.Width, RuleTests.PlotSpan(plot), 3);
                    d.Click(names[5]);
                    Assert.Equal(60.0, RuleTests.PlotSpan(plot));
                    // Resume brings back the 60 span and turns tracking on again.
                    Assert.True(RuleTests.PlotTracking(plot));
                    // The menu is closed so the next plot's Visible check starts from a closed
                    // menu.
                    menu.Close();
                }
            }
        }

        [Fact]
        public void OffLineAndClosingStopTheRunsAndReturnToLocal()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                d.Click("btnScanAdd");
                d.Get<DataGridView>("grdScan").CurrentCell = d.Get<DataGridView>("grdScan").Rows[0].Cells[0];
                d.Click("btnScanRun");
                // Off line is clicked while the scan runs.
                d.Click("btnOffLine");
                // Going off line ends the scan: the thread field is null, the button reads Run,
                // and SYST:REM? gives 0 for local mode.
                Assert.Null(d.Get<System.Threading.Thread>("FScanThread"));
                Assert.Equal("Run", d.Get<ButtonX>("btnScanRun").Text);
                Assert.Equal("0", FormDriver.Query("SYST:REM?"));
                Assert.True(d.Get<ButtonItem>("btnOnLine").Enabled);
                // Going online again before disposal makes the check after the using block show
                // that closing the form also returns the instrument to local.
                d.OnLine();
            }
            Assert.Equal("0", FormDriver.Query("SYST:REM?"));
        }
    }
}
