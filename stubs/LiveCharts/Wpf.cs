// Stand-in for the few WPF types (System.Windows, .Media, .Controls) that the chart's callers name; WPF does not run under Mono.
namespace System.Windows
{
    public enum Visibility { Visible, Hidden, Collapsed }

    public struct Thickness
    {
        public double Left, Top, Right, Bottom;

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    public static class MessageBox
    {
        /// <summary>
        /// Returns nothing and shows a WinForms message box, while WPF's MessageBox.Show returns a
        /// MessageBoxResult.
        /// </summary>
        public static void Show(string text, string caption)
        {
            System.Windows.Forms.MessageBox.Show(text, caption);
        }
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return FromArgb(255, r, g, b);
        }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public Color Color { get; set; }

        public SolidColorBrush()
        {
        }

        public SolidColorBrush(Color color)
        {
            Color = color;
        }
    }

    public static class Brushes
    {
        /// <summary>
        /// Builds a new brush on each read, while WPF returns one shared frozen brush.
        /// </summary>
        public static SolidColorBrush Black => new SolidColorBrush(Color.FromRgb(0, 0, 0));
    }

    public class FontFamily
    {
        public string Source { get; }

        public FontFamily(string source)
        {
            Source = source;
        }
    }

    public struct FontStretch
    {
    }

    public static class FontStretches
    {
        public static FontStretch Normal => new FontStretch();
    }
}

namespace System.Windows.Controls
{
    // Keeps the namespace in existence for the callers' using directive.
    internal static class Placeholder
    {
    }
}
