// Plain stand-in for the SunnyUI library, built on WinForms: a line chart drawn with GDI+.
// X values of time axes are days since 1970-01-01 (DateTimeInt64), for series, axes and scale lines alike.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIAxisType { Value, Time }

    public enum UILinePointSymbol { None }

    public class UIAxisLabel
    {
        public bool AutoFormat { get; set; } = true;
        public string DateTimeFormat { get; set; } = "yyyy-MM-dd HH:mm";
        public int DecimalCount { get; set; }
    }

    public class UIAxis
    {
        public UIAxis(UIAxisType axisType)
        {
            AxisType = axisType;
        }

        internal UIAxisType AxisType;
        public string Name { get; set; }
        public UIAxisLabel AxisLabel { get; } = new UIAxisLabel();
        public bool MinAuto { get; set; } = true;
        public bool MaxAuto { get; set; } = true;
        public double Min { get; set; }
        public double Max { get; set; }
        public bool Scale { get; set; }
        public Color Color { get; set; } = Color.Black;
    }

    public class UIChartGrid
    {
        public int Left { get; set; } = 60;
        public int Right { get; set; } = 60;
        public int Top { get; set; } = 40;
        public bool TopShow { get; set; }
    }

    public class UIScaleLine
    {
        public Color Color { get; set; } = Color.Red;
        public string Name { get; set; }
        public double Value { get; set; }
        public bool DashDot { get; set; }
    }

    public class UILineSelectPoint
    {
        public string Name;
        public int Index;
        public double X;
        public double Y;
    }

    public class UILineSeries
    {
        internal readonly Color Color;
        internal readonly bool IsY2;
        internal readonly List<double> XData = new List<double>();
        internal readonly List<double> YData = new List<double>();
        internal UILineChart Chart;

        public UILineSeries(string name, bool isY2 = false) : this(name, Color.FromArgb(80, 160, 255), false, isY2)
        {
        }

        // activity marks a pause or error segment; it is drawn like any other.
        public UILineSeries(string name, Color color, bool activity, bool isY2)
        {
            Name = name;
            Color = color;
            IsY2 = isY2;
        }

        public string Name { get; }
        public int DataCount => XData.Count;
        public UILinePointSymbol Symbol { get; set; }
        public int SymbolSize { get; set; } = 4;
        public int SymbolLineWidth { get; set; } = 1;
        public bool ShowLine { get; set; } = true;

        public void Add(DateTime x, double y)
        {
            XData.Add((double)new DateTimeInt64(x));
            YData.Add(y);
        }

        // The point nearest to p by X, if it lies within offset pixels of p on the chart.
        public bool GetNearestPointX(Point p, int offset, out double x, out double y, out int index)
        {
            x = y = 0;
            index = -1;
            if (Chart == null || XData.Count == 0) return false;
            var area = Chart.PlotArea();
            Chart.XRange(out double min, out double max);
            double xv = min + (p.X - area.Left) * (max - min) / area.Width;
            double best = double.MaxValue;
            for (int i = 0; i < XData.Count; i++)
            {
                double d = Math.Abs(XData[i] - xv);
                if (d < best) { best = d; index = i; }
            }
            if (best * area.Width / (max - min) > offset) { index = -1; return false; }
            x = XData[index];
            y = YData[index];
            return true;
        }
    }

    public class UILineOption
    {
        public string Title { get; set; }
        public UIAxisType XAxisType { get; set; }
        public UIAxis XAxis { get; set; } = new UIAxis(UIAxisType.Time);
        public UIAxis YAxis { get; } = new UIAxis(UIAxisType.Value);
        public UIAxis Y2Axis { get; } = new UIAxis(UIAxisType.Value);
        public List<UIScaleLine> XAxisScaleLines { get; } = new List<UIScaleLine>();
        public List<UIScaleLine> YAxisScaleLines { get; } = new List<UIScaleLine>();
        public List<UIScaleLine> Y2AxisScaleLines { get; } = new List<UIScaleLine>();
        public UIChartGrid Grid { get; } = new UIChartGrid();
        public bool ShowZeroLine { get; set; } = true;
        public bool ShowZeroValue { get; set; }
        public Dictionary<string, UILineSeries> Series { get; } = new Dictionary<string, UILineSeries>();

        public UILineSeries AddSeries(UILineSeries series)
        {
            Series[series.Name] = series;
            return series;
        }

        public void Clear()
        {
            Series.Clear();
        }
    }

    public class UILineChart : Control
    {
        private const int BottomMargin = 50;

        public UILineChart()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.White;
        }

        public UILineOption Option { get; private set; } = new UILineOption();

        public void SetOption(UILineOption option)
        {
            Option = option;
            foreach (var s in option.Series.Values) s.Chart = this;
            Invalidate();
        }

        /// <summary>
        /// This stub keeps no zoom state, so this only repaints, while SunnyUI's ZoomNormal
        /// restores the unzoomed axis ranges.
        /// </summary>
        public void ZoomNormal() => Invalidate();

        public delegate void OnPointValue(object sender, UILineSelectPoint[] points);

        // Raised on a click with the point of each series nearest to it.
        public event OnPointValue PointValue;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var points = Option.Series.Values.Select(s => s.GetNearestPointX(e.Location, 4, out double x, out double y, out int i)
                ? new UILineSelectPoint { Name = s.Name, Index = i, X = x, Y = y } : null).Where(p => p != null).ToArray();
            if (points.Length > 0) PointValue?.Invoke(this, points);
        }

        public void ClearBaseArea() => Invalidate();

        internal Rectangle PlotArea()
        {
            var g = Option.Grid;
            return new Rectangle(g.Left, g.Top, Math.Max(1, Width - g.Left - g.Right), Math.Max(1, Height - g.Top - BottomMargin));
        }

        internal void XRange(out double min, out double max) =>
            Range(Option.XAxis, Option.Series.Values.SelectMany(s => s.XData), Option.XAxisScaleLines, out min, out max);

        private static void Range(UIAxis axis, IEnumerable<double> data, List<UIScaleLine> lines, out double min, out double max)
        {
            var all = data.Concat(lines.Select(l => l.Value)).ToList();
            min = axis.MinAuto ? (all.Count > 0 ? all.Min() : 0) : axis.Min;
            max = axis.MaxAuto ? (all.Count > 0 ? all.Max() : 1) : axis.Max;
            if (max <= min) max = min + 1;
        }

        private string Label(UIAxis axis, double v, bool time)
        {
            if (time) return ((DateTime)new DateTimeInt64(v)).ToString(axis.AxisLabel.AutoFormat ? "MM-dd HH:mm" : axis.AxisLabel.DateTimeFormat);
            return axis.AxisLabel.AutoFormat ? v.ToString("0.##") : v.ToString("F" + axis.AxisLabel.DecimalCount);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var o = Option;
            var area = PlotArea();
            var series = o.Series.Values.ToList();
            foreach (var s in series) s.Chart = this;
            bool time = o.XAxisType == UIAxisType.Time || o.XAxis.AxisType == UIAxisType.Time;
            bool hasY2 = series.Any(s => s.IsY2) || o.Y2AxisScaleLines.Count > 0;
            XRange(out double x0, out double x1);
            Range(o.YAxis, series.Where(s => !s.IsY2).SelectMany(s => s.YData), o.YAxisScaleLines, out double y0, out double y1);
            Range(o.Y2Axis, series.Where(s => s.IsY2).SelectMany(s => s.YData), o.Y2AxisScaleLines, out double z0, out double z1);
            Func<double, float> px = v => (float)(area.Left + (v - x0) * area.Width / (x1 - x0));
            Func<double, float> py = v => (float)(area.Bottom - (v - y0) * area.Height / (y1 - y0));
            Func<double, float> pz = v => (float)(area.Bottom - (v - z0) * area.Height / (z1 - z0));

            using (var grid = new Pen(Color.Gainsboro) { DashStyle = DashStyle.Dash })
            using (var axisPen = new Pen(o.YAxis.Color))
            using (var xPen = new Pen(o.XAxis.Color))
            using (var zPen = new Pen(o.Y2Axis.Color))
            using (var text = new SolidBrush(ForeColor))
            using (var center = new StringFormat { Alignment = StringAlignment.Center })
            using (var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (var left = new StringFormat { LineAlignment = StringAlignment.Center })
            {
                if (!string.IsNullOrEmpty(o.Title)) g.DrawString(o.Title, Font, text, Width / 2f, 4, center);
                const int ticks = 5;
                for (int i = 0; i <= ticks; i++)
                {
                    float y = area.Bottom - i * area.Height / (float)ticks;
                    if (i > 0) g.DrawLine(grid, area.Left, y, area.Right, y);
                    g.DrawString(Label(o.YAxis, y0 + i * (y1 - y0) / ticks, false), Font, text, area.Left - 4, y, right);
                    if (hasY2) g.DrawString(Label(o.Y2Axis, z0 + i * (z1 - z0) / ticks, false), Font, text, area.Right + 4, y, left);
                    float x = area.Left + i * area.Width / (float)ticks;
                    if (i > 0) g.DrawLine(grid, x, area.Top, x, area.Bottom);
                    g.DrawString(Label(o.XAxis, x0 + i * (x1 - x0) / ticks, time), Font, text, x, area.Bottom + 4, center);
                }
                g.DrawLine(axisPen, area.Left, area.Top, area.Left, area.Bottom);
                g.DrawLine(xPen, area.Left, area.Bottom, area.Right, area.Bottom);
                if (o.Grid.TopShow) g.DrawLine(xPen, area.Left, area.Top, area.Right, area.Top);
                if (hasY2) g.DrawLine(zPen, area.Right, area.Top, area.Right, area.Bottom);
                g.DrawString(o.YAxis.Name ?? "", Font, text, area.Left, area.Top - 4 - Font.Height, center);
                if (hasY2) g.DrawString(o.Y2Axis.Name ?? "", Font, text, area.Right, area.Top - 4 - Font.Height, center);
                g.DrawString(o.XAxis.Name ?? "", Font, text, area.Right, area.Bottom + 8 + Font.Height, center);
                if (o.ShowZeroLine && y0 < 0 && y1 > 0) g.DrawLine(axisPen, area.Left, py(0), area.Right, py(0));

                g.SetClip(area);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (var s in series)
                {
                    if (!s.ShowLine || s.DataCount == 0) continue;
                    var map = s.IsY2 ? pz : py;
                    var pts = s.XData.Select((v, i) => new PointF(px(v), map(s.YData[i]))).ToArray();
                    using (var p = new Pen(s.Color, Math.Max(1, s.SymbolLineWidth)))
                    {
                        if (pts.Length == 1) g.DrawEllipse(p, pts[0].X - 1, pts[0].Y - 1, 2, 2);
                        else g.DrawLines(p, pts);
                    }
                }
                g.SmoothingMode = SmoothingMode.None;
                DrawScaleLines(g, o.YAxisScaleLines, l => { float y = py(l); return new[] { new PointF(area.Left, y), new PointF(area.Right, y) }; });
                DrawScaleLines(g, o.Y2AxisScaleLines, l => { float y = pz(l); return new[] { new PointF(area.Left, y), new PointF(area.Right, y) }; });
                DrawScaleLines(g, o.XAxisScaleLines, l => { float x = px(l); return new[] { new PointF(x, area.Top), new PointF(x, area.Bottom) }; });
                g.ResetClip();
            }
        }

        private void DrawScaleLines(Graphics g, List<UIScaleLine> lines, Func<double, PointF[]> ends)
        {
            foreach (var l in lines)
            {
                var pts = ends(l.Value);
                using (var p = new Pen(l.Color) { DashStyle = l.DashDot ? DashStyle.DashDot : DashStyle.Solid })
                using (var b = new SolidBrush(l.Color))
                {
                    g.DrawLine(p, pts[0], pts[1]);
                    bool vertical = pts[0].X == pts[1].X;
                    var size = g.MeasureString(l.Name ?? "", Font);
                    g.DrawString(l.Name ?? "", Font, b, vertical ? pts[0].X + 2 : pts[1].X - size.Width - 2, vertical ? pts[0].Y + 2 : pts[0].Y - size.Height);
                }
            }
        }
    }
}
