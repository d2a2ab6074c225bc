using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using WelrevexStyle.Common.Helpers;

namespace WelrevexStyle
{
    /// <summary>
    /// A number box with up and down arrows. With ValueType Float it shows and steps ValueFloat
    /// (DecimalPlaces digits) between MinimumFloat and MaximumFloat by IncrementFloat; otherwise
    /// the int Value, in decimal or hexadecimal, between Minimum and Maximum by Increment.
    /// The arrows, the Up/Down keys and typed text (taken on Enter or on leaving the box) stay
    /// within the limits; with EnforceMultiple they land on a multiple of the increment. Code may
    /// set any value: the setters store it as given. ValueChanged is raised once per change.
    /// </summary>
    [ToolboxBitmap(typeof(NumericUpDown))]
    public class WelrevexNumericUpDown : UserControl
    {
        private const int ArrowWidth = 16;

        private readonly TextBox textBox = new TextBox();
        private int value, minimum, maximum = 100, increment = 1, decimalPlaces;
        private double valueFloat, minimumFloat, maximumFloat = 100, incrementFloat = 1;
        private bool thousands;
        private eValueType valueType = eValueType.eVal_DEC;

        public event EventHandler ValueChanged;

        public WelrevexNumericUpDown()
        {
            textBox.BorderStyle = BorderStyle.FixedSingle;
            textBox.TextAlign = HorizontalAlignment.Right;
            textBox.KeyDown += TextBox_KeyDown;
            textBox.Leave += (s, e) => Commit();
            Controls.Add(textBox);
            BackColor = Color.White;
            Size = new Size(80, 23);
            ShowValue();
        }

        public int Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                Changed();
            }
        }

        public double ValueFloat
        {
            get { return valueFloat; }
            set
            {
                if (valueFloat.Equals(value))
                    return;
                valueFloat = value;
                Changed();
            }
        }

        public int Minimum { get { return minimum; } set { minimum = value; } }
        public int Maximum { get { return maximum; } set { maximum = value; } }
        public int Increment { get { return increment; } set { increment = value; } }
        public double MinimumFloat { get { return minimumFloat; } set { minimumFloat = value; } }
        public double MaximumFloat { get { return maximumFloat; } set { maximumFloat = value; } }
        public double IncrementFloat { get { return incrementFloat; } set { incrementFloat = value; } }
        public bool EnforceMultiple { get; set; }

        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            set { decimalPlaces = value; ShowValue(); }
        }

        /// <summary>
        /// True groups the digits in thousands.
        /// </summary>
        public bool Thousands
        {
            get { return thousands; }
            set { thousands = value; ShowValue(); }
        }

        public eValueType ValueType
        {
            get { return valueType; }
            set { valueType = value; ShowValue(); }
        }

        private bool IsFloat { get { return valueType == eValueType.Float; } }

        private void Changed()
        {
            ShowValue();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowValue()
        {
            if (IsFloat)
                textBox.Text = valueFloat.ToString((thousands ? "N" : "F") + decimalPlaces);
            else if (valueType == eValueType.eVal_HEX)
                textBox.Text = "0x" + value.ToString("X");
            else
                textBox.Text = value.ToString(thousands ? "N0" : "D");
        }

        /// <summary>
        /// One step of the increment up (+1) or down (-1), as an arrow or the Up/Down key gives.
        /// </summary>
        internal void Step(int direction)
        {
            if (IsFloat)
                SetLimited(valueFloat + direction * incrementFloat, direction);
            else
                SetLimited((double)value + direction * increment, direction);
        }

        /// <summary>
        /// Takes the typed text; text that is no number brings the shown value back.
        /// </summary>
        internal void Commit()
        {
            string text = textBox.Text.Trim();
            double typed;
            bool ok;
            if (!IsFloat && valueType == eValueType.eVal_HEX)
            {
                if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    text = text.Substring(2);
                long hex;
                ok = long.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out hex);
                typed = hex;
            }
            else
                ok = double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out typed);
            if (ok)
                SetLimited(typed, 0);
            ShowValue();
        }

        /// <summary>
        /// Sets a user's value: rounded to what the box shows, with EnforceMultiple moved to a
        /// multiple of the increment (down for a down step, up for an up step, else the nearest),
        /// then held within the limits.
        /// </summary>
        private void SetLimited(double v, int direction)
        {
            double inc = IsFloat ? incrementFloat : increment;
            if (EnforceMultiple && inc > 0)
            {
                double n = v / inc;
                n = Math.Round(n, 9);
                n = direction > 0 ? Math.Floor(n) : direction < 0 ? Math.Ceiling(n) : Math.Round(n, MidpointRounding.AwayFromZero);
                v = n * inc;
            }
            if (IsFloat)
                ValueFloat = Math.Max(minimumFloat, Math.Min(maximumFloat, Math.Round(v, Math.Min(15, Math.Max(0, decimalPlaces)))));
            else
                Value = (int)Math.Max(minimum, Math.Min(maximum, Math.Round(v, MidpointRounding.AwayFromZero)));
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                Step(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                Commit();
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        private Rectangle UpArrow { get { return new Rectangle(Width - ArrowWidth, 0, ArrowWidth, Height / 2); } }
        private Rectangle DownArrow { get { return new Rectangle(Width - ArrowWidth, Height / 2, ArrowWidth, Height - Height / 2); } }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            textBox.Bounds = new Rectangle(0, 0, Math.Max(0, Width - ArrowWidth), Height);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            textBox.Font = Font;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ButtonState state = Enabled ? ButtonState.Normal : ButtonState.Inactive;
            ControlPaint.DrawScrollButton(e.Graphics, UpArrow, ScrollButton.Up, state);
            ControlPaint.DrawScrollButton(e.Graphics, DownArrow, ScrollButton.Down, state);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (UpArrow.Contains(e.Location))
                Step(1);
            else if (DownArrow.Contains(e.Location))
                Step(-1);
        }
    }
}
