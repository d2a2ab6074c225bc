using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelrevexStyle
{
    /// <summary>
    /// A horizontal track bar. TrackBarScroll is raised only when the user moves the slider, so
    /// code that sets Value to show a register does not write it back. The tooltip shows the
    /// value under the slider; with ValuesMirror it counts from the right end instead.
    /// </summary>
    [ToolboxBitmap(typeof(TrackBar))]
    public class WelrevexHTrackBar : TrackBar
    {
        public event EventHandler TrackBarScroll;

        private readonly ToolTip valueTip = new ToolTip();
        private TickStyle ticks;
        private bool ticksVisible = true;

        public WelrevexHTrackBar()
        {
            Orientation = Orientation.Horizontal;
            ticks = base.TickStyle;
        }

        /// <summary>
        /// True shows each position as Maximum + Minimum - Value.
        /// </summary>
        public bool ValuesMirror { get; set; }

        /// <summary>
        /// False hides the ticks; true brings back the TickStyle they had.
        /// </summary>
        public bool TicksVisible
        {
            get { return ticksVisible; }
            set
            {
                if (value == ticksVisible)
                    return;
                ticksVisible = value;
                base.TickStyle = value ? ticks : TickStyle.None;
            }
        }

        public new TickStyle TickStyle
        {
            get { return ticks; }
            set
            {
                ticks = value;
                if (ticksVisible)
                    base.TickStyle = value;
            }
        }

        /// <summary>
        /// The value as the tooltip shows it.
        /// </summary>
        internal int ShownValue
        {
            get { return ValuesMirror ? Maximum + Minimum - Value : Value; }
        }

        protected override void OnScroll(EventArgs e)
        {
            base.OnScroll(e);
            valueTip.SetToolTip(this, ShownValue.ToString());
            TrackBarScroll?.Invoke(this, e);
        }
    }
}
