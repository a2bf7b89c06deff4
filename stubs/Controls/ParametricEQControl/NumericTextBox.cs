// Stand-in for ParametricEQControl.NumericTextBox, the number box the node and peripheral controls
// use for channel counts: a TextBox that takes only a number, keeps it within Minimum and Maximum
// and shows it with Decimals places and an optional Suffix (or as a ratio "value:1").

using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ParametricEQControl
{
    public class NumericTextBox : TextBox
    {
        private double value;
        private double minimum;
        private double maximum = 100;
        private uint decimals;
        private string suffix;
        private bool showAsRatio;

        public double Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                if (maximum < minimum)
                    maximum = minimum;
            }
        }

        public double Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                if (minimum > maximum)
                    minimum = maximum;
            }
        }

        public uint Decimals
        {
            get { return decimals; }
            set
            {
                decimals = value;
                ShowValue();
            }
        }

        /// <summary>Text shown after the number, or null for none.</summary>
        public string Suffix
        {
            get { return suffix; }
            set
            {
                suffix = value;
                ShowValue();
            }
        }

        public bool ShowAsRatio
        {
            get { return showAsRatio; }
            set
            {
                showAsRatio = value;
                ShowValue();
            }
        }

        /// <summary>
        /// The number in the box: what is typed there when it reads as a number (kept within the
        /// limits), else the last good value. Setting it shows the value within the limits.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Value
        {
            get
            {
                double typed;
                return TryParse(Text, out typed) ? Clamp(typed) : value;
            }
            set
            {
                this.value = Clamp(value);
                ShowValue();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool allowed = char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '-' || (decimals > 0 && separator.IndexOf(e.KeyChar) >= 0);
            if (!allowed)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>On leaving the box, a number typed there becomes the value; anything else is undone.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            double typed;
            if (TryParse(Text, out typed))
                value = Clamp(typed);
            ShowValue();
            base.OnValidating(e);
        }

        private double Clamp(double number)
        {
            return Math.Max(minimum, Math.Min(maximum, number));
        }

        private void ShowValue()
        {
            string number = value.ToString("F" + decimals, CultureInfo.CurrentCulture);
            if (showAsRatio)
                Text = number + ":1";
            else
                Text = number + (suffix ?? "");
        }

        private bool TryParse(string text, out double number)
        {
            string bare = (text ?? "").Trim();
            if (showAsRatio && bare.EndsWith(":1", StringComparison.Ordinal))
                bare = bare.Substring(0, bare.Length - 2);
            else if (!string.IsNullOrEmpty(suffix) && bare.EndsWith(suffix, StringComparison.Ordinal))
                bare = bare.Substring(0, bare.Length - suffix.Length);
            return double.TryParse(bare.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out number);
        }
    }
}
