// Stand-in for the DevComponents DotNetBar control library, which no package registry serves.
// It holds only the members that IT6302Form and frmSetHotKey use, built on plain Windows Forms
// controls: a tool bar, tabs, colour-table buttons, number columns and a number editor.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { Office2007WithBackground, OrangeWithBackground, BlueWithBackground, MagentaWithBackground, Magenta }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eCornerType { Square, Rounded }

    public class RoundRectangleShapeDescriptor
    {
        public int CornerSize;

        public RoundRectangleShapeDescriptor(int cornerSize)
        {
            CornerSize = cornerSize;
        }
    }

    /// <summary>An item of a bar or a tab strip: a tool strip button with sub items.</summary>
    public class BaseItem : ToolStripButton
    {
        public List<BaseItem> SubItems { get; } = new List<BaseItem>();
    }

    public class ButtonItem : BaseItem
    {
        private eButtonStyle FButtonStyle;

        public eButtonStyle ButtonStyle
        {
            get { return FButtonStyle; }
            set
            {
                FButtonStyle = value;
                DisplayStyle = value == eButtonStyle.ImageAndText ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
                TextImageRelation = TextImageRelation.ImageAboveText;
            }
        }
    }

    public class LabelItem : BaseItem
    {
    }

    public class ColorScheme
    {
        public Color ItemSeparator;
    }

    /// <summary>A tool bar: its Items are shown as tool strip buttons.</summary>
    public class Bar : ToolStrip, ISupportInitialize
    {
        public bool AntiAlias { get; set; }
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public Color SingleLineColor { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public Bar()
        {
            GripStyle = ToolStripGripStyle.Hidden;
        }

        // A bar also holds plain controls, such as the version label.
        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new Control.ControlCollection(this);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A button whose colour table is kept and shown as its back colour.</summary>
    public class ButtonX : Button
    {
        private eButtonColor FColorTable;

        public eButtonColor ColorTable
        {
            get { return FColorTable; }
            set
            {
                FColorTable = value;
                switch (value)
                {
                    case eButtonColor.OrangeWithBackground: BackColor = Color.Orange; break;
                    case eButtonColor.BlueWithBackground: BackColor = Color.LightSkyBlue; break;
                    case eButtonColor.Magenta:
                    case eButtonColor.MagentaWithBackground: BackColor = Color.Magenta; break;
                    default: BackColor = SystemColors.Control; break;
                }
            }
        }

        public RoundRectangleShapeDescriptor Shape { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
    }

    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }
        public bool GlobalItem { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            SuperTabControl tabControl = Owner == null ? null : Owner.Parent as SuperTabControl;
            if (tabControl != null)
            {
                tabControl.SelectedTabIndex = tabControl.Tabs.IndexOf(this);
            }
        }
    }

    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    /// <summary>A tab control: a strip of tabs on top; a tab click shows its attached panel.</summary>
    public class SuperTabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip FTabStrip = new ToolStrip();
        private int FSelectedTabIndex = -1;

        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }

        public ToolStripItemCollection Tabs
        {
            get { return FTabStrip.Items; }
        }

        public SuperTabControl()
        {
            FTabStrip.GripStyle = ToolStripGripStyle.Hidden;
            FTabStrip.Dock = DockStyle.Top;
            Controls.Add(FTabStrip);
        }

        public int SelectedTabIndex
        {
            get { return FSelectedTabIndex; }
            set
            {
                FSelectedTabIndex = value;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    SuperTabItem tab = (SuperTabItem)Tabs[i];
                    tab.Checked = i == value;
                    tab.Font = (i == value && SelectedTabFont != null) ? SelectedTabFont : (TabFont ?? Font);
                    if (tab.AttachedControl != null)
                    {
                        tab.AttachedControl.Visible = i == value;
                    }
                }
            }
        }

        // The tab strip docks first, so the panels fill the room below it.
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            FTabStrip.SendToBack();
        }

        public void BeginInit() { }

        public void EndInit()
        {
            SelectedTabIndex = FSelectedTabIndex;
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
    }

    /// <summary>A grid column of numbers: typing takes digits only and a value is kept within its range.</summary>
    public class DataGridViewDoubleInputColumn : DataGridViewTextBoxColumn
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public double Increment { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }

        public string DisplayFormat
        {
            get { return DefaultCellStyle.Format; }
            set { DefaultCellStyle.Format = value; }
        }

        public DataGridViewDoubleInputColumn()
        {
            CellTemplate = new NumberInputCell();
            ValueType = typeof(double);
        }

        internal bool Integer { get { return ValueType == typeof(int); } }
    }

    public class DataGridViewIntegerInputColumn : DataGridViewDoubleInputColumn
    {
        public DataGridViewIntegerInputColumn()
        {
            ValueType = typeof(int);
        }
    }

    internal class NumberInputCell : DataGridViewTextBoxCell
    {
        // Typing takes digits, the sign and, but for integers, the decimal mark.
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridView.EditingControl.KeyPress -= FilterKey;
            DataGridView.EditingControl.KeyPress += FilterKey;
        }

        private static void FilterKey(object sender, KeyPressEventArgs e)
        {
            DataGridView grd = ((IDataGridViewEditingControl)sender).EditingControlDataGridView;
            DataGridViewDoubleInputColumn column = grd.CurrentCell.OwningColumn as DataGridViewDoubleInputColumn;
            NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
            string sKey = e.KeyChar.ToString();
            e.Handled = column != null && !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || sKey == format.NegativeSign
                || (!column.Integer && sKey == format.NumberDecimalSeparator));
        }

        public override object Clone()
        {
            return new NumberInputCell();
        }

        // A number is kept within the column's range; text that is no number, such as an empty
        // cell, is kept as it is for the grid's own checks.
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            DataGridViewDoubleInputColumn column = (DataGridViewDoubleInputColumn)OwningColumn;
            double number;
            if (!double.TryParse(Convert.ToString(formattedValue), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number))
            {
                return formattedValue;
            }
            number = Math.Max(column.MinValue, Math.Min(column.MaxValue, number));
            return column.Integer ? (object)(int)Math.Round(number) : number;
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>A number editor whose double Value stays within MinValue and MaxValue.</summary>
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput()
        {
            DecimalPlaces = 3;
            Increment = 0.001M;
        }

        public double MinValue
        {
            get { return (double)Minimum; }
            set { Minimum = (decimal)value; }
        }

        public double MaxValue
        {
            get { return (double)Maximum; }
            set { Maximum = (decimal)value; }
        }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        }
    }
}
