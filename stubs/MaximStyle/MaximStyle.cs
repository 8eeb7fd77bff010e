// Stand-in for the maker's WinForms control library: plain WinForms controls with the members the program uses.
using System;
using System.Drawing;
using System.Windows.Forms;
using MaximStyle.Common;

namespace MaximStyle.Common
{
    public static class Helpers
    {
        public enum eValueType { Integer, Float }
    }
}

namespace MaximStyle
{
    public class MaximButton : Button { }

    public class MaximCheckBox : CheckBox { }

    public class MaximRadioButton : RadioButton { }

    public class MaximTabControl : TabControl { }

    public class MaximToggleButton : CheckBox
    {
        public MaximToggleButton()
        {
            Appearance = Appearance.Button;
        }
    }

    public class MaximGroupBox : GroupBox
    {
        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }

    public class MaximComboBox : ComboBox
    {
        // Kept only; items are drawn by the plain ComboBox.
        public HorizontalAlignment TextAlign { get; set; }
        public HorizontalAlignment TextAlignDropDownList { get; set; }

        // Values below 1 leave the drop-down as wide as the box.
        public new int DropDownWidth
        {
            get { return base.DropDownWidth; }
            set
            {
                if (value > 0)
                {
                    base.DropDownWidth = value;
                }
            }
        }
    }

    // Keeps an integer and a float value with their own limits; ValueType picks the one shown.
    public class MaximNumericUpDown : NumericUpDown
    {
        private Helpers.eValueType _type;
        private decimal _val, _min, _max = 100, _inc = 1;
        private double _valF, _minF, _maxF = 100, _incF = 1;
        private int _places;
        private bool _pushing;

        public bool EnforceMultiple { get; set; }

        public bool Thousands
        {
            get { return ThousandsSeparator; }
            set { ThousandsSeparator = value; }
        }

        public Helpers.eValueType ValueType
        {
            get { return _type; }
            set { _type = value; Push(); }
        }

        public new int DecimalPlaces
        {
            get { return _places; }
            set { _places = value; Push(); }
        }

        public new decimal Increment
        {
            get { return _inc; }
            set { _inc = value; Push(); }
        }

        public double IncrementFloat
        {
            get { return _incF; }
            set { _incF = value; Push(); }
        }

        public new decimal Minimum
        {
            get { return _min; }
            set { _min = value; _max = Math.Max(_max, value); SetValue(_val); }
        }

        public new decimal Maximum
        {
            get { return _max; }
            set { _max = value; _min = Math.Min(_min, value); SetValue(_val); }
        }

        public double MinimumFloat
        {
            get { return _minF; }
            set { _minF = value; _maxF = Math.Max(_maxF, value); SetValueFloat(_valF); }
        }

        public double MaximumFloat
        {
            get { return _maxF; }
            set { _maxF = value; _minF = Math.Min(_minF, value); SetValueFloat(_valF); }
        }

        // Reading the shown value through the base commits a pending edit first.
        public new decimal Value
        {
            get { return _type == Helpers.eValueType.Integer ? base.Value : _val; }
            set { SetValue(value); }
        }

        public double ValueFloat
        {
            get { return _type == Helpers.eValueType.Float ? (double)base.Value : _valF; }
            set { SetValueFloat(value); }
        }

        private void SetValue(decimal value)
        {
            decimal old = _val;
            _val = Math.Min(Math.Max(value, _min), _max);
            Push();
            if (_val != old)
            {
                base.OnValueChanged(EventArgs.Empty);
            }
        }

        private void SetValueFloat(double value)
        {
            double old = _valF;
            _valF = Math.Min(Math.Max(value, _minF), _maxF);
            Push();
            if (_valF != old)
            {
                base.OnValueChanged(EventArgs.Empty);
            }
        }

        // Puts the active value and its limits into the base control.
        private void Push()
        {
            bool f = _type == Helpers.eValueType.Float;
            _pushing = true;
            base.DecimalPlaces = f ? _places : 0;
            base.Increment = f ? (decimal)_incF : _inc;
            base.Minimum = f ? (decimal)_minF : _min;
            base.Maximum = f ? (decimal)_maxF : _max;
            base.Value = f ? (decimal)_valF : _val;
            UserEdit = false;
            UpdateEditText();
            _pushing = false;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (_pushing)
            {
                return;
            }
            if (_type == Helpers.eValueType.Float)
            {
                _valF = (double)base.Value;
            }
            else
            {
                _val = base.Value;
            }
            base.OnValueChanged(e);
        }
    }

    public class MaximStatusStrip : StatusStrip
    {
        private int _sections = 3;

        public ToolStripStatusLabel SectionStatus { get; } = new ToolStripStatusLabel();
        public ToolStripStatusLabel SectionMessages { get; } = new ToolStripStatusLabel { Spring = true };
        public ToolStripStatusLabel SectionDetails1 { get; } = new ToolStripStatusLabel();

        // Kept only; the strip has no progress bar.
        public bool SectionUseStatusProgressBar { get; set; }

        public MaximStatusStrip()
        {
            Items.AddRange(new ToolStripItem[] { SectionStatus, SectionMessages, SectionDetails1 });
        }

        // How many of the sections, in the order Status, Messages, Details1, are shown.
        public int SectionsNumberOf
        {
            get { return _sections; }
            set
            {
                _sections = value;
                SectionMessages.Available = value >= 2;
                SectionDetails1.Available = value >= 3;
            }
        }
    }

    public class MaximSplashScreen : UserControl
    {
        private readonly Label _name = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font("Arial", 16F) };
        private readonly Label _version = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly Label _copyright = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly CheckBox _check = new CheckBox { Dock = DockStyle.Bottom, Text = "Do not show again" };

        public MaximSplashScreen()
        {
            Controls.AddRange(new Control[] { _check, _copyright, _version, _name });
        }

        public string ApplicationName
        {
            get { return _name.Text; }
            set { _name.Text = value; }
        }

        public string VersionString
        {
            get { return _version.Text; }
            set { _version.Text = value; }
        }

        public string CopyrightString
        {
            get { return _copyright.Text; }
            set { _copyright.Text = value; }
        }

        public bool Checked
        {
            get { return _check.Checked; }
            set { _check.Checked = value; }
        }
    }
}
