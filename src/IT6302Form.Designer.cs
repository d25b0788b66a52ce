using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxisDigitalLibrary;
using DevComponents.DotNetBar;

namespace IT6302
{
    public partial class IT6302Form : Form
    {
        /// <summary>
        /// Only OnLine starts enabled; the four hot keys share one handler, told apart by Tag 0-3.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IT6302Form));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.barToolBar = new DevComponents.DotNetBar.Bar();
            this.label22 = new System.Windows.Forms.Label();
            this.btnOnLine = new DevComponents.DotNetBar.ButtonItem();
            this.btnOffLine = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.btnClearProtect = new DevComponents.DotNetBar.ButtonItem();
            this.btnLoadParamter = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveParamter = new DevComponents.DotNetBar.ButtonItem();
            this.panelFastSet = new System.Windows.Forms.Panel();
            this.SuperTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.grpScan = new System.Windows.Forms.GroupBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.grdScan = new System.Windows.Forms.DataGridView();
            this.colScanType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewDoubleInputColumn7 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.dataGridViewDoubleInputColumn8 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.dataGridViewDoubleInputColumn9 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.dataGridViewDoubleInputColumn10 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colLoop = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnScanRun = new DevComponents.DotNetBar.ButtonX();
            this.btnScanDelete = new System.Windows.Forms.Button();
            this.btnScanAdd = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.grpHotKey = new System.Windows.Forms.GroupBox();
            this.btnHotKey4 = new DevComponents.DotNetBar.ButtonX();
            this.btnHotKey3 = new DevComponents.DotNetBar.ButtonX();
            this.btnHotKey2 = new DevComponents.DotNetBar.ButtonX();
            this.btnHotKey1 = new DevComponents.DotNetBar.ButtonX();
            this.tabFastSet = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.grdProgram = new System.Windows.Forms.DataGridView();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnProgramExport = new System.Windows.Forms.Button();
            this.btnProgramImport = new System.Windows.Forms.Button();
            this.btnProgramRun = new DevComponents.DotNetBar.ButtonX();
            this.btnProgramInsert = new System.Windows.Forms.Button();
            this.btnProgramDelete = new System.Windows.Forms.Button();
            this.btnProgramAdd = new System.Windows.Forms.Button();
            this.grpRunTimes = new System.Windows.Forms.GroupBox();
            this.lblProgramRunCount = new System.Windows.Forms.Label();
            this.edtRunTimes = new AxisDigitalLibrary.AxiIntegerOutputX();
            this.rdbRunTimesCustom = new System.Windows.Forms.RadioButton();
            this.rdbRunTimesRepeat = new System.Windows.Forms.RadioButton();
            this.rdbRunTimesOnce = new System.Windows.Forms.RadioButton();
            this.tabProgram = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.grdGONG = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoNGMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewDoubleInputColumn15 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.dataGridViewDoubleInputColumn16 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colGoNGType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMax = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colMin = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colDelay = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colPass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel16 = new System.Windows.Forms.Panel();
            this.btnGoNGExport = new System.Windows.Forms.Button();
            this.btnGoNGImport = new System.Windows.Forms.Button();
            this.btnGONGInsert = new System.Windows.Forms.Button();
            this.btnGONGDelete = new System.Windows.Forms.Button();
            this.btnGONGAdd = new System.Windows.Forms.Button();
            this.btnGONGRun = new DevComponents.DotNetBar.ButtonX();
            this.tabGONG = new DevComponents.DotNetBar.SuperTabItem();
            this.panelGeneralSet = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panPlotA = new System.Windows.Forms.Panel();
            this.pltCurrent = new AxiPlotLibrary.AxiPlotX();
            this.panPlotV = new System.Windows.Forms.Panel();
            this.pltVoltage = new AxiPlotLibrary.AxiPlotX();
            this.panKnokSetValue = new System.Windows.Forms.Panel();
            this.panKnokSetAValue = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.knobSetAValue = new AxisAnalogLibrary.AxiKnobX();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblMeasureA = new System.Windows.Forms.Label();
            this.edtMeasureA = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.panKnokSetVValue = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.knobSetVValue = new AxisAnalogLibrary.AxiKnobX();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblVoltage = new System.Windows.Forms.Label();
            this.lblMeasureV = new System.Windows.Forms.Label();
            this.edtMeasureV = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.panSetStatues = new System.Windows.Forms.Panel();
            this.ledOT = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblOT = new System.Windows.Forms.Label();
            this.ledCC = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblCC = new System.Windows.Forms.Label();
            this.ledCV = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblCV = new System.Windows.Forms.Label();
            this.ledOV = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblOV = new System.Windows.Forms.Label();
            this.lblOutputOff = new System.Windows.Forms.Label();
            this.lblOutputOn = new System.Windows.Forms.Label();
            this.switchOutputOnOff = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.popVoltageMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popResume = new System.Windows.Forms.ToolStripMenuItem();
            this.popZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.popZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.popPartialZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.popCurrentMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popCurrentMenuResume = new System.Windows.Forms.ToolStripMenuItem();
            this.popCurrentMenuZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.popCurrentMenuZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.popCurrentMenuZoomBox = new System.Windows.Forms.ToolStripMenuItem();
            this.colStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetVValue = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colSetAValue = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colDelayValue = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colDelayUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolBar)).BeginInit();
            this.barToolBar.SuspendLayout();
            this.panelFastSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SuperTabControl)).BeginInit();
            this.SuperTabControl.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.grpScan.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdScan)).BeginInit();
            this.panel11.SuspendLayout();
            this.panel8.SuspendLayout();
            this.grpHotKey.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProgram)).BeginInit();
            this.panel14.SuspendLayout();
            this.grpRunTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtRunTimes)).BeginInit();
            this.superTabControlPanel4.SuspendLayout();
            this.panel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGONG)).BeginInit();
            this.panel16.SuspendLayout();
            this.panelGeneralSet.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panPlotA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pltCurrent)).BeginInit();
            this.panPlotV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pltVoltage)).BeginInit();
            this.panKnokSetValue.SuspendLayout();
            this.panKnokSetAValue.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knobSetAValue)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureA)).BeginInit();
            this.panKnokSetVValue.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knobSetVValue)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureV)).BeginInit();
            this.panSetStatues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledOT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchOutputOnOff)).BeginInit();
            this.popVoltageMenu.SuspendLayout();
            this.popCurrentMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(391, 506);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 6;
            // 
            // barToolBar
            // 
            this.barToolBar.AccessibleDescription = "bar1 (bar1)";
            this.barToolBar.AccessibleName = "bar1";
            this.barToolBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barToolBar.AntiAlias = true;
            this.barToolBar.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.barToolBar.Controls.Add(this.label22);
            this.barToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.barToolBar.Font = new System.Drawing.Font("宋体", 9F);
            this.barToolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOnLine,
            this.btnOffLine,
            this.labelItem1,
            this.labelItem3,
            this.btnClearProtect,
            this.btnLoadParamter,
            this.btnSaveParamter});
            this.barToolBar.Location = new System.Drawing.Point(0, 0);
            this.barToolBar.Name = "barToolBar";
            this.barToolBar.SingleLineColor = System.Drawing.SystemColors.ButtonShadow;
            this.barToolBar.Size = new System.Drawing.Size(1007, 41);
            this.barToolBar.Stretch = true;
            this.barToolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barToolBar.TabIndex = 5;
            this.barToolBar.TabStop = false;
            this.barToolBar.Text = "bar1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.Blue;
            this.label22.Location = new System.Drawing.Point(620, 17);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(71, 12);
            this.label22.TabIndex = 147;
            this.label22.Text = "Ver 1.0.1.1";
            // 
            // btnOnLine
            // 
            this.btnOnLine.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOnLine.Image = ((System.Drawing.Image)(resources.GetObject("btnOnLine.Image")));
            this.btnOnLine.Name = "btnOnLine";
            this.btnOnLine.Text = "OnLine";
            this.btnOnLine.Click += new System.EventHandler(this.btnOnLine_Click);
            // 
            // btnOffLine
            // 
            this.btnOffLine.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOffLine.Enabled = false;
            this.btnOffLine.Image = ((System.Drawing.Image)(resources.GetObject("btnOffLine.Image")));
            this.btnOffLine.Name = "btnOffLine";
            this.btnOffLine.Text = "OffLine";
            this.btnOffLine.Click += new System.EventHandler(this.btnOffLine_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            // 
            // btnClearProtect
            // 
            this.btnClearProtect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnClearProtect.Enabled = false;
            this.btnClearProtect.Image = ((System.Drawing.Image)(resources.GetObject("btnClearProtect.Image")));
            this.btnClearProtect.Name = "btnClearProtect";
            this.btnClearProtect.Text = "ClearProtect";
            this.btnClearProtect.Click += new System.EventHandler(this.btnClearProtect_Click);
            // 
            // btnLoadParamter
            // 
            this.btnLoadParamter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnLoadParamter.Enabled = false;
            this.btnLoadParamter.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadParamter.Image")));
            this.btnLoadParamter.Name = "btnLoadParamter";
            this.btnLoadParamter.Text = "LoadParamter";
            this.btnLoadParamter.Click += new System.EventHandler(this.btnLoadParamter_Click);
            // 
            // btnSaveParamter
            // 
            this.btnSaveParamter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveParamter.Enabled = false;
            this.btnSaveParamter.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveParamter.Image")));
            this.btnSaveParamter.Name = "btnSaveParamter";
            this.btnSaveParamter.Text = "SaveParamter";
            this.btnSaveParamter.Click += new System.EventHandler(this.btnSaveParamter_Click);
            // 
            // panelFastSet
            // 
            this.panelFastSet.Controls.Add(this.SuperTabControl);
            this.panelFastSet.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFastSet.Enabled = false;
            this.panelFastSet.Location = new System.Drawing.Point(616, 41);
            this.panelFastSet.Name = "panelFastSet";
            this.panelFastSet.Size = new System.Drawing.Size(391, 465);
            this.panelFastSet.TabIndex = 6;
            // 
            // SuperTabControl
            // 
            this.SuperTabControl.ControlBox.CloseBox.Name = "";
            this.SuperTabControl.ControlBox.MenuBox.Name = "";
            this.SuperTabControl.ControlBox.Name = "";
            this.SuperTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SuperTabControl.ControlBox.MenuBox,
            this.SuperTabControl.ControlBox.CloseBox});
            this.SuperTabControl.Controls.Add(this.superTabControlPanel2);
            this.SuperTabControl.Controls.Add(this.superTabControlPanel4);
            this.SuperTabControl.Controls.Add(this.superTabControlPanel1);
            this.SuperTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SuperTabControl.Enabled = false;
            this.SuperTabControl.Location = new System.Drawing.Point(0, 0);
            this.SuperTabControl.Name = "SuperTabControl";
            this.SuperTabControl.ReorderTabsEnabled = true;
            this.SuperTabControl.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.SuperTabControl.SelectedTabIndex = 0;
            this.SuperTabControl.Size = new System.Drawing.Size(391, 465);
            this.SuperTabControl.TabFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SuperTabControl.TabIndex = 8;
            this.SuperTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabFastSet,
            this.tabProgram,
            this.tabGONG});
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.panel9);
            this.superTabControlPanel1.Controls.Add(this.panel8);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 29);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(391, 436);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tabFastSet;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.grpScan);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 125);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(391, 311);
            this.panel9.TabIndex = 1;
            // 
            // grpScan
            // 
            this.grpScan.Controls.Add(this.panel13);
            this.grpScan.Controls.Add(this.panel11);
            this.grpScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpScan.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpScan.Location = new System.Drawing.Point(0, 0);
            this.grpScan.Name = "grpScan";
            this.grpScan.Size = new System.Drawing.Size(391, 311);
            this.grpScan.TabIndex = 92;
            this.grpScan.TabStop = false;
            this.grpScan.Text = "Scan";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.grdScan);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(3, 19);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(385, 256);
            this.panel13.TabIndex = 1;
            // 
            // grdScan
            // 
            this.grdScan.AllowUserToAddRows = false;
            this.grdScan.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdScan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdScan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdScan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScanType,
            this.dataGridViewDoubleInputColumn7,
            this.dataGridViewDoubleInputColumn8,
            this.dataGridViewDoubleInputColumn9,
            this.dataGridViewDoubleInputColumn10,
            this.colLoop});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdScan.DefaultCellStyle = dataGridViewCellStyle6;
            this.grdScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdScan.Location = new System.Drawing.Point(0, 0);
            this.grdScan.MultiSelect = false;
            this.grdScan.Name = "grdScan";
            this.grdScan.RowHeadersVisible = false;
            this.grdScan.RowHeadersWidth = 50;
            this.grdScan.RowTemplate.Height = 23;
            this.grdScan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdScan.Size = new System.Drawing.Size(385, 256);
            this.grdScan.TabIndex = 35;
            this.grdScan.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdScan_CellValidating);
            this.grdScan.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdScan_EditingControlShowing);
            // 
            // colScanType
            // 
            this.colScanType.HeaderText = "Type";
            this.colScanType.Items.AddRange(new object[] {
            "V",
            "I"});
            this.colScanType.Name = "colScanType";
            this.colScanType.Width = 50;
            // 
            // dataGridViewDoubleInputColumn7
            // 
            this.dataGridViewDoubleInputColumn7.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.dataGridViewDoubleInputColumn7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataGridViewDoubleInputColumn7.DisplayFormat = "N3";
            this.dataGridViewDoubleInputColumn7.HeaderText = "Start";
            this.dataGridViewDoubleInputColumn7.Increment = 1;
            this.dataGridViewDoubleInputColumn7.MaxValue = 65535;
            this.dataGridViewDoubleInputColumn7.MinValue = 0;
            this.dataGridViewDoubleInputColumn7.Name = "dataGridViewDoubleInputColumn7";
            this.dataGridViewDoubleInputColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewDoubleInputColumn8
            // 
            this.dataGridViewDoubleInputColumn8.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.dataGridViewDoubleInputColumn8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataGridViewDoubleInputColumn8.DisplayFormat = "N3";
            this.dataGridViewDoubleInputColumn8.HeaderText = "Stop";
            this.dataGridViewDoubleInputColumn8.Increment = 1;
            this.dataGridViewDoubleInputColumn8.MaxValue = 65535;
            this.dataGridViewDoubleInputColumn8.MinValue = 0;
            this.dataGridViewDoubleInputColumn8.Name = "dataGridViewDoubleInputColumn8";
            this.dataGridViewDoubleInputColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewDoubleInputColumn9
            // 
            this.dataGridViewDoubleInputColumn9.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.dataGridViewDoubleInputColumn9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataGridViewDoubleInputColumn9.DisplayFormat = "N3";
            this.dataGridViewDoubleInputColumn9.HeaderText = "Step";
            this.dataGridViewDoubleInputColumn9.Increment = 1;
            this.dataGridViewDoubleInputColumn9.MaxValue = 1000;
            this.dataGridViewDoubleInputColumn9.MinValue = 0.001;
            this.dataGridViewDoubleInputColumn9.Name = "dataGridViewDoubleInputColumn9";
            this.dataGridViewDoubleInputColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewDoubleInputColumn10
            // 
            this.dataGridViewDoubleInputColumn10.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.dataGridViewDoubleInputColumn10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataGridViewDoubleInputColumn10.HeaderText = "Delay";
            this.dataGridViewDoubleInputColumn10.Increment = 1;
            this.dataGridViewDoubleInputColumn10.MaxValue = 65535;
            this.dataGridViewDoubleInputColumn10.MinValue = 0.1;
            this.dataGridViewDoubleInputColumn10.Name = "dataGridViewDoubleInputColumn10";
            this.dataGridViewDoubleInputColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLoop
            // 
            this.colLoop.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colLoop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colLoop.HeaderText = "Loop";
            this.colLoop.MaxValue = 99999;
            this.colLoop.MinValue = 1;
            this.colLoop.Name = "colLoop";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnScanRun);
            this.panel11.Controls.Add(this.btnScanDelete);
            this.panel11.Controls.Add(this.btnScanAdd);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(3, 275);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(385, 33);
            this.panel11.TabIndex = 0;
            // 
            // btnScanRun
            // 
            this.btnScanRun.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScanRun.BackColor = System.Drawing.Color.Transparent;
            this.btnScanRun.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnScanRun.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScanRun.Location = new System.Drawing.Point(308, 4);
            this.btnScanRun.Name = "btnScanRun";
            this.btnScanRun.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnScanRun.Size = new System.Drawing.Size(65, 24);
            this.btnScanRun.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnScanRun.TabIndex = 103;
            this.btnScanRun.Tag = "3";
            this.btnScanRun.Text = "Run";
            this.btnScanRun.TextColor = System.Drawing.Color.Black;
            this.btnScanRun.Click += new System.EventHandler(this.btnScanRun_Click);
            // 
            // btnScanDelete
            // 
            this.btnScanDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScanDelete.Location = new System.Drawing.Point(69, 4);
            this.btnScanDelete.Name = "btnScanDelete";
            this.btnScanDelete.Size = new System.Drawing.Size(59, 26);
            this.btnScanDelete.TabIndex = 62;
            this.btnScanDelete.Text = "Delete";
            this.btnScanDelete.UseVisualStyleBackColor = true;
            this.btnScanDelete.Click += new System.EventHandler(this.btnScanDelete_Click);
            // 
            // btnScanAdd
            // 
            this.btnScanAdd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScanAdd.Location = new System.Drawing.Point(6, 4);
            this.btnScanAdd.Name = "btnScanAdd";
            this.btnScanAdd.Size = new System.Drawing.Size(59, 26);
            this.btnScanAdd.TabIndex = 61;
            this.btnScanAdd.Text = "Add";
            this.btnScanAdd.UseVisualStyleBackColor = true;
            this.btnScanAdd.Click += new System.EventHandler(this.btnScanAdd_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.grpHotKey);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(391, 125);
            this.panel8.TabIndex = 0;
            // 
            // grpHotKey
            // 
            this.grpHotKey.Controls.Add(this.btnHotKey4);
            this.grpHotKey.Controls.Add(this.btnHotKey3);
            this.grpHotKey.Controls.Add(this.btnHotKey2);
            this.grpHotKey.Controls.Add(this.btnHotKey1);
            this.grpHotKey.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpHotKey.Location = new System.Drawing.Point(4, 7);
            this.grpHotKey.Name = "grpHotKey";
            this.grpHotKey.Size = new System.Drawing.Size(381, 112);
            this.grpHotKey.TabIndex = 90;
            this.grpHotKey.TabStop = false;
            this.grpHotKey.Text = "HotKey";
            // 
            // btnHotKey4
            // 
            this.btnHotKey4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHotKey4.BackColor = System.Drawing.Color.Transparent;
            this.btnHotKey4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHotKey4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnHotKey4.Location = new System.Drawing.Point(232, 70);
            this.btnHotKey4.Name = "btnHotKey4";
            this.btnHotKey4.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnHotKey4.Size = new System.Drawing.Size(132, 36);
            this.btnHotKey4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHotKey4.TabIndex = 102;
            this.btnHotKey4.Tag = "3";
            this.btnHotKey4.Text = "1.000V/1.000A";
            this.btnHotKey4.TextColor = System.Drawing.Color.Black;
            this.btnHotKey4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHotKey1_MouseDown);
            // 
            // btnHotKey3
            // 
            this.btnHotKey3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHotKey3.BackColor = System.Drawing.Color.Transparent;
            this.btnHotKey3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHotKey3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnHotKey3.Location = new System.Drawing.Point(29, 70);
            this.btnHotKey3.Name = "btnHotKey3";
            this.btnHotKey3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnHotKey3.Size = new System.Drawing.Size(132, 36);
            this.btnHotKey3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHotKey3.TabIndex = 101;
            this.btnHotKey3.Tag = "2";
            this.btnHotKey3.Text = "1.000V/1.000A";
            this.btnHotKey3.TextColor = System.Drawing.Color.Black;
            this.btnHotKey3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHotKey1_MouseDown);
            // 
            // btnHotKey2
            // 
            this.btnHotKey2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHotKey2.BackColor = System.Drawing.Color.Transparent;
            this.btnHotKey2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHotKey2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnHotKey2.Location = new System.Drawing.Point(232, 20);
            this.btnHotKey2.Name = "btnHotKey2";
            this.btnHotKey2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnHotKey2.Size = new System.Drawing.Size(132, 36);
            this.btnHotKey2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHotKey2.TabIndex = 100;
            this.btnHotKey2.Tag = "1";
            this.btnHotKey2.Text = "1.000V/1.000A";
            this.btnHotKey2.TextColor = System.Drawing.Color.Black;
            this.btnHotKey2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHotKey1_MouseDown);
            // 
            // btnHotKey1
            // 
            this.btnHotKey1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHotKey1.BackColor = System.Drawing.Color.Transparent;
            this.btnHotKey1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHotKey1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHotKey1.Location = new System.Drawing.Point(29, 20);
            this.btnHotKey1.Name = "btnHotKey1";
            this.btnHotKey1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnHotKey1.Size = new System.Drawing.Size(132, 36);
            this.btnHotKey1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHotKey1.TabIndex = 99;
            this.btnHotKey1.Tag = "0";
            this.btnHotKey1.Text = "1.000V/1.000A";
            this.btnHotKey1.TextColor = System.Drawing.Color.Black;
            this.btnHotKey1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHotKey1_MouseDown);
            // 
            // tabFastSet
            // 
            this.tabFastSet.AttachedControl = this.superTabControlPanel1;
            this.tabFastSet.GlobalItem = false;
            this.tabFastSet.Name = "tabFastSet";
            this.tabFastSet.Text = "FastSet";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.panel15);
            this.superTabControlPanel2.Controls.Add(this.panel14);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 29);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(391, 436);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.tabProgram;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.grdProgram);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(391, 313);
            this.panel15.TabIndex = 2;
            // 
            // grdProgram
            // 
            this.grdProgram.AllowUserToAddRows = false;
            this.grdProgram.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdProgram.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.grdProgram.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdProgram.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStep,
            this.colSetVValue,
            this.colSetAValue,
            this.colDelayValue,
            this.colDelayUnit});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdProgram.DefaultCellStyle = dataGridViewCellStyle8;
            this.grdProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProgram.Location = new System.Drawing.Point(0, 0);
            this.grdProgram.MultiSelect = false;
            this.grdProgram.Name = "grdProgram";
            this.grdProgram.RowHeadersVisible = false;
            this.grdProgram.RowHeadersWidth = 50;
            this.grdProgram.RowTemplate.Height = 23;
            this.grdProgram.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdProgram.Size = new System.Drawing.Size(391, 313);
            this.grdProgram.TabIndex = 33;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.btnProgramExport);
            this.panel14.Controls.Add(this.btnProgramImport);
            this.panel14.Controls.Add(this.btnProgramRun);
            this.panel14.Controls.Add(this.btnProgramInsert);
            this.panel14.Controls.Add(this.btnProgramDelete);
            this.panel14.Controls.Add(this.btnProgramAdd);
            this.panel14.Controls.Add(this.grpRunTimes);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(0, 313);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(391, 123);
            this.panel14.TabIndex = 0;
            // 
            // btnProgramExport
            // 
            this.btnProgramExport.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramExport.Location = new System.Drawing.Point(311, 6);
            this.btnProgramExport.Name = "btnProgramExport";
            this.btnProgramExport.Size = new System.Drawing.Size(76, 26);
            this.btnProgramExport.TabIndex = 123;
            this.btnProgramExport.Text = "Export";
            this.btnProgramExport.UseVisualStyleBackColor = true;
            this.btnProgramExport.Click += new System.EventHandler(this.btnProgramExport_Click);
            // 
            // btnProgramImport
            // 
            this.btnProgramImport.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramImport.Location = new System.Drawing.Point(234, 6);
            this.btnProgramImport.Name = "btnProgramImport";
            this.btnProgramImport.Size = new System.Drawing.Size(76, 26);
            this.btnProgramImport.TabIndex = 122;
            this.btnProgramImport.Text = "Import";
            this.btnProgramImport.UseVisualStyleBackColor = true;
            this.btnProgramImport.Click += new System.EventHandler(this.btnProgramImport_Click);
            // 
            // btnProgramRun
            // 
            this.btnProgramRun.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnProgramRun.BackColor = System.Drawing.Color.Transparent;
            this.btnProgramRun.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnProgramRun.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramRun.Location = new System.Drawing.Point(4, 95);
            this.btnProgramRun.Name = "btnProgramRun";
            this.btnProgramRun.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnProgramRun.Size = new System.Drawing.Size(65, 24);
            this.btnProgramRun.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnProgramRun.TabIndex = 104;
            this.btnProgramRun.Tag = "3";
            this.btnProgramRun.Text = "Run";
            this.btnProgramRun.TextColor = System.Drawing.Color.Black;
            this.btnProgramRun.Click += new System.EventHandler(this.btnProgramRun_Click);
            // 
            // btnProgramInsert
            // 
            this.btnProgramInsert.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramInsert.Location = new System.Drawing.Point(80, 6);
            this.btnProgramInsert.Name = "btnProgramInsert";
            this.btnProgramInsert.Size = new System.Drawing.Size(76, 26);
            this.btnProgramInsert.TabIndex = 65;
            this.btnProgramInsert.Text = "Insert";
            this.btnProgramInsert.UseVisualStyleBackColor = true;
            this.btnProgramInsert.Click += new System.EventHandler(this.btnProgramInsert_Click);
            // 
            // btnProgramDelete
            // 
            this.btnProgramDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramDelete.Location = new System.Drawing.Point(157, 6);
            this.btnProgramDelete.Name = "btnProgramDelete";
            this.btnProgramDelete.Size = new System.Drawing.Size(76, 26);
            this.btnProgramDelete.TabIndex = 64;
            this.btnProgramDelete.Text = "Delete";
            this.btnProgramDelete.UseVisualStyleBackColor = true;
            this.btnProgramDelete.Click += new System.EventHandler(this.btnProgramDelete_Click);
            // 
            // btnProgramAdd
            // 
            this.btnProgramAdd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProgramAdd.Location = new System.Drawing.Point(3, 6);
            this.btnProgramAdd.Name = "btnProgramAdd";
            this.btnProgramAdd.Size = new System.Drawing.Size(76, 26);
            this.btnProgramAdd.TabIndex = 63;
            this.btnProgramAdd.Text = "Add";
            this.btnProgramAdd.UseVisualStyleBackColor = true;
            this.btnProgramAdd.Click += new System.EventHandler(this.btnProgramAdd_Click);
            // 
            // grpRunTimes
            // 
            this.grpRunTimes.Controls.Add(this.lblProgramRunCount);
            this.grpRunTimes.Controls.Add(this.edtRunTimes);
            this.grpRunTimes.Controls.Add(this.rdbRunTimesCustom);
            this.grpRunTimes.Controls.Add(this.rdbRunTimesRepeat);
            this.grpRunTimes.Controls.Add(this.rdbRunTimesOnce);
            this.grpRunTimes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpRunTimes.Location = new System.Drawing.Point(4, 35);
            this.grpRunTimes.Name = "grpRunTimes";
            this.grpRunTimes.Size = new System.Drawing.Size(380, 54);
            this.grpRunTimes.TabIndex = 62;
            this.grpRunTimes.TabStop = false;
            this.grpRunTimes.Text = "RunTimes";
            // 
            // lblProgramRunCount
            // 
            this.lblProgramRunCount.AutoSize = true;
            this.lblProgramRunCount.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProgramRunCount.ForeColor = System.Drawing.Color.Blue;
            this.lblProgramRunCount.Location = new System.Drawing.Point(317, 24);
            this.lblProgramRunCount.Name = "lblProgramRunCount";
            this.lblProgramRunCount.Size = new System.Drawing.Size(20, 19);
            this.lblProgramRunCount.TabIndex = 71;
            this.lblProgramRunCount.Text = "1";
            // 
            // edtRunTimes
            // 
            this.edtRunTimes.Location = new System.Drawing.Point(250, 22);
            this.edtRunTimes.Name = "edtRunTimes";
            this.edtRunTimes.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtRunTimes.OcxState")));
            this.edtRunTimes.Size = new System.Drawing.Size(59, 23);
            this.edtRunTimes.TabIndex = 70;
            // 
            // rdbRunTimesCustom
            // 
            this.rdbRunTimesCustom.AutoSize = true;
            this.rdbRunTimesCustom.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbRunTimesCustom.Location = new System.Drawing.Point(177, 22);
            this.rdbRunTimesCustom.Name = "rdbRunTimesCustom";
            this.rdbRunTimesCustom.Size = new System.Drawing.Size(67, 18);
            this.rdbRunTimesCustom.TabIndex = 69;
            this.rdbRunTimesCustom.Text = "Custom";
            this.rdbRunTimesCustom.UseVisualStyleBackColor = true;
            // 
            // rdbRunTimesRepeat
            // 
            this.rdbRunTimesRepeat.AutoSize = true;
            this.rdbRunTimesRepeat.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbRunTimesRepeat.Location = new System.Drawing.Point(89, 22);
            this.rdbRunTimesRepeat.Name = "rdbRunTimesRepeat";
            this.rdbRunTimesRepeat.Size = new System.Drawing.Size(67, 18);
            this.rdbRunTimesRepeat.TabIndex = 68;
            this.rdbRunTimesRepeat.Text = "Repeat";
            this.rdbRunTimesRepeat.UseVisualStyleBackColor = true;
            // 
            // rdbRunTimesOnce
            // 
            this.rdbRunTimesOnce.AutoSize = true;
            this.rdbRunTimesOnce.Checked = true;
            this.rdbRunTimesOnce.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbRunTimesOnce.Location = new System.Drawing.Point(15, 22);
            this.rdbRunTimesOnce.Name = "rdbRunTimesOnce";
            this.rdbRunTimesOnce.Size = new System.Drawing.Size(53, 18);
            this.rdbRunTimesOnce.TabIndex = 67;
            this.rdbRunTimesOnce.TabStop = true;
            this.rdbRunTimesOnce.Text = "Once";
            this.rdbRunTimesOnce.UseVisualStyleBackColor = true;
            // 
            // tabProgram
            // 
            this.tabProgram.AttachedControl = this.superTabControlPanel2;
            this.tabProgram.GlobalItem = false;
            this.tabProgram.Name = "tabProgram";
            this.tabProgram.Text = "Program";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.panel17);
            this.superTabControlPanel4.Controls.Add(this.panel16);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 29);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(391, 436);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.tabGONG;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.grdGONG);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(391, 403);
            this.panel17.TabIndex = 1;
            // 
            // grdGONG
            // 
            this.grdGONG.AllowUserToAddRows = false;
            this.grdGONG.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdGONG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.grdGONG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdGONG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.colGoNGMode,
            this.dataGridViewDoubleInputColumn15,
            this.dataGridViewDoubleInputColumn16,
            this.colGoNGType,
            this.colMax,
            this.colMin,
            this.colDelay,
            this.colPass});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdGONG.DefaultCellStyle = dataGridViewCellStyle10;
            this.grdGONG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdGONG.Location = new System.Drawing.Point(0, 0);
            this.grdGONG.MultiSelect = false;
            this.grdGONG.Name = "grdGONG";
            this.grdGONG.RowHeadersVisible = false;
            this.grdGONG.RowHeadersWidth = 50;
            this.grdGONG.RowTemplate.Height = 23;
            this.grdGONG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdGONG.Size = new System.Drawing.Size(391, 403);
            this.grdGONG.TabIndex = 34;
            this.grdGONG.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdGONG_CellValidating);
            this.grdGONG.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdGONG_EditingControlShowing);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Step";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // colGoNGMode
            // 
            this.colGoNGMode.HeaderText = "Mode";
            this.colGoNGMode.Items.AddRange(new object[] {
            "V",
            "I"});
            this.colGoNGMode.Name = "colGoNGMode";
            this.colGoNGMode.Width = 50;
            // 
            // dataGridViewDoubleInputColumn15
            // 
            this.dataGridViewDoubleInputColumn15.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.dataGridViewDoubleInputColumn15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataGridViewDoubleInputColumn15.DisplayFormat = "N3";
            this.dataGridViewDoubleInputColumn15.HeaderText = "Set";
            this.dataGridViewDoubleInputColumn15.Increment = 1;
            this.dataGridViewDoubleInputColumn15.MaxValue = 65535;
            this.dataGridViewDoubleInputColumn15.MinValue = 0;
            this.dataGridViewDoubleInputColumn15.Name = "dataGridViewDoubleInputColumn15";
            this.dataGridViewDoubleInputColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewDoubleInputColumn16
            // 
            this.dataGridViewDoubleInputColumn16.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.dataGridViewDoubleInputColumn16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataGridViewDoubleInputColumn16.DisplayFormat = "N3";
            this.dataGridViewDoubleInputColumn16.HeaderText = "Measure";
            this.dataGridViewDoubleInputColumn16.Increment = 1;
            this.dataGridViewDoubleInputColumn16.MaxValue = 99999;
            this.dataGridViewDoubleInputColumn16.MinValue = -99999;
            this.dataGridViewDoubleInputColumn16.Name = "dataGridViewDoubleInputColumn16";
            this.dataGridViewDoubleInputColumn16.ReadOnly = true;
            this.dataGridViewDoubleInputColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGoNGType
            // 
            this.colGoNGType.HeaderText = "Type";
            this.colGoNGType.Items.AddRange(new object[] {
            "V",
            "I"});
            this.colGoNGType.Name = "colGoNGType";
            this.colGoNGType.Width = 50;
            // 
            // colMax
            // 
            this.colMax.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colMax.DisplayFormat = "N3";
            this.colMax.HeaderText = "Max";
            this.colMax.Increment = 1;
            this.colMax.MaxValue = 65535;
            this.colMax.MinValue = 0;
            this.colMax.Name = "colMax";
            this.colMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMin
            // 
            this.colMin.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colMin.DisplayFormat = "N3";
            this.colMin.HeaderText = "Min";
            this.colMin.Increment = 1;
            this.colMin.MaxValue = 65535;
            this.colMin.MinValue = 0;
            this.colMin.Name = "colMin";
            this.colMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDelay
            // 
            this.colDelay.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colDelay.HeaderText = "Delay(S)";
            this.colDelay.Increment = 1;
            this.colDelay.MaxValue = 65535;
            this.colDelay.MinValue = 0.1;
            this.colDelay.Name = "colDelay";
            this.colDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPass
            // 
            this.colPass.HeaderText = "Pass";
            this.colPass.Name = "colPass";
            this.colPass.ReadOnly = true;
            this.colPass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.btnGoNGExport);
            this.panel16.Controls.Add(this.btnGoNGImport);
            this.panel16.Controls.Add(this.btnGONGInsert);
            this.panel16.Controls.Add(this.btnGONGDelete);
            this.panel16.Controls.Add(this.btnGONGAdd);
            this.panel16.Controls.Add(this.btnGONGRun);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel16.Location = new System.Drawing.Point(0, 403);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(391, 33);
            this.panel16.TabIndex = 0;
            // 
            // btnGoNGExport
            // 
            this.btnGoNGExport.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGoNGExport.Location = new System.Drawing.Point(258, 5);
            this.btnGoNGExport.Name = "btnGoNGExport";
            this.btnGoNGExport.Size = new System.Drawing.Size(57, 26);
            this.btnGoNGExport.TabIndex = 125;
            this.btnGoNGExport.Text = "Export";
            this.btnGoNGExport.UseVisualStyleBackColor = true;
            this.btnGoNGExport.Click += new System.EventHandler(this.btnGoNGExport_Click);
            // 
            // btnGoNGImport
            // 
            this.btnGoNGImport.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGoNGImport.Location = new System.Drawing.Point(196, 5);
            this.btnGoNGImport.Name = "btnGoNGImport";
            this.btnGoNGImport.Size = new System.Drawing.Size(57, 26);
            this.btnGoNGImport.TabIndex = 124;
            this.btnGoNGImport.Text = "Import";
            this.btnGoNGImport.UseVisualStyleBackColor = true;
            this.btnGoNGImport.Click += new System.EventHandler(this.btnGoNGImport_Click);
            // 
            // btnGONGInsert
            // 
            this.btnGONGInsert.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGONGInsert.Location = new System.Drawing.Point(68, 5);
            this.btnGONGInsert.Name = "btnGONGInsert";
            this.btnGONGInsert.Size = new System.Drawing.Size(59, 26);
            this.btnGONGInsert.TabIndex = 108;
            this.btnGONGInsert.Text = "Insert";
            this.btnGONGInsert.UseVisualStyleBackColor = true;
            this.btnGONGInsert.Click += new System.EventHandler(this.btnGONGInsert_Click);
            // 
            // btnGONGDelete
            // 
            this.btnGONGDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGONGDelete.Location = new System.Drawing.Point(132, 5);
            this.btnGONGDelete.Name = "btnGONGDelete";
            this.btnGONGDelete.Size = new System.Drawing.Size(59, 26);
            this.btnGONGDelete.TabIndex = 107;
            this.btnGONGDelete.Text = "Delete";
            this.btnGONGDelete.UseVisualStyleBackColor = true;
            this.btnGONGDelete.Click += new System.EventHandler(this.btnGONGDelete_Click);
            // 
            // btnGONGAdd
            // 
            this.btnGONGAdd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGONGAdd.Location = new System.Drawing.Point(4, 5);
            this.btnGONGAdd.Name = "btnGONGAdd";
            this.btnGONGAdd.Size = new System.Drawing.Size(59, 26);
            this.btnGONGAdd.TabIndex = 106;
            this.btnGONGAdd.Text = "Add";
            this.btnGONGAdd.UseVisualStyleBackColor = true;
            this.btnGONGAdd.Click += new System.EventHandler(this.btnGONGAdd_Click);
            // 
            // btnGONGRun
            // 
            this.btnGONGRun.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGONGRun.BackColor = System.Drawing.Color.Transparent;
            this.btnGONGRun.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGONGRun.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGONGRun.Location = new System.Drawing.Point(322, 6);
            this.btnGONGRun.Name = "btnGONGRun";
            this.btnGONGRun.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnGONGRun.Size = new System.Drawing.Size(65, 24);
            this.btnGONGRun.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGONGRun.TabIndex = 105;
            this.btnGONGRun.Tag = "3";
            this.btnGONGRun.Text = "Run";
            this.btnGONGRun.TextColor = System.Drawing.Color.Black;
            this.btnGONGRun.Click += new System.EventHandler(this.btnGONGRun_Click);
            // 
            // tabGONG
            // 
            this.tabGONG.AttachedControl = this.superTabControlPanel4;
            this.tabGONG.GlobalItem = false;
            this.tabGONG.Name = "tabGONG";
            this.tabGONG.Text = "GO/NG";
            // 
            // panelGeneralSet
            // 
            this.panelGeneralSet.Controls.Add(this.panel4);
            this.panelGeneralSet.Controls.Add(this.panSetStatues);
            this.panelGeneralSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeneralSet.Enabled = false;
            this.panelGeneralSet.Location = new System.Drawing.Point(0, 41);
            this.panelGeneralSet.Name = "panelGeneralSet";
            this.panelGeneralSet.Size = new System.Drawing.Size(616, 465);
            this.panelGeneralSet.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.panKnokSetValue);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(616, 399);
            this.panel4.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panPlotA);
            this.panel6.Controls.Add(this.panPlotV);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(301, 399);
            this.panel6.TabIndex = 1;
            // 
            // panPlotA
            // 
            this.panPlotA.Controls.Add(this.pltCurrent);
            this.panPlotA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPlotA.Location = new System.Drawing.Point(0, 215);
            this.panPlotA.Name = "panPlotA";
            this.panPlotA.Size = new System.Drawing.Size(301, 184);
            this.panPlotA.TabIndex = 1;
            // 
            // pltCurrent
            // 
            this.pltCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pltCurrent.Enabled = true;
            this.pltCurrent.Location = new System.Drawing.Point(0, 0);
            this.pltCurrent.Name = "pltCurrent";
            this.pltCurrent.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pltCurrent.OcxState")));
            this.pltCurrent.Size = new System.Drawing.Size(301, 184);
            this.pltCurrent.TabIndex = 4;
            this.pltCurrent.OnMouseDown += new AxiPlotLibrary.IiPlotXEvents_OnMouseDownEventHandler(this.pltCurrent_OnMouseDown);
            // 
            // panPlotV
            // 
            this.panPlotV.Controls.Add(this.pltVoltage);
            this.panPlotV.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPlotV.Location = new System.Drawing.Point(0, 0);
            this.panPlotV.Name = "panPlotV";
            this.panPlotV.Size = new System.Drawing.Size(301, 215);
            this.panPlotV.TabIndex = 0;
            // 
            // pltVoltage
            // 
            this.pltVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pltVoltage.Enabled = true;
            this.pltVoltage.Location = new System.Drawing.Point(0, 0);
            this.pltVoltage.Name = "pltVoltage";
            this.pltVoltage.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pltVoltage.OcxState")));
            this.pltVoltage.Size = new System.Drawing.Size(301, 215);
            this.pltVoltage.TabIndex = 4;
            this.pltVoltage.OnMouseDown += new AxiPlotLibrary.IiPlotXEvents_OnMouseDownEventHandler(this.pltVoltage_OnMouseDown);
            // 
            // panKnokSetValue
            // 
            this.panKnokSetValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panKnokSetValue.Controls.Add(this.panKnokSetAValue);
            this.panKnokSetValue.Controls.Add(this.panKnokSetVValue);
            this.panKnokSetValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.panKnokSetValue.Location = new System.Drawing.Point(301, 0);
            this.panKnokSetValue.Name = "panKnokSetValue";
            this.panKnokSetValue.Size = new System.Drawing.Size(315, 399);
            this.panKnokSetValue.TabIndex = 0;
            // 
            // panKnokSetAValue
            // 
            this.panKnokSetAValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panKnokSetAValue.Controls.Add(this.panel12);
            this.panKnokSetAValue.Controls.Add(this.panel10);
            this.panKnokSetAValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panKnokSetAValue.Location = new System.Drawing.Point(0, 212);
            this.panKnokSetAValue.Name = "panKnokSetAValue";
            this.panKnokSetAValue.Size = new System.Drawing.Size(311, 183);
            this.panKnokSetAValue.TabIndex = 5;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.knobSetAValue);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 43);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(307, 136);
            this.panel12.TabIndex = 2;
            // 
            // knobSetAValue
            // 
            this.knobSetAValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knobSetAValue.Location = new System.Drawing.Point(0, 0);
            this.knobSetAValue.Name = "knobSetAValue";
            this.knobSetAValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("knobSetAValue.OcxState")));
            this.knobSetAValue.Size = new System.Drawing.Size(307, 136);
            this.knobSetAValue.TabIndex = 12;
            this.knobSetAValue.OnPositionChange += new System.EventHandler(this.knobSetAValue_OnPositionChange);
            this.knobSetAValue.OnPositionChangeFinished += new System.EventHandler(this.knobSetAValue_OnPositionChangeFinished);
            this.knobSetAValue.OnKeyDown += new AxisAnalogLibrary.IiKnobXEvents_OnKeyDownEventHandler(this.knobSetVValue_OnKeyDown);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lblCurrent);
            this.panel10.Controls.Add(this.lblMeasureA);
            this.panel10.Controls.Add(this.edtMeasureA);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(307, 43);
            this.panel10.TabIndex = 1;
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurrent.Location = new System.Drawing.Point(1, 11);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(94, 21);
            this.lblCurrent.TabIndex = 77;
            this.lblCurrent.Text = "Current";
            // 
            // lblMeasureA
            // 
            this.lblMeasureA.AutoSize = true;
            this.lblMeasureA.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMeasureA.Location = new System.Drawing.Point(252, 11);
            this.lblMeasureA.Name = "lblMeasureA";
            this.lblMeasureA.Size = new System.Drawing.Size(22, 21);
            this.lblMeasureA.TabIndex = 76;
            this.lblMeasureA.Text = "A";
            // 
            // edtMeasureA
            // 
            this.edtMeasureA.Enabled = true;
            this.edtMeasureA.Location = new System.Drawing.Point(96, 4);
            this.edtMeasureA.Name = "edtMeasureA";
            this.edtMeasureA.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureA.OcxState")));
            this.edtMeasureA.Size = new System.Drawing.Size(156, 34);
            this.edtMeasureA.TabIndex = 75;
            // 
            // panKnokSetVValue
            // 
            this.panKnokSetVValue.Controls.Add(this.panel7);
            this.panKnokSetVValue.Controls.Add(this.panel5);
            this.panKnokSetVValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.panKnokSetVValue.Location = new System.Drawing.Point(0, 0);
            this.panKnokSetVValue.Name = "panKnokSetVValue";
            this.panKnokSetVValue.Size = new System.Drawing.Size(311, 212);
            this.panKnokSetVValue.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.knobSetVValue);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 43);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(311, 169);
            this.panel7.TabIndex = 1;
            // 
            // knobSetVValue
            // 
            this.knobSetVValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knobSetVValue.Location = new System.Drawing.Point(0, 0);
            this.knobSetVValue.Name = "knobSetVValue";
            this.knobSetVValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("knobSetVValue.OcxState")));
            this.knobSetVValue.Size = new System.Drawing.Size(311, 169);
            this.knobSetVValue.TabIndex = 12;
            this.knobSetVValue.OnPositionChange += new System.EventHandler(this.knobSetVValue_OnPositionChange);
            this.knobSetVValue.OnPositionChangeFinished += new System.EventHandler(this.knobSetVValue_OnPositionChangeFinished);
            this.knobSetVValue.OnKeyDown += new AxisAnalogLibrary.IiKnobXEvents_OnKeyDownEventHandler(this.knobSetVValue_OnKeyDown);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblVoltage);
            this.panel5.Controls.Add(this.lblMeasureV);
            this.panel5.Controls.Add(this.edtMeasureV);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(311, 43);
            this.panel5.TabIndex = 0;
            // 
            // lblVoltage
            // 
            this.lblVoltage.AutoSize = true;
            this.lblVoltage.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVoltage.Location = new System.Drawing.Point(2, 11);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new System.Drawing.Size(94, 21);
            this.lblVoltage.TabIndex = 77;
            this.lblVoltage.Text = "Voltage";
            // 
            // lblMeasureV
            // 
            this.lblMeasureV.AutoSize = true;
            this.lblMeasureV.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMeasureV.Location = new System.Drawing.Point(254, 11);
            this.lblMeasureV.Name = "lblMeasureV";
            this.lblMeasureV.Size = new System.Drawing.Size(22, 21);
            this.lblMeasureV.TabIndex = 76;
            this.lblMeasureV.Text = "V";
            // 
            // edtMeasureV
            // 
            this.edtMeasureV.Enabled = true;
            this.edtMeasureV.Location = new System.Drawing.Point(98, 4);
            this.edtMeasureV.Name = "edtMeasureV";
            this.edtMeasureV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureV.OcxState")));
            this.edtMeasureV.Size = new System.Drawing.Size(156, 34);
            this.edtMeasureV.TabIndex = 75;
            // 
            // panSetStatues
            // 
            this.panSetStatues.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panSetStatues.Controls.Add(this.ledOT);
            this.panSetStatues.Controls.Add(this.lblOT);
            this.panSetStatues.Controls.Add(this.ledCC);
            this.panSetStatues.Controls.Add(this.lblCC);
            this.panSetStatues.Controls.Add(this.ledCV);
            this.panSetStatues.Controls.Add(this.lblCV);
            this.panSetStatues.Controls.Add(this.ledOV);
            this.panSetStatues.Controls.Add(this.lblOV);
            this.panSetStatues.Controls.Add(this.lblOutputOff);
            this.panSetStatues.Controls.Add(this.lblOutputOn);
            this.panSetStatues.Controls.Add(this.switchOutputOnOff);
            this.panSetStatues.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panSetStatues.Enabled = false;
            this.panSetStatues.Location = new System.Drawing.Point(0, 399);
            this.panSetStatues.Name = "panSetStatues";
            this.panSetStatues.Size = new System.Drawing.Size(616, 66);
            this.panSetStatues.TabIndex = 0;
            // 
            // ledOT
            // 
            this.ledOT.Location = new System.Drawing.Point(475, 26);
            this.ledOT.Name = "ledOT";
            this.ledOT.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledOT.OcxState")));
            this.ledOT.Size = new System.Drawing.Size(30, 26);
            this.ledOT.TabIndex = 101;
            // 
            // lblOT
            // 
            this.lblOT.AutoSize = true;
            this.lblOT.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOT.Location = new System.Drawing.Point(504, 29);
            this.lblOT.Name = "lblOT";
            this.lblOT.Size = new System.Drawing.Size(29, 19);
            this.lblOT.TabIndex = 100;
            this.lblOT.Text = "OT";
            // 
            // ledCC
            // 
            this.ledCC.Location = new System.Drawing.Point(305, 26);
            this.ledCC.Name = "ledCC";
            this.ledCC.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledCC.OcxState")));
            this.ledCC.Size = new System.Drawing.Size(30, 26);
            this.ledCC.TabIndex = 99;
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCC.Location = new System.Drawing.Point(336, 29);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(29, 19);
            this.lblCC.TabIndex = 98;
            this.lblCC.Text = "CC";
            // 
            // ledCV
            // 
            this.ledCV.Location = new System.Drawing.Point(220, 26);
            this.ledCV.Name = "ledCV";
            this.ledCV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledCV.OcxState")));
            this.ledCV.Size = new System.Drawing.Size(30, 26);
            this.ledCV.TabIndex = 97;
            // 
            // lblCV
            // 
            this.lblCV.AutoSize = true;
            this.lblCV.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCV.Location = new System.Drawing.Point(252, 29);
            this.lblCV.Name = "lblCV";
            this.lblCV.Size = new System.Drawing.Size(29, 19);
            this.lblCV.TabIndex = 96;
            this.lblCV.Text = "CV";
            // 
            // ledOV
            // 
            this.ledOV.Location = new System.Drawing.Point(390, 26);
            this.ledOV.Name = "ledOV";
            this.ledOV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledOV.OcxState")));
            this.ledOV.Size = new System.Drawing.Size(30, 26);
            this.ledOV.TabIndex = 93;
            // 
            // lblOV
            // 
            this.lblOV.AutoSize = true;
            this.lblOV.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOV.Location = new System.Drawing.Point(420, 29);
            this.lblOV.Name = "lblOV";
            this.lblOV.Size = new System.Drawing.Size(29, 19);
            this.lblOV.TabIndex = 92;
            this.lblOV.Text = "OV";
            // 
            // lblOutputOff
            // 
            this.lblOutputOff.AutoSize = true;
            this.lblOutputOff.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutputOff.Location = new System.Drawing.Point(41, 46);
            this.lblOutputOff.Name = "lblOutputOff";
            this.lblOutputOff.Size = new System.Drawing.Size(77, 14);
            this.lblOutputOff.TabIndex = 56;
            this.lblOutputOff.Text = "Output Off";
            // 
            // lblOutputOn
            // 
            this.lblOutputOn.AutoSize = true;
            this.lblOutputOn.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutputOn.Location = new System.Drawing.Point(41, 6);
            this.lblOutputOn.Name = "lblOutputOn";
            this.lblOutputOn.Size = new System.Drawing.Size(70, 14);
            this.lblOutputOn.TabIndex = 55;
            this.lblOutputOn.Text = "Output On";
            // 
            // switchOutputOnOff
            // 
            this.switchOutputOnOff.Location = new System.Drawing.Point(3, 3);
            this.switchOutputOnOff.Name = "switchOutputOnOff";
            this.switchOutputOnOff.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchOutputOnOff.OcxState")));
            this.switchOutputOnOff.Size = new System.Drawing.Size(38, 61);
            this.switchOutputOnOff.TabIndex = 54;
            this.switchOutputOnOff.OnChange += new System.EventHandler(this.switchOutputOnOff_OnChange);
            // 
            // popVoltageMenu
            // 
            this.popVoltageMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popResume,
            this.popZoomOut,
            this.popZoomIn,
            this.popPartialZoom});
            this.popVoltageMenu.Name = "contextMenuStrip1";
            this.popVoltageMenu.Size = new System.Drawing.Size(147, 92);
            // 
            // popResume
            // 
            this.popResume.Name = "popResume";
            this.popResume.Size = new System.Drawing.Size(146, 22);
            this.popResume.Text = "Resume";
            this.popResume.Click += new System.EventHandler(this.popResume_Click);
            // 
            // popZoomOut
            // 
            this.popZoomOut.Name = "popZoomOut";
            this.popZoomOut.Size = new System.Drawing.Size(146, 22);
            this.popZoomOut.Text = "Zoom Out";
            this.popZoomOut.Click += new System.EventHandler(this.popZoomOut_Click);
            // 
            // popZoomIn
            // 
            this.popZoomIn.Name = "popZoomIn";
            this.popZoomIn.Size = new System.Drawing.Size(146, 22);
            this.popZoomIn.Text = "Zoom In";
            this.popZoomIn.Click += new System.EventHandler(this.popZoomIn_Click);
            // 
            // popPartialZoom
            // 
            this.popPartialZoom.Name = "popPartialZoom";
            this.popPartialZoom.Size = new System.Drawing.Size(146, 22);
            this.popPartialZoom.Text = "PartialZoom";
            this.popPartialZoom.Click += new System.EventHandler(this.popPartialZoom_Click);
            // 
            // popCurrentMenu
            // 
            this.popCurrentMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popCurrentMenuResume,
            this.popCurrentMenuZoomOut,
            this.popCurrentMenuZoomIn,
            this.popCurrentMenuZoomBox});
            this.popCurrentMenu.Name = "contextMenuStrip1";
            this.popCurrentMenu.Size = new System.Drawing.Size(147, 92);
            // 
            // popCurrentMenuResume
            // 
            this.popCurrentMenuResume.Name = "popCurrentMenuResume";
            this.popCurrentMenuResume.Size = new System.Drawing.Size(146, 22);
            this.popCurrentMenuResume.Text = "Resume";
            this.popCurrentMenuResume.Click += new System.EventHandler(this.popCurrentMenuResume_Click);
            // 
            // popCurrentMenuZoomOut
            // 
            this.popCurrentMenuZoomOut.Name = "popCurrentMenuZoomOut";
            this.popCurrentMenuZoomOut.Size = new System.Drawing.Size(146, 22);
            this.popCurrentMenuZoomOut.Text = "Zoom Out";
            this.popCurrentMenuZoomOut.Click += new System.EventHandler(this.popCurrentMenuZoomOut_Click);
            // 
            // popCurrentMenuZoomIn
            // 
            this.popCurrentMenuZoomIn.Name = "popCurrentMenuZoomIn";
            this.popCurrentMenuZoomIn.Size = new System.Drawing.Size(146, 22);
            this.popCurrentMenuZoomIn.Text = "Zoom In";
            this.popCurrentMenuZoomIn.Click += new System.EventHandler(this.popCurrentMenuZoomIn_Click);
            // 
            // popCurrentMenuZoomBox
            // 
            this.popCurrentMenuZoomBox.Name = "popCurrentMenuZoomBox";
            this.popCurrentMenuZoomBox.Size = new System.Drawing.Size(146, 22);
            this.popCurrentMenuZoomBox.Text = "PartialZoom";
            this.popCurrentMenuZoomBox.Click += new System.EventHandler(this.popCurrentMenuZoomBox_Click);
            // 
            // colStep
            // 
            this.colStep.HeaderText = "Step";
            this.colStep.Name = "colStep";
            this.colStep.ReadOnly = true;
            this.colStep.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStep.Width = 60;
            // 
            // colSetVValue
            // 
            this.colSetVValue.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colSetVValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle11.Format = "N3";
            dataGridViewCellStyle11.NullValue = null;
            this.colSetVValue.DefaultCellStyle = dataGridViewCellStyle11;
            this.colSetVValue.DisplayFormat = "N3";
            this.colSetVValue.HeaderText = "Voltage(V)";
            this.colSetVValue.Increment = 1;
            this.colSetVValue.MaxValue = 65535;
            this.colSetVValue.MinValue = 0;
            this.colSetVValue.Name = "colSetVValue";
            this.colSetVValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSetVValue.Width = 90;
            // 
            // colSetAValue
            // 
            this.colSetAValue.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colSetAValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle12.Format = "N3";
            dataGridViewCellStyle12.NullValue = null;
            this.colSetAValue.DefaultCellStyle = dataGridViewCellStyle12;
            this.colSetAValue.DisplayFormat = "N3";
            this.colSetAValue.HeaderText = "Current(A)";
            this.colSetAValue.Increment = 1;
            this.colSetAValue.MaxValue = 5;
            this.colSetAValue.MinValue = 0.001;
            this.colSetAValue.Name = "colSetAValue";
            this.colSetAValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSetAValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSetAValue.Width = 90;
            // 
            // colDelayValue
            // 
            this.colDelayValue.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colDelayValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle13.Format = "N5";
            dataGridViewCellStyle13.NullValue = null;
            this.colDelayValue.DefaultCellStyle = dataGridViewCellStyle13;
            this.colDelayValue.DisplayFormat = "N1";
            this.colDelayValue.HeaderText = "Delay";
            this.colDelayValue.Increment = 1;
            this.colDelayValue.MaxValue = 65535;
            this.colDelayValue.MinValue = 0.1;
            this.colDelayValue.Name = "colDelayValue";
            this.colDelayValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDelayValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDelayValue.Width = 70;
            // 
            // colDelayUnit
            // 
            this.colDelayUnit.HeaderText = "Unit";
            this.colDelayUnit.Items.AddRange(new object[] {
            "H",
            "M",
            "S"});
            this.colDelayUnit.Name = "colDelayUnit";
            this.colDelayUnit.Width = 60;
            // 
            // IT6302Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1007, 506);
            this.Controls.Add(this.panelGeneralSet);
            this.Controls.Add(this.panelFastSet);
            this.Controls.Add(this.barToolBar);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "IT6302Form";
            this.Text = "IT6302Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IT6302Form_FormClosing);
            this.Shown += new System.EventHandler(this.IT6302Form_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolBar)).EndInit();
            this.barToolBar.ResumeLayout(false);
            this.barToolBar.PerformLayout();
            this.panelFastSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SuperTabControl)).EndInit();
            this.SuperTabControl.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.grpScan.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdScan)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.grpHotKey.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProgram)).EndInit();
            this.panel14.ResumeLayout(false);
            this.grpRunTimes.ResumeLayout(false);
            this.grpRunTimes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtRunTimes)).EndInit();
            this.superTabControlPanel4.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGONG)).EndInit();
            this.panel16.ResumeLayout(false);
            this.panelGeneralSet.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panPlotA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pltCurrent)).EndInit();
            this.panPlotV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pltVoltage)).EndInit();
            this.panKnokSetValue.ResumeLayout(false);
            this.panKnokSetAValue.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.knobSetAValue)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureA)).EndInit();
            this.panKnokSetVValue.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.knobSetVValue)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureV)).EndInit();
            this.panSetStatues.ResumeLayout(false);
            this.panSetStatues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledOT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchOutputOnOff)).EndInit();
            this.popVoltageMenu.ResumeLayout(false);
            this.popCurrentMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.Bar barToolBar;
        private System.Windows.Forms.Label label22;
        private DevComponents.DotNetBar.ButtonItem btnOnLine;
        private DevComponents.DotNetBar.ButtonItem btnOffLine;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ButtonItem btnClearProtect;
        private DevComponents.DotNetBar.ButtonItem btnLoadParamter;
        private DevComponents.DotNetBar.ButtonItem btnSaveParamter;
        private System.Windows.Forms.Panel panelFastSet;
        private DevComponents.DotNetBar.SuperTabControl SuperTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox grpScan;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.DataGridView grdScan;
        private System.Windows.Forms.DataGridViewComboBoxColumn colScanType;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewDoubleInputColumn7;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewDoubleInputColumn8;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewDoubleInputColumn9;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewDoubleInputColumn10;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn colLoop;
        private System.Windows.Forms.Panel panel11;
        private DevComponents.DotNetBar.ButtonX btnScanRun;
        private System.Windows.Forms.Button btnScanDelete;
        private System.Windows.Forms.Button btnScanAdd;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.GroupBox grpHotKey;
        private DevComponents.DotNetBar.ButtonX btnHotKey4;
        private DevComponents.DotNetBar.ButtonX btnHotKey3;
        private DevComponents.DotNetBar.ButtonX btnHotKey2;
        private DevComponents.DotNetBar.ButtonX btnHotKey1;
        private DevComponents.DotNetBar.SuperTabItem tabFastSet;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.DataGridView grdProgram;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button btnProgramExport;
        private System.Windows.Forms.Button btnProgramImport;
        private DevComponents.DotNetBar.ButtonX btnProgramRun;
        private System.Windows.Forms.Button btnProgramInsert;
        private System.Windows.Forms.Button btnProgramDelete;
        private System.Windows.Forms.Button btnProgramAdd;
        private System.Windows.Forms.GroupBox grpRunTimes;
        private System.Windows.Forms.Label lblProgramRunCount;
        private AxisDigitalLibrary.AxiIntegerOutputX edtRunTimes;
        private System.Windows.Forms.RadioButton rdbRunTimesCustom;
        private System.Windows.Forms.RadioButton rdbRunTimesRepeat;
        private System.Windows.Forms.RadioButton rdbRunTimesOnce;
        private DevComponents.DotNetBar.SuperTabItem tabProgram;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.DataGridView grdGONG;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGoNGMode;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewDoubleInputColumn15;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewDoubleInputColumn16;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGoNGType;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colMax;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colMin;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colDelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPass;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button btnGoNGExport;
        private System.Windows.Forms.Button btnGoNGImport;
        private System.Windows.Forms.Button btnGONGInsert;
        private System.Windows.Forms.Button btnGONGDelete;
        private System.Windows.Forms.Button btnGONGAdd;
        private DevComponents.DotNetBar.ButtonX btnGONGRun;
        private DevComponents.DotNetBar.SuperTabItem tabGONG;
        private System.Windows.Forms.Panel panelGeneralSet;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panPlotA;
        private AxiPlotLibrary.AxiPlotX pltCurrent;
        private System.Windows.Forms.Panel panPlotV;
        private AxiPlotLibrary.AxiPlotX pltVoltage;
        private System.Windows.Forms.Panel panKnokSetValue;
        private System.Windows.Forms.Panel panKnokSetAValue;
        private System.Windows.Forms.Panel panel12;
        private AxisAnalogLibrary.AxiKnobX knobSetAValue;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblMeasureA;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureA;
        private System.Windows.Forms.Panel panKnokSetVValue;
        private System.Windows.Forms.Panel panel7;
        private AxisAnalogLibrary.AxiKnobX knobSetVValue;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblVoltage;
        private System.Windows.Forms.Label lblMeasureV;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureV;
        private System.Windows.Forms.Panel panSetStatues;
        private AxisDigitalLibrary.AxiLedRectangleX ledOT;
        private System.Windows.Forms.Label lblOT;
        private AxisDigitalLibrary.AxiLedRectangleX ledCC;
        private System.Windows.Forms.Label lblCC;
        private AxisDigitalLibrary.AxiLedRectangleX ledCV;
        private System.Windows.Forms.Label lblCV;
        private AxisDigitalLibrary.AxiLedRectangleX ledOV;
        private System.Windows.Forms.Label lblOV;
        private System.Windows.Forms.Label lblOutputOff;
        private System.Windows.Forms.Label lblOutputOn;
        private AxisDigitalLibrary.AxiSwitchToggleX switchOutputOnOff;
        private System.Windows.Forms.ContextMenuStrip popVoltageMenu;
        private System.Windows.Forms.ToolStripMenuItem popResume;
        private System.Windows.Forms.ToolStripMenuItem popZoomOut;
        private System.Windows.Forms.ToolStripMenuItem popZoomIn;
        private System.Windows.Forms.ToolStripMenuItem popPartialZoom;
        private System.Windows.Forms.ContextMenuStrip popCurrentMenu;
        private System.Windows.Forms.ToolStripMenuItem popCurrentMenuResume;
        private System.Windows.Forms.ToolStripMenuItem popCurrentMenuZoomOut;
        private System.Windows.Forms.ToolStripMenuItem popCurrentMenuZoomIn;
        private System.Windows.Forms.ToolStripMenuItem popCurrentMenuZoomBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStep;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colSetVValue;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colSetAValue;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colDelayValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDelayUnit;
    }
}
