/*
 * Checks the rules under the jobs: error messages, status lights, clamping to the device range on
 * load, on line and on edit, and the variants of scan, program and GO/NG runs. Like JobTests it
 * works through FormDriver and the simulator. PlotPoints, PlotSpan and PlotTracking read the
 * plot's private fields by reflection for both test classes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxisAnalogLibrary;
using AxisDigitalLibrary;
using AxiPlotLibrary;
using DevComponents.DotNetBar;
using Xunit;

namespace IT6302.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Flags that find both public and private instance fields; the plot helpers read private
        /// state through them.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads the private Points list of the plot's channel 0, the channel both the voltage and
        /// current plots are checked on.
        /// </summary>
        internal static List<PointF> PlotPoints(AxiPlotX plot)
        {
            object channel = plot.get_Channel(0);
            return (List<PointF>)channel.GetType().GetField("Points", Any).GetValue(channel);
        }

        /// <summary>
        /// Reads the plot's private FXSpan, the x span that the zoom items change.
        /// </summary>
        internal static double PlotSpan(AxiPlotX plot)
        {
            return (double)typeof(AxiPlotX).GetField("FXSpan", Any).GetValue(plot);
        }

        /// <summary>
        /// Reads the plot's private FTracking flag, which resume is expected to set.
        /// </summary>
        internal static bool PlotTracking(AxiPlotX plot)
        {
            return (bool)typeof(AxiPlotX).GetField("FTracking", Any).GetValue(plot);
        }

        [Fact]
        public void AMissingLanguageFileIsReported()
        {
            // The driver is built without a language file, and the form's report of it is the
            // first message.
            using (FormDriver d = new FormDriver(bLanguageFile: false))
            {
                d.WaitUntil(() => d.Messages.Count > 0, "a message");
                Assert.Equal("Language.xml isn't Exists!", d.Messages[0]);
            }
        }

        [Fact]
        public void OnLineAtAnAddressThatDoesNotAnswerStaysOffline()
        {
            // The driver is given address 7, where nothing answers; going online gives one
            // Communication error and leaves the form offline.
            using (FormDriver d = new FormDriver(7))
            {
                d.Click("btnOnLine");
                d.WaitUntil(() => d.Messages.Count > 0, "a message");
                Assert.Equal(new[] { "Communication error" }, d.Messages);
                Assert.True(d.Get<ButtonItem>("btnOnLine").Enabled);
                Assert.False(d.Get<Panel>("panelGeneralSet").Enabled);
            }
        }

        [Fact]
        public void AFailedReadingReportsCommunicationErrorAndGoesOffline()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                // Setting the private FiHardwareAddr to 7 while online sends the next reading to a
                // silent address; the form reports one error and goes offline.
                d.Set("FiHardwareAddr", 7);
                d.WaitUntil(() => d.Messages.Count > 0, "a message");
                Assert.Equal(new[] { "Communication error" }, d.Messages);
                Assert.True(d.Get<ButtonItem>("btnOnLine").Enabled);
                Assert.False(d.Get<ButtonItem>("btnOffLine").Enabled);
            }
        }

        [Fact]
        public void StatusLightsShowConstantCurrentOverVoltageAndOverTemperature()
        {
            // At 2 V and 0.1 A the current limit holds the output at 1 V (0.1 A at a tenth), so CC
            // lights instead of CV.
            FormDriver.ResetSim("2", "0.1");
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                IteVirtualLayerClass.ItePow_SetOutputState(FormDriver.SimAddress, "1");
                AxiLedRectangleX ledCV = d.Get<AxiLedRectangleX>("ledCV"), ledCC = d.Get<AxiLedRectangleX>("ledCC");
                AxiLedRectangleX ledOV = d.Get<AxiLedRectangleX>("ledOV"), ledOT = d.Get<AxiLedRectangleX>("ledOT");
                d.WaitUntil(() => ledCC.Active, "the CC light");
                Assert.Equal(1, d.Get<AxiSevenSegmentAnalogX>("edtMeasureV").Value, 3);
                Assert.False(ledCV.Active);
                // Protection at 0.5, below the 1 V output, trips OV, which clears CC and shows 0
                // V.
                FormDriver.Write("VOLT:PROT 0.5");
                d.WaitUntil(() => ledOV.Active, "the OV light");
                Assert.False(ledCC.Active || ledOT.Active);
                Assert.Equal(0, d.Get<AxiSevenSegmentAnalogX>("edtMeasureV").Value);
                // The reset clears the trip before the temperature is raised, so OT is seen alone.
                FormDriver.ResetSim("2", "0.1");
                FormDriver.Write("SYST:TEMP 90");
                d.WaitUntil(() => ledOT.Active && !ledOV.Active, "the OT light alone");
                // A final reset keeps the raised temperature from reaching later tests.
                FormDriver.ResetSim();
            }
        }

        /// <summary>
        /// Writes the given XML to a fresh .IT6300 temp file and returns its path for
        /// btnLoadParamter.
        /// </summary>
        private static string WriteParamterFile(string sContent)
        {
            string sFile = JobTests.TempFile(".IT6300");
            File.WriteAllText(sFile, sContent);
            return sFile;
        }

        [Fact]
        public void LoadingClampsEveryValueToTheDeviceRangeByItsMode()
        {
            FormDriver.ResetSim();
            string sFile = WriteParamterFile(
                "<ParamterData><HotKey><V><Value Value=\"35\"/><Value Value=\"-1\"/></V><A><Value Value=\"9\"/></A></HotKey>" +
                "<Scan><Value Type=\"I\" Start=\"7\" Stop=\"-2\" Step=\"0.5\" Delay=\"1\" Loop=\"1\"/><Value Type=\"V\" Start=\"40\" Stop=\"7\"/></Scan>" +
                "<Program Mode=\"1\" LoopCount=\"4\"><Value VValue=\"31\" AValue=\"6\" Delay=\"2\" Unit=\"H\"/></Program>" +
                "<GONG><Value Mode=\"I\" Setting=\"6\" Type=\"V\" Max=\"50\" Min=\"-5\" Delay=\"1\"/><Value Mode=\"V\" Setting=\"33\"/></GONG></ParamterData>");
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                d.FileName = sFile;
                d.Click("btnLoadParamter");
                // 35 V falls to 30 and 9 A to 5. The second hot key's -1 V rises to 0, and its
                // current, absent from the file, shows 1.
                Assert.Equal("30.000V/5.000A", d.Get<ButtonX>("btnHotKey1").Text);
                Assert.Equal("0.000V/1.000A", d.Get<ButtonX>("btnHotKey2").Text);
                DataGridView grdScan = d.Get<DataGridView>("grdScan");
                Assert.Equal(new object[] { "5", "0", "30", "7" }, new[] { grdScan.Rows[0].Cells[1].Value, grdScan.Rows[0].Cells[2].Value, grdScan.Rows[1].Cells[1].Value, grdScan.Rows[1].Cells[2].Value });
                DataGridView grdProgram = d.Get<DataGridView>("grdProgram");
                // Program 31 V and 6 A become 30 and 5, and the H unit is kept.
                Assert.Equal(new object[] { "30", "5", "H" }, new[] { grdProgram.Rows[0].Cells[1].Value, grdProgram.Rows[0].Cells[2].Value, grdProgram.Rows[0].Cells[4].Value });
                // Mode 1 in the Program element selects the repeat choice.
                Assert.True(d.Get<RadioButton>("rdbRunTimesRepeat").Checked);
                DataGridView grdGONG = d.Get<DataGridView>("grdGONG");
                // Max and min are kept as they are.
                Assert.Equal(new object[] { "5", 50.0, -5.0, "30" }, new[] { grdGONG.Rows[0].Cells[2].Value, grdGONG.Rows[0].Cells[5].Value, grdGONG.Rows[0].Cells[6].Value, grdGONG.Rows[1].Cells[2].Value });
            }
        }

        [Fact]
        public void OnLineClampsTheTablesToTheDeviceRange()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                // Out-of-range values are put in before going online, while the device range is
                // still unknown.
                CSetParamter set = d.Get<CSetParamter>("FSetParamter");
                set.fHotKeyV[3] = 99;
                DataGridView grdScan = d.Get<DataGridView>("grdScan");
                grdScan.Rows.Add("I", 9, 1, 0.1, 1, 1);
                grdScan.Rows.Add("V", -3, 31, 0.1, 1, 1);
                DataGridView grdProgram = d.Get<DataGridView>("grdProgram");
                grdProgram.Rows.Add("1", 40, 8, 1, "S");
                DataGridView grdGONG = d.Get<DataGridView>("grdGONG");
                grdGONG.Rows.Add("1", "I", 7, 0, "I", 9, -1, 1, "");
                d.OnLine();
                // Hot key 4's 99 V becomes 30, and its current shows 1.
                Assert.Equal("30.000V/1.000A", d.Get<ButtonX>("btnHotKey4").Text);
                // Clamped cells become doubles, while the untouched stop of row 0 keeps its int 1.
                Assert.Equal(new object[] { 5.0, 1, 0.0, 30.0 }, new[] { grdScan.Rows[0].Cells[1].Value, grdScan.Rows[0].Cells[2].Value, grdScan.Rows[1].Cells[1].Value, grdScan.Rows[1].Cells[2].Value });
                Assert.Equal(new object[] { 30.0, 5.0 }, new[] { grdProgram.Rows[0].Cells[1].Value, grdProgram.Rows[0].Cells[2].Value });
                // The I-mode setting of 7 drops to 5, and because the judged quantity is current,
                // max 9 falls to 5 and min -1 rises to 0.
                Assert.Equal(new object[] { 5.0, 5.0, 0.0 }, new[] { grdGONG.Rows[0].Cells[2].Value, grdGONG.Rows[0].Cells[5].Value, grdGONG.Rows[0].Cells[6].Value });
            }
        }

        [Fact]
        public void BothGridsRefuseEmptyAndOutOfRangeValuesByTheRowsMode()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                DataGridView grdScan = d.Get<DataGridView>("grdScan");
                d.Click("btnScanAdd");
                // Each refused edit adds one message, in the order listed at the end: empty, then
                // [0-30] for V rows, then [0-5] once the row is I.
                Assert.False(d.Edit(grdScan, 0, 1, ""));
                Assert.False(d.Edit(grdScan, 0, 2, "31"));
                // Text that is no number gets the range message, not a message of its own.
                Assert.False(d.Edit(grdScan, 0, 2, "1.2.3"));
                Assert.True(d.Edit(grdScan, 0, 2, "30"));
                grdScan.Rows[0].Cells[0].Value = "I";
                // With the row switched to I, the start limit becomes 5, so 6 is refused and 5
                // accepted.
                Assert.False(d.Edit(grdScan, 0, 1, "6"));
                Assert.True(d.Edit(grdScan, 0, 1, "5"));
                d.Click("tabGONG");
                DataGridView grdGONG = d.Get<DataGridView>("grdGONG");
                d.Click("btnGONGAdd");
                Assert.False(d.Edit(grdGONG, 0, 2, ""));
                // The setting is checked by the mode in column 1, and max and min by the quantity
                // in column 4.
                Assert.False(d.Edit(grdGONG, 0, 2, "30.5"));
                Assert.False(d.Edit(grdGONG, 0, 2, "1-2"));
                grdGONG.Rows[0].Cells[4].Value = "I";
                Assert.False(d.Edit(grdGONG, 0, 5, "5.5"));
                Assert.False(d.Edit(grdGONG, 0, 6, ""));
                Assert.True(d.Edit(grdGONG, 0, 6, "4"));
                // A delay of 100 is accepted, so the delay column has no upper limit here.
                Assert.True(d.Edit(grdGONG, 0, 7, "100"));
                Assert.Equal(new[] { "The value can not be empty", "The value must be within [0-30]", "The value must be within [0-30]", "The value must be within [0-5]",
                    "The value can not be empty", "The value must be within [0-30]", "The value must be within [0-30]", "The value must be within [0-5]", "The value can not be empty" }, d.Messages);
            }
        }

        [Fact]
        public void ChoosingCurrentForARowBringsItsValuesIntoTheCurrentRange()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                DataGridView grdScan = d.Get<DataGridView>("grdScan");
                d.Click("btnScanAdd");
                // Two clicks on the V/I cell open its list, as a user's do.
                Rectangle rc = grdScan.GetCellDisplayRectangle(0, 0, false);
                for (int i = 0; i < 2; i++)
                {
                    FormDriver.Raise(grdScan, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, rc.X + 5, rc.Y + 5, 0));
                    FormDriver.Raise(grdScan, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, rc.X + 5, rc.Y + 5, 0));
                    d.Pump(100);
                }
                // After the second click the grid is editing the cell through a ComboBox, and
                // index 1 is I.
                ComboBox cbo = (ComboBox)grdScan.EditingControl;
                cbo.SelectedIndex = 1;
                // SelectionChangeCommitted is raised by hand because setting SelectedIndex in code
                // does not raise it.
                FormDriver.Raise(cbo, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.Equal("I", grdScan.Rows[0].Cells[0].Value);
                // The stop cell is brought to 5, the top of the current range, and becomes a
                // double.
                Assert.Equal(5.0, grdScan.Rows[0].Cells[2].Value);
            }
        }

        [Fact]
        public void AScanRunsDownwardsAndRepeatsItsLoops()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                DataGridView grd = d.Get<DataGridView>("grdScan");
                d.Click("btnScanAdd");
                // Start 2, stop 1.2, step 0.5, loop 2: the sweep runs downward, 2 then 1.5, and 1
                // would pass the stop, so two loops give 2, 1.5, 2, 1.5.
                d.Fill(grd, 0, "I", 2, 1.2, 0.5, 0.1, 2);
                grd.CurrentCell = grd.Rows[0].Cells[0];
                List<double> positions = JobTests.Record(d.Get<AxiKnobX>("knobSetAValue"));
                d.Click("btnScanRun");
                d.WaitUntil(() => d.Get<ButtonX>("btnScanRun").Text == "Run", "the scan to end");
                Assert.Equal(new[] { 2, 1.5, 2, 1.5 }, positions);
            }
        }

        /// <summary>
        /// Clicks Run and times until the button reads Run again, so the result includes the wait's
        /// polling; callers check a range.
        /// </summary>
        private static long RunProgram(FormDriver d)
        {
            Stopwatch sw = Stopwatch.StartNew();
            d.Click("btnProgramRun");
            d.WaitUntil(() => d.Get<ButtonX>("btnProgramRun").Text == "Run", "the program to end");
            return sw.ElapsedMilliseconds;
        }

        [Fact]
        public void ProgramRunsCustomCountsRepeatsUntilStoppedAndWaitsInItsUnit()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                d.Click("tabProgram");
                DataGridView grd = d.Get<DataGridView>("grdProgram");
                d.Click("btnProgramAdd");
                d.Click("btnProgramAdd");
                d.Fill(grd, 0, null, 1, 1, 0.1, "S");
                d.Fill(grd, 1, null, 2, 1, 0.1, "S");
                List<double> positions = JobTests.Record(d.Get<AxiKnobX>("knobSetVValue"));
                d.Get<RadioButton>("rdbRunTimesCustom").Checked = true;
                // The count is typed into the integer control's single inner TextBox, as a user
                // would enter it.
                d.Get<AxiIntegerOutputX>("edtRunTimes").Controls.OfType<TextBox>().Single().Text = "2";
                RunProgram(d);
                // Two passes over two steps give 1, 2, 1, 2 and a count of 2.
                Assert.Equal(new double[] { 1, 2, 1, 2 }, positions);
                Assert.Equal("2", d.Get<Label>("lblProgramRunCount").Text);

                positions.Clear();
                d.Get<RadioButton>("rdbRunTimesRepeat").Checked = true;
                d.Click("btnProgramRun");
                // Five positions mean a third pass has begun, so repeat goes past any count.
                d.WaitUntil(() => positions.Count >= 5, "a third pass");
                d.Click("btnProgramRun");
                Assert.Equal("Run", d.Get<ButtonX>("btnProgramRun").Text);
                // Stopping clears the thread field and turns the output off.
                Assert.Null(d.Get<System.Threading.Thread>("FProgramThread"));
                Assert.Equal("0\n", FormDriver.OutputState());

                // One step of 0.0002 hours holds 720 ms, of 0.01 minutes 600 ms.
                grd.Rows.RemoveAt(1);
                d.Get<RadioButton>("rdbRunTimesOnce").Checked = true;
                d.Fill(grd, 0, null, 1, 1, 0.0002, "H");
                // The upper bounds leave room for starting the run and for polling.
                Assert.InRange(RunProgram(d), 720, 3000);
                d.Fill(grd, 0, null, 1, 1, 0.01, "M");
                Assert.InRange(RunProgram(d), 600, 2500);
            }
        }

        [Fact]
        public void GoNgStopsOnRunAgainAndARefusedSettingEndsTheRun()
        {
            FormDriver.ResetSim();
            using (FormDriver d = new FormDriver())
            {
                d.OnLine();
                d.Click("tabGONG");
                DataGridView grd = d.Get<DataGridView>("grdGONG");
                d.Click("btnGONGAdd");
                d.Click("btnGONGAdd");
                // A delay of 5 keeps step 0 running long enough to be stopped after its verdict.
                d.Fill(grd, 0, null, "V", 1, null, "V", 2, 0, 5);
                d.Click("btnGONGRun");
                d.WaitUntil(() => (string)grd.Rows[0].Cells[8].Value == "PASS", "the first verdict");
                d.Click("btnGONGRun");
                Assert.Equal("Run", d.Get<ButtonX>("btnGONGRun").Text);
                Assert.Null(d.Get<System.Threading.Thread>("FGONGThread"));
                Assert.Equal("0\n", FormDriver.OutputState());

                // 31 V is past what the supply takes: the run ends at that step.
                d.Fill(grd, 0, null, "V", 31, null, "V", 40, 0, 0.1);
                d.Click("btnGONGRun");
                d.WaitUntil(() => d.Get<ButtonX>("btnGONGRun").Text == "Run", "the run to end");
                // Neither row gets a verdict: both cells 8 stay empty.
                Assert.Equal(new object[] { "", "" }, grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[8].Value));
            }
        }

        [Fact]
        public void ImportBringsTheTableIntoTheDeviceRangeAndRenumbersIt()
        {
            FormDriver.ResetSim();
            string sFile = JobTests.TempFile(".csv");
            using (FormDriver d = new FormDriver())
            {
                // FsCSV is the form's separator character, read so that the file matches what the
                // import splits on.
                string sCSV = d.Get<char>("FsCSV").ToString();
                // Lines carry no step numbers, and one is blank; the import numbers the rows
                // itself, skips the blank line and clamps 40 V and 9 A to 30 and 5.
                File.WriteAllLines(sFile, new[] { string.Join(sCSV, "40", "9", "1", "M"), "", string.Join(sCSV, "2", "1", "3", "S") });
                d.OnLine();
                d.Click("tabProgram");
                DataGridView grd = d.Get<DataGridView>("grdProgram");
                d.FileName = sFile;
                d.Click("btnProgramImport");
                Assert.Equal(new[] { "1;30;5;1;M", "2;2;1;3;S" },
                    grd.Rows.Cast<DataGridViewRow>().Select(r => string.Join(";", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            }
        }
    }
}
