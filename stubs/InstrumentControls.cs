// Stand-ins for the instrument-panel ActiveX controls (knob, seven-segment display, LED, toggle
// switch, integer editor and strip-chart plot), which need COM and are not to be had here. They
// are plain Windows Forms controls with only the members that IT6302Form uses. OcxState is kept
// for the designer; the controls draw themselves.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace AxisAnalogLibrary
{
    public class IiKnobXEvents_OnKeyDownEvent
    {
        public short keyCode;

        public IiKnobXEvents_OnKeyDownEvent(short keyCode)
        {
            this.keyCode = keyCode;
        }
    }

    public delegate void IiKnobXEvents_OnKeyDownEventHandler(object sender, IiKnobXEvents_OnKeyDownEvent e);

    /// <summary>
    /// A knob over 270 degrees from PositionMin to PositionMax, turned by a mouse drag or the arrow
    /// keys (a hundredth of the range a press). OnPositionChange follows every change, also one
    /// made from code; OnPositionChangeFinished ends a drag or a key turn.
    /// </summary>
    public class AxiKnobX : Control, ISupportInitialize
    {
        private double FPosition;
        private double FPositionMin;
        private double FPositionMax = 100;
        private bool FDragging;

        public event EventHandler OnPositionChange;
        public event EventHandler OnPositionChangeFinished;
        public new event IiKnobXEvents_OnKeyDownEventHandler OnKeyDown;

        /// <summary>
        /// This property is stored here and never read, because these controls draw from their own
        /// fields. On a wrapper built on AxHost, OcxState carries the saved state that is applied
        /// to the ActiveX control; the other controls below follow the same rule.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public AxiKnobX()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TabStop = true;
            KeyDown += KnobKeyDown;
        }

        public double PositionMin
        {
            get { return FPositionMin; }
            set { FPositionMin = value; Position = FPosition; }
        }

        public double PositionMax
        {
            get { return FPositionMax; }
            set { FPositionMax = value; Position = FPosition; }
        }

        public double Position
        {
            get { return FPosition; }
            set
            {
                FPosition = Math.Max(FPositionMin, Math.Min(FPositionMax, value));
                Invalidate();
                if (OnPositionChange != null) OnPositionChange(this, EventArgs.Empty);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        private void KnobKeyDown(object sender, KeyEventArgs e)
        {
            double fStep = (FPositionMax - FPositionMin) / 100;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Left) fStep = -fStep;
            else if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Right) return;
            if (OnKeyDown != null) OnKeyDown(this, new IiKnobXEvents_OnKeyDownEvent((short)e.KeyCode));
            Position = FPosition + fStep;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (OnPositionChangeFinished != null) OnPositionChangeFinished(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            FDragging = e.Button == MouseButtons.Left;
            if (FDragging) TurnTo(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (FDragging) TurnTo(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!FDragging) return;
            FDragging = false;
            if (OnPositionChangeFinished != null) OnPositionChangeFinished(this, EventArgs.Empty);
        }

        // The minimum lies at 225 degrees (lower left), the maximum at -45 (lower right), clockwise.
        private void TurnTo(Point pt)
        {
            double fAngle = Math.Atan2(Height / 2.0 - pt.Y, pt.X - Width / 2.0) * 180 / Math.PI;
            if (fAngle < -90) fAngle += 360;
            double fPart = Math.Max(0, Math.Min(1, (225 - fAngle) / 270));
            Position = FPositionMin + fPart * (FPositionMax - FPositionMin);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int iSize = Math.Min(Width, Height) - 30;
            if (iSize < 10) return;
            Rectangle rc = new Rectangle((Width - iSize) / 2, (Height - iSize) / 2, iSize, iSize);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillEllipse(Brushes.Silver, rc);
            e.Graphics.DrawEllipse(Focused ? Pens.Blue : Pens.DimGray, rc);
            double fRange = FPositionMax - FPositionMin;
            double fAngle = (225 - 270 * (fRange > 0 ? (FPosition - FPositionMin) / fRange : 0)) * Math.PI / 180;
            PointF ptCenter = new PointF(rc.X + iSize / 2f, rc.Y + iSize / 2f);
            PointF ptEnd = new PointF(ptCenter.X + (float)Math.Cos(fAngle) * iSize * 0.4f, ptCenter.Y - (float)Math.Sin(fAngle) * iSize * 0.4f);
            using (Pen pen = new Pen(Color.Red, 3))
            {
                e.Graphics.DrawLine(pen, ptCenter, ptEnd);
            }
            TextRenderer.DrawText(e.Graphics, string.Format("{0:F3}", FPosition), Font, new Rectangle(0, Height - 16, Width, 16), ForeColor);
        }

        /// <summary>
        /// These methods are empty here, as in every control below. On AxHost, BeginInit and
        /// EndInit take part in creating the underlying ActiveX control.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A seven-segment style display of Value.</summary>
    public class AxiSevenSegmentAnalogX : Control, ISupportInitialize
    {
        private double FValue;

        public AxHost.State OcxState { get; set; }

        public AxiSevenSegmentAnalogX()
        {
            BackColor = Color.Black;
            ForeColor = Color.Lime;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public double Value
        {
            get { return FValue; }
            set { FValue = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font(FontFamily.GenericMonospace, Math.Max(6, Height * 0.55f), FontStyle.Bold, GraphicsUnit.Pixel))
            {
                TextRenderer.DrawText(e.Graphics, FValue.ToString("0.000"), font, ClientRectangle, ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace AxisDigitalLibrary
{
    /// <summary>A rectangular LED, lit while Active.</summary>
    public class AxiLedRectangleX : Control, ISupportInitialize
    {
        private bool FActive;

        public AxHost.State OcxState { get; set; }

        public bool Active
        {
            get { return FActive; }
            set { FActive = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rc = new Rectangle(2, 2, Width - 5, Height - 5);
            e.Graphics.FillRectangle(FActive ? Brushes.Lime : Brushes.DarkGreen, rc);
            e.Graphics.DrawRectangle(Pens.Black, rc);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A toggle switch; a click flips Active, and OnChange follows every change of Active.</summary>
    public class AxiSwitchToggleX : Control, ISupportInitialize
    {
        private bool FActive;

        public event EventHandler OnChange;

        public AxHost.State OcxState { get; set; }

        public bool Active
        {
            get { return FActive; }
            set
            {
                if (FActive == value) return;
                FActive = value;
                Invalidate();
                if (OnChange != null) OnChange(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Active = !Active;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rc = new Rectangle(Width / 4, 2, Width / 2, Height - 5);
            e.Graphics.FillRectangle(Brushes.Gray, rc);
            Rectangle rcLever = new Rectangle(rc.X, FActive ? rc.Y : rc.Y + rc.Height / 2, rc.Width, rc.Height / 2);
            e.Graphics.FillRectangle(FActive ? Brushes.Lime : Brushes.Silver, rcLever);
            e.Graphics.DrawRectangle(Pens.Black, rc);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An integer that the user can edit.</summary>
    public class AxiIntegerOutputX : NumericUpDown
    {
        public AxHost.State OcxState { get; set; }

        public AxiIntegerOutputX()
        {
            Minimum = 1;
            Maximum = int.MaxValue;
        }

        public new int Value
        {
            get { ValidateEditText(); return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}

namespace AxiPlotLibrary
{
    public class IiPlotXEvents_OnMouseDownEvent
    {
        public MouseButtons button;
        public int x;
        public int y;

        public IiPlotXEvents_OnMouseDownEvent(MouseButtons button, int x, int y)
        {
            this.button = button;
            this.x = x;
            this.y = y;
        }
    }

    public delegate void IiPlotXEvents_OnMouseDownEventHandler(object sender, IiPlotXEvents_OnMouseDownEvent e);

    /// <summary>A trace of points over the seconds elapsed since ResetElapsedStartTime.</summary>
    public class AxiPlotChannel
    {
        private readonly Stopwatch FWatch = Stopwatch.StartNew();
        internal readonly List<PointF> Points = new List<PointF>();
        internal Control Owner;

        public int RingBufferSize { get; set; }

        public void ResetElapsedStartTime()
        {
            FWatch.Restart();
        }

        public void AddXElapsedSeconds(double y)
        {
            Points.Add(new PointF((float)FWatch.Elapsed.TotalSeconds, (float)y));
            if (RingBufferSize > 0 && Points.Count > RingBufferSize) Points.RemoveAt(0);
            Owner.Invalidate();
        }
    }

    /// <summary>
    /// A strip chart of one channel drawn as a line. It follows the newest point over a span of
    /// seconds until ZoomIn, ZoomOut or ZoomBox fix a view; Resume returns to following.
    /// </summary>
    public class AxiPlotX : Control, ISupportInitialize
    {
        private const double DefaultSpan = 60;
        private readonly AxiPlotChannel FChannel = new AxiPlotChannel();
        // The view: seconds from XMin over XSpan, and values from YMin over YSpan; a null YSpan scales to the points.
        private double FXMin, FXSpan = DefaultSpan;
        private double FYMin;
        private double? FYSpan;
        private bool FTracking = true;
        private bool FZoomBox;
        private Point? FBoxStart;
        private Rectangle FBox;

        public new event IiPlotXEvents_OnMouseDownEventHandler OnMouseDown;

        public AxHost.State OcxState { get; set; }

        public AxiPlotX()
        {
            FChannel.Owner = this;
            BackColor = Color.Black;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            MouseDown += PlotMouseDown;
        }

        public AxiPlotChannel get_Channel(int index)
        {
            return FChannel;
        }

        public void Resume()
        {
            FTracking = true;
            FXSpan = DefaultSpan;
            FYSpan = null;
            Invalidate();
        }

        public void ZoomIn()
        {
            Zoom(0.5);
        }

        public void ZoomOut()
        {
            Zoom(2);
        }

        /// <summary>The next drag with the left button marks the box to show.</summary>
        public void ZoomBox()
        {
            FZoomBox = true;
            Cursor = Cursors.Cross;
        }

        private void Zoom(double fFactor)
        {
            RectangleF rc = View();
            FTracking = false;
            FXSpan = rc.Width * fFactor;
            FXMin = rc.X + (rc.Width - FXSpan) / 2;
            FYSpan = rc.Height * fFactor;
            FYMin = rc.Y + (rc.Height - FYSpan.Value) / 2;
            Invalidate();
        }

        private RectangleF View()
        {
            List<PointF> points = FChannel.Points;
            double fXMin = FTracking ? Math.Max(0, (points.Count > 0 ? points[points.Count - 1].X : 0) - FXSpan) : FXMin;
            double fYMin = FYMin, fYSpan = FYSpan ?? 0;
            if (FYSpan == null)
            {
                double fLow = double.MaxValue, fHigh = double.MinValue;
                foreach (PointF pt in points)
                {
                    if (pt.X < fXMin || pt.X > fXMin + FXSpan) continue;
                    fLow = Math.Min(fLow, pt.Y);
                    fHigh = Math.Max(fHigh, pt.Y);
                }
                if (fLow > fHigh) { fLow = 0; fHigh = 1; }
                fYSpan = Math.Max(fHigh - fLow, 1e-3) * 1.2;
                fYMin = (fLow + fHigh - fYSpan) / 2;
            }
            return new RectangleF((float)fXMin, (float)fYMin, (float)FXSpan, (float)fYSpan);
        }

        private PointF ToValue(Point pt, RectangleF rc)
        {
            return new PointF(rc.X + rc.Width * pt.X / Math.Max(1, Width), rc.Y + rc.Height * (Height - pt.Y) / Math.Max(1, Height));
        }

        private void PlotMouseDown(object sender, MouseEventArgs e)
        {
            if (FZoomBox && e.Button == MouseButtons.Left) FBoxStart = e.Location;
            if (OnMouseDown != null) OnMouseDown(this, new IiPlotXEvents_OnMouseDownEvent(e.Button, e.X, e.Y));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (FBoxStart == null) return;
            Point pt = FBoxStart.Value;
            FBox = Rectangle.FromLTRB(Math.Min(pt.X, e.X), Math.Min(pt.Y, e.Y), Math.Max(pt.X, e.X), Math.Max(pt.Y, e.Y));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (FBoxStart == null) return;
            RectangleF rc = View();
            if (FBox.Width > 2 && FBox.Height > 2)
            {
                PointF ptLow = ToValue(new Point(FBox.Left, FBox.Bottom), rc);
                PointF ptHigh = ToValue(new Point(FBox.Right, FBox.Top), rc);
                FTracking = false;
                FXMin = ptLow.X;
                FXSpan = ptHigh.X - ptLow.X;
                FYMin = ptLow.Y;
                FYSpan = ptHigh.Y - ptLow.Y;
            }
            FBoxStart = null;
            FBox = Rectangle.Empty;
            FZoomBox = false;
            Cursor = Cursors.Default;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RectangleF rc = View();
            List<PointF> line = new List<PointF>();
            foreach (PointF pt in FChannel.Points)
            {
                if (pt.X < rc.X || pt.X > rc.Right) continue;
                line.Add(new PointF((pt.X - rc.X) / rc.Width * Width, Height - (pt.Y - rc.Y) / rc.Height * Height));
            }
            if (line.Count > 1)
            {
                e.Graphics.DrawLines(Pens.Yellow, line.ToArray());
            }
            string sScale = string.Format("{0:F1} .. {1:F1} s   {2:F3} .. {3:F3}", rc.X, rc.Right, rc.Y, rc.Bottom);
            TextRenderer.DrawText(e.Graphics, sScale, Font, new Point(2, 2), Color.White);
            if (!FBox.IsEmpty)
            {
                e.Graphics.DrawRectangle(Pens.White, FBox);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
