/*
 * A modal dialog for editing one voltage and one current. The constructor sets each editor's range
 * and starting value, then titles the form and its controls from the language table. OK and Cancel
 * close it with their dialog results. The two editors are public, so their values can be read
 * after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace IT6302
{
    /// <summary>
    /// Edits one hot key's voltage and current, each kept within the device range given.
    /// </summary>
    public class frmSetHotKey : Form
    {
        public DoubleInput edtVValue;
        public DoubleInput edtAValue;
        private Label lblVValue;
        private Label lblAValue;
        private Button btnOK;
        private Button btnCancel;

        public frmSetHotKey(double fV, double fMaxV, double fMinV, double fA, double fMaxA, double fMinA, Dictionary<string, string> languageList)
        {
            InitializeComponent();
            // The limits are set before each value, so the value is clamped to this device range
            // rather than to the editor's previous one.
            edtVValue.MinValue = fMinV;
            edtVValue.MaxValue = fMaxV;
            edtVValue.Value = fV;
            edtAValue.MinValue = fMinA;
            edtAValue.MaxValue = fMaxA;
            edtAValue.Value = fA;
            this.Text = languageList["HotKey"];
            lblVValue.Text = languageList["Voltage"] + "(V)";
            lblAValue.Text = languageList["Current"] + "(A)";
            btnOK.Text = languageList["OK"];
            btnCancel.Text = languageList["Cancel"];
        }

        private void InitializeComponent()
        {
            this.lblVValue = new Label();
            this.edtVValue = new DoubleInput();
            this.lblAValue = new Label();
            this.edtAValue = new DoubleInput();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblVValue.Location = new Point(12, 15);
            this.lblVValue.Size = new Size(90, 20);
            this.edtVValue.Location = new Point(108, 12);
            this.edtVValue.Size = new Size(110, 20);
            this.lblAValue.Location = new Point(12, 45);
            this.lblAValue.Size = new Size(90, 20);
            this.edtAValue.Location = new Point(108, 42);
            this.edtAValue.Size = new Size(110, 20);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(30, 80);
            this.btnOK.Size = new Size(80, 26);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(130, 80);
            this.btnCancel.Size = new Size(80, 26);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(236, 120);
            this.Controls.AddRange(new Control[] { this.lblVValue, this.edtVValue, this.lblAValue, this.edtAValue, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
