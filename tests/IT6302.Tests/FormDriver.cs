/*
 * Builds the form with the arguments Program.Main uses and works it from the test thread. The
 * constructor first places the language file the form reads. It then starts a timer whose ticks
 * record and close message boxes, type a name into file dialogs, or hand other dialogs to
 * OnDialog. Tests reach the form's private fields and handlers by reflection. Static helpers query
 * and reset the simulated supply directly at SimAddress. Test parallelization is off because all
 * tests share that instrument, its address and the copied language file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IT6302.Tests
{
    /// <summary>
    /// Opens IT6302Form as Program.Main does, on the simulated instrument of stubs/, and drives it
    /// as a user does: controls through their own events, message boxes and dialogs answered by a
    /// timer on the form's thread.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        /// <summary>
        /// This matches Program.Main's default address. The static helpers always use this address,
        /// whatever address the form was given.
        /// </summary>
        public const int SimAddress = 1;
        /// <summary>
        /// Includes private members, so Get, Set, Call, Raise and Click reach the form's designer
        /// fields and handlers.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly IT6302Form Form;
        /// <summary>
        /// Holds the texts of message boxes closed by AnswerDialogs, in the order the timer found
        /// them.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>The name typed into the next file dialog.</summary>
        public string FileName;
        /// <summary>Answers any other dialog that opens.</summary>
        public Action<Form> OnDialog;
        /// <summary>
        /// A Windows Forms timer ticks on the thread that dispatches messages. Dialogs are
        /// therefore answered only while Pump, WaitUntil or a dialog's own modal loop is running.
        /// </summary>
        private readonly System.Windows.Forms.Timer FTimer = new System.Windows.Forms.Timer();

        public FormDriver(int iAddress = SimAddress, bool bLanguageFile = true)
        {
            // The form reads Config\Language.xml beside the executable, here the test host.
            string sFile = Path.Combine(Application.StartupPath, "Config", "Language.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            if (bLanguageFile)
            {
                // Overwrites any copy left there by an earlier test.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Language.xml"), sFile, true);
            }
            else
            {
                // The folder was created above, which File.Delete needs; a file that is already
                // absent is no error.
                File.Delete(sFile);
            }
            Form = new IT6302Form(iAddress, new CMeasureData(), true, 1);
            FTimer.Interval = 50;
            FTimer.Tick += AnswerDialogs;
            FTimer.Start();
            Form.Show();
            // Gives the form time to finish loading and painting before a test touches it.
            Pump(200);
        }

        public T Get<T>(string sField)
        {
            // A wrong field name makes GetField return null, so this throws
            // NullReferenceException. A T that does not match the field's type fails the cast
            // instead.
            return (T)typeof(IT6302Form).GetField(sField, Any).GetValue(Form);
        }

        public void Set(string sField, object value)
        {
            typeof(IT6302Form).GetField(sField, Any).SetValue(Form, value);
        }

        public object Call(string sMethod, params object[] args)
        {
            return typeof(IT6302Form).GetMethod(sMethod, Any).Invoke(Form, args);
        }

        /// <summary>Raises a control's protected event method, as the window system does.</summary>
        public static void Raise(object control, string sMethod, EventArgs e)
        {
            // The method is looked up by the exact runtime type of e, so that type must match the
            // parameter. For example, OnMouseDown needs a MouseEventArgs.
            control.GetType().GetMethod(sMethod, Any, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public void Click(string sControl)
        {
            object control = typeof(IT6302Form).GetField(sControl, Any).GetValue(Form);
            // PerformClick runs the Click handlers as a user click would. Any field that is
            // neither a tool strip item nor a Button fails the cast.
            if (control is ToolStripItem) ((ToolStripItem)control).PerformClick();
            else ((Button)control).PerformClick();
            Pump(50);
        }

        public void MouseDown(string sControl, MouseButtons button)
        {
            // Simulates one press at (10, 10). For the stub plot, this also raises its own
            // OnMouseDown event with these coordinates.
            Raise(Get<Control>(sControl), "OnMouseDown", new MouseEventArgs(button, 1, 10, 10, 0));
            Pump(50);
        }

        public void OnLine()
        {
            Click("btnOnLine");
            // Going online counts as finished once the off-line button is enabled. WaitUntil
            // allows 20 s by default.
            WaitUntil(() => Get<ToolStripItem>("btnOffLine").Enabled, "online");
        }

        /// <summary>
        /// Types a value into a grid cell and leaves it for column 3; returns whether the grid let
        /// the cell go.
        /// </summary>
        public bool Edit(DataGridView grd, int iRow, int iColumn, string sText)
        {
            grd.CurrentCell = grd.Rows[iRow].Cells[iColumn];
            grd.BeginEdit(true);
            grd.EditingControl.Text = sText;
            // Moving the current cell commits the edit. If validation refuses the value, the
            // current cell stays in iColumn.
            grd.CurrentCell = grd.Rows[iRow].Cells[3];
            bool bTaken = grd.CurrentCell.ColumnIndex != iColumn;
            if (!bTaken)
            {
                // Drops the refused text so the grid is not left inside a failing edit.
                grd.CancelEdit();
                grd.EndEdit();
            }
            Pump(50);
            return bTaken;
        }

        public void Fill(DataGridView grd, int iRow, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                // A null skips that column, so a row can be filled in part: Fill(grd, 0, null, 5)
                // sets only column 1. Values are set directly, without the typing filter or the
                // cell's parsing.
                if (values[i] != null) grd.Rows[iRow].Cells[i].Value = values[i];
            }
        }

        public void Pump(int iMilliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < iMilliseconds)
            {
                // DoEvents keeps the form and the dialog timer running while the test thread
                // waits. Sleep keeps the loop from spinning at full speed.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public void WaitUntil(Func<bool> condition, string sWhat, int iTimeout = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                // Fails the test with the named condition after iTimeout ms instead of hanging.
                Assert.True(sw.ElapsedMilliseconds < iTimeout, "timed out waiting for " + sWhat);
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            // ToArray takes a copy, because closing a dialog changes Application.OpenForms during
            // the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (dialog == Form || !dialog.Visible) continue;
                // Dialogs are recognized by private field names, not by type. A field named
                // msgbox_text marks a message box window, and one named owner marks a file dialog
                // window, as the Windows Forms implementation in use builds them.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Any);
                FieldInfo owner = dialog.GetType().GetField("owner", Any);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    dialog.Close();
                }
                else if (owner != null && FileName != null)
                {
                    FileDialog fileDialog = (FileDialog)owner.GetValue(dialog);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(fileDialog)).Text = FileName;
                    // Cleared before the click, so the name is used once. A later file dialog then
                    // goes to OnDialog or stays open.
                    FileName = null;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(fileDialog)).PerformClick();
                }
                else if (OnDialog != null)
                {
                    // Runs on every tick while the dialog stays visible, so OnDialog should close
                    // or answer the dialog on its first call.
                    OnDialog(dialog);
                }
            }
        }

        public void Dispose()
        {
            // Closing and then pumping lets closing handlers, and any message box they show, run
            // while the timer still answers. Only after that are the timer and form disposed.
            Form.Close();
            Pump(300);
            FTimer.Dispose();
            Form.Dispose();
        }

        // The simulated instrument, through the driver calls of the program.
        public static string Query(string sCommand)
        {
            // The reply fills a 255-byte buffer. It is read as ASCII, and both the trailing zero
            // padding and surrounding white space are trimmed.
            byte[] buff = new byte[255];
            // Each driver call must return 1; any other result fails the test.
            Assert.Equal(1, IteVirtualLayerClass.IteDC_ReadCmd(SimAddress, sCommand, buff));
            return Encoding.ASCII.GetString(buff).Trim('\0').Trim();
        }

        public static float Read(string sCommand)
        {
            float fValue = 0;
            Assert.Equal(1, IteVirtualLayerClass.VtSURead(SimAddress, sCommand, ref fValue));
            return fValue;
        }

        public static void Write(string sCommand)
        {
            Assert.Equal(1, IteVirtualLayerClass.IteDC_WriteCmd(SimAddress, sCommand));
        }

        public static string OutputState()
        {
            byte[] buff = new byte[255];
            Assert.Equal(1, IteVirtualLayerClass.ItePow_GetOutputState(SimAddress, buff));
            return Encoding.ASCII.GetString(buff).Trim('\0');
        }

        /// <summary>Puts the simulated supply at a known state: output off, the given settings, no protection.</summary>
        public static void ResetSim(string sVoltage = "0", string sCurrent = "1")
        {
            // Protection and temperature settings are written and the protection state cleared
            // before the output and settings are changed. Of these calls, only the Write calls
            // check their result.
            Write("VOLT:PROT 31");
            Write("SYST:TEMP 25");
            Write("OUTP:PROT:CLE");
            IteVirtualLayerClass.ItePow_SetOutputState(SimAddress, "0");
            IteVirtualLayerClass.ItePow_SetVoltage(SimAddress, "", sVoltage);
            IteVirtualLayerClass.ItePow_SetCurrent(SimAddress, "", sCurrent);
        }
    }
}
