// Stand-in for the chart library's values, mappers, axes and line series.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LiveCharts.Configurations;

namespace LiveCharts
{
    /// <summary>
    /// A plain List here, so adding points gives the chart no change notice, unlike the library's
    /// observable ChartValues. The stub chart only shows new points at its next timed repaint.
    /// </summary>
    public class ChartValues<T> : List<T>
    {
    }

    public enum LegendLocation { None, Top }

    public static class Charting
    {
        static readonly Dictionary<Type, Func<object, (double X, double Y, Brush Fill, Brush Stroke)>> mappers =
            new Dictionary<Type, Func<object, (double, double, Brush, Brush)>>();

        public static void For<T>(CartesianMapper<T> mapper)
        {
            mappers[typeof(T)] = value => mapper.Map((T)value);
        }

        internal static (double X, double Y, Brush Fill, Brush Stroke) Map(object value)
        {
            return mappers[value.GetType()](value);
        }
    }
}

namespace LiveCharts.Configurations
{
    public static class Mappers
    {
        public static CartesianMapper<T> Xy<T>()
        {
            return new CartesianMapper<T>();
        }
    }

    public class CartesianMapper<T>
    {
        Func<T, double> x, y;
        Func<T, Brush> fill, stroke;

        public CartesianMapper<T> X(Func<T, double> f)
        {
            x = f;
            return this;
        }

        public CartesianMapper<T> Y(Func<T, double> f)
        {
            y = f;
            return this;
        }

        public CartesianMapper<T> Fill(Func<T, Brush> f)
        {
            fill = f;
            return this;
        }

        public CartesianMapper<T> Stroke(Func<T, Brush> f)
        {
            stroke = f;
            return this;
        }

        internal (double, double, Brush, Brush) Map(T value)
        {
            return (x(value), y(value), fill?.Invoke(value), stroke?.Invoke(value));
        }
    }
}

namespace LiveCharts.Defaults
{
    internal static class Placeholder
    {
    }
}

namespace LiveCharts.Helpers
{
    internal static class Placeholder
    {
    }
}

namespace LiveCharts.Wpf
{
    public class Axis
    {
        public string Title { get; set; }
        public bool DisableAnimations { get; set; }
        public Func<double, string> LabelFormatter { get; set; }
        public double FontSize { get; set; } = 11;
        public FontFamily FontFamily { get; set; }
        public FontStretch FontStretch { get; set; }
        public Brush Foreground { get; set; }
        // NaN: fit to the data.
        public double MinValue { get; set; } = double.NaN;
        public double MaxValue { get; set; } = double.NaN;

        // The chart reads the limits at each paint, so there is nothing to lay out here.
        public void UpdateLayout()
        {
        }
    }

    public class LineSeries
    {
        public string Title { get; set; }
        public double FontSize { get; set; }
        public IList Values { get; set; }
        public double LineSmoothness { get; set; }
        public Brush Stroke { get; set; }
        public Brush Fill { get; set; }
        public object Tag { get; set; }
        public Visibility Visibility { get; set; }
    }

    public class DefaultLegend
    {
        public double Height { get; set; }
        public Thickness Margin { get; set; }
    }
}
