// Stand-in for the chart library's WinForms chart: keeps axes and series and paints each visible series as a plain line.
// Like the real chart, it redraws by itself when its series or axes change: a short timer repaints it while it is shown.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LiveCharts.Wpf;
using Media = System.Windows.Media;

namespace LiveCharts.WinForms
{
    public class CartesianChart : UserControl
    {
        public List<Axis> AxisX { get; } = new List<Axis>();
        public List<Axis> AxisY { get; } = new List<Axis>();
        public List<LineSeries> Series { get; } = new List<LineSeries>();
        /// <summary>
        /// The stub ignores DefaultLegend, LegendLocation, Hoverable, DataTooltip,
        /// DisableAnimations and AnimationsSpeed. It draws no legend, tooltip or animation, unlike
        /// the library's chart.
        /// </summary>
        public DefaultLegend DefaultLegend { get; } = new DefaultLegend();
        public LegendLocation LegendLocation { get; set; }
        public bool Hoverable { get; set; }
        public object DataTooltip { get; set; }
        public bool DisableAnimations { get; set; }
        public TimeSpan AnimationsSpeed { get; set; }

        readonly Timer redraw = new Timer { Interval = 200 };

        public CartesianChart()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
            redraw.Tick += (s, e) =>
            {
                if (Visible)
                {
                    Invalidate();
                }
            };
            redraw.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                redraw.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Every series is drawn as straight segments between its points.
            // LineSeries.LineSmoothness and the area Fill under the line, which the library draws,
            // have no effect here.
            var lines = Series.Where(s => s.Visibility == System.Windows.Visibility.Visible && s.Values != null)
                .Select(s => (s, s.Values.Cast<object>().Select(Charting.Map).ToList())).ToList();
            var known = lines.SelectMany(l => l.Item2).Where(p => !double.IsNaN(p.X) && !double.IsNaN(p.Y)).ToList();
            Axis ax = AxisX.FirstOrDefault(), ay = AxisY.FirstOrDefault();
            (double x0, double x1) = Limits(ax, known.Select(p => p.X));
            (double y0, double y1) = Limits(ay, known.Select(p => p.Y));
            var r = new Rectangle(80, 10, Width - 100, Height - 60);
            if (r.Width < 10 || r.Height < 10)
            {
                return;
            }
            g.DrawRectangle(Pens.Gray, r);
            DrawAxisText(g, ax, x0, x1, r, false);
            DrawAxisText(g, ay, y0, y1, r, true);
            g.SetClip(r);
            Func<double, double, PointF> at = (x, y) => new PointF(
                (float)(r.Left + (x - x0) / (x1 - x0) * r.Width), (float)(r.Bottom - (y - y0) / (y1 - y0) * r.Height));
            foreach (var (s, pts) in lines)
            {
                using (var pen = new Pen(ToColor(s.Stroke, Color.Black), 2))
                {
                    var run = new List<PointF>();
                    foreach (var p in pts.Append((double.NaN, double.NaN, null, null)))
                    {
                        if (!double.IsNaN(p.X) && !double.IsNaN(p.Y))
                        {
                            run.Add(at(p.X, p.Y));
                            continue;
                        }
                        if (run.Count > 1)
                        {
                            g.DrawLines(pen, run.ToArray());
                        }
                        run.Clear();
                    }
                }
                foreach (var p in pts.Where(p => p.Fill != null && !double.IsNaN(p.X) && !double.IsNaN(p.Y)))
                {
                    PointF c = at(p.X, p.Y);
                    using (var b = new SolidBrush(ToColor(p.Fill, Color.Black)))
                    {
                        g.FillEllipse(b, c.X - 3, c.Y - 3, 6, 6);
                    }
                    using (var pen = new Pen(ToColor(p.Stroke, Color.Black)))
                    {
                        g.DrawEllipse(pen, c.X - 3, c.Y - 3, 6, 6);
                    }
                }
            }
            g.ResetClip();
        }

        static (double, double) Limits(Axis a, IEnumerable<double> data)
        {
            double lo = a?.MinValue ?? double.NaN, hi = a?.MaxValue ?? double.NaN;
            if (double.IsNaN(lo))
            {
                lo = data.DefaultIfEmpty(0).Min();
            }
            if (double.IsNaN(hi))
            {
                hi = data.DefaultIfEmpty(1).Max();
            }
            return hi > lo ? (lo, hi) : (lo - 1, lo + 1);
        }

        void DrawAxisText(Graphics g, Axis a, double lo, double hi, Rectangle r, bool vertical)
        {
            if (a == null)
            {
                return;
            }
            using (var font = new Font(a.FontFamily?.Source ?? Font.FontFamily.Name, (float)a.FontSize, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(ToColor(a.Foreground, ForeColor)))
            {
                Func<double, string> label = a.LabelFormatter ?? (v => v.ToString());
                string title = (a.Title ?? "").Trim();
                if (vertical)
                {
                    g.DrawString(label(hi), font, brush, r.Left - 2, r.Top, new StringFormat { Alignment = StringAlignment.Far });
                    g.DrawString(label(lo), font, brush, r.Left - 2, r.Bottom - font.Height, new StringFormat { Alignment = StringAlignment.Far });
                    var state = g.Save();
                    g.TranslateTransform(0, r.Top + r.Height / 2f);
                    g.RotateTransform(-90);
                    g.DrawString(title, font, brush, 0, 0, new StringFormat { Alignment = StringAlignment.Center });
                    g.Restore(state);
                }
                else
                {
                    g.DrawString(label(lo), font, brush, r.Left, r.Bottom + 2);
                    g.DrawString(label(hi), font, brush, r.Right, r.Bottom + 2, new StringFormat { Alignment = StringAlignment.Far });
                    g.DrawString(title, font, brush, new RectangleF(r.Left, r.Bottom + 4 + font.Height, r.Width, font.Height * 1.5f),
                        new StringFormat { Alignment = StringAlignment.Center });
                }
            }
        }

        static Color ToColor(Media.Brush b, Color fallback)
        {
            return b is Media.SolidColorBrush s ? Color.FromArgb(s.Color.A, s.Color.R, s.Color.G, s.Color.B) : fallback;
        }
    }
}
