/*
 * Checks WelrevexStyle controls outside any program. WelrevexNumericUpDown is tested for stepping,
 * limits, typed text and value types, with a counter on ValueChanged. WelrevexHTrackBar must raise
 * TrackBarScroll only from a scroll and mirror its shown value. WelrevexComboBox is tested with a
 * read-only text field, and the splash screen for its timed hiding. Step and Commit are called
 * directly, and the splash test pumps Windows messages with Application.DoEvents so its timer can
 * run.
 */
using System;
using System.Windows.Forms;
using WelrevexStyle;
using WelrevexStyle.Common.Helpers;
using Xunit;

namespace Tests
{
    public class WelrevexStyleTests
    {
        /// <summary>
        /// Returns a new control with a ValueChanged counter; the func reads the captured count, so
        /// it reflects changes made after this call.
        /// </summary>
        private static WelrevexNumericUpDown Counting(out Func<int> changes)
        {
            var num = new WelrevexNumericUpDown();
            int count = 0;
            num.ValueChanged += (s, e) => count++;
            changes = () => count;
            return num;
        }

        [Fact]
        public void NumericUpDown_IntStepsStayWithinLimitsWhileCodeMaySetAnyValue()
        {
            var num = Counting(out Func<int> changes);
            num.Minimum = 0; num.Maximum = 100; num.Increment = 20;
            // A designer sets 500 with Maximum 100; the AUDINT003Interface window uses it as a timer interval.
            num.Value = 500;
            // Setting the same value again raises no ValueChanged, so the count stays 1.
            num.Value = 500;
            Assert.Equal(500, num.Value);
            Assert.Equal(1, changes());

            num.Value = 90;
            // 90 + 20 would be 110, so the step is clamped to Maximum 100.
            num.Step(1);
            Assert.Equal(100, num.Value);
            // At the maximum a step changes nothing and raises no event, leaving three changes:
            // 500, 90 and 100.
            num.Step(1);
            Assert.Equal(100, num.Value);
            Assert.Equal(3, changes());
            num.Value = 10;
            // 10 − 20 = −10 is clamped to Minimum 0.
            num.Step(-1);
            Assert.Equal(0, num.Value);
            Assert.Equal(0.0, num.ValueFloat);
        }

        [Fact]
        public void NumericUpDown_FloatStepsUseTheFloatMembersRoundedToTheShownDigits()
        {
            var num = Counting(out Func<int> changes);
            num.DecimalPlaces = 2;
            num.IncrementFloat = 0.15;
            num.MinimumFloat = 0; num.MaximumFloat = 360;
            num.Value = 7;
            num.ValueFloat = 0.3;
            // In Float mode steps use IncrementFloat and the float limits, and the integer Value
            // is left alone.
            num.ValueType = eValueType.Float;
            num.Step(1);
            // 0.3 + 0.15 = 0.45, shown with two decimal places in the inner text box.
            Assert.Equal(0.45, num.ValueFloat);
            Assert.Equal(7, num.Value);
            Assert.Equal((0.45).ToString("F2"), num.Controls[0].Text);
            num.ValueFloat = 359.9;
            num.Step(1);
            // 359.9 + 0.15 = 360.05, clamped to MaximumFloat 360.
            Assert.Equal(360, num.ValueFloat);
            // AUDINT002GUI sets the amplitude in dB from a zero register: minus infinity.
            num.ValueFloat = Math.Log10(0);
            // Minus infinity is accepted without an exception.
            Assert.Equal(6, changes());
        }

        [Fact]
        public void NumericUpDown_TypedTextIsLimitedAndWithEnforceMultipleLandsOnTheIncrement()
        {
            var num = Counting(out Func<int> changes);
            num.Maximum = 100; num.Increment = 5; num.EnforceMultiple = true;
            num.Value = 7;
            // With EnforceMultiple a step goes to the next multiple of 5 in its direction: 7 up
            // gives 10, 7 down gives 5.
            num.Step(1);
            Assert.Equal(10, num.Value);
            num.Value = 7;
            num.Step(-1);
            Assert.Equal(5, num.Value);

            TextBox box = (TextBox)num.Controls[0];
            box.Text = "13";
            // Commit takes the typed text: 13 becomes the multiple 15, and 1000 below is clamped
            // to 100.
            num.Commit();
            Assert.Equal(15, num.Value);
            box.Text = "1000";
            num.Commit();
            Assert.Equal(100, num.Value);
            int before = changes();
            box.Text = "abc";
            // Text that does not parse is rejected: the value stays, the box shows it again and no
            // event is raised.
            num.Commit();
            Assert.Equal(100, num.Value);
            Assert.Equal("100", box.Text);
            Assert.Equal(before, changes());

            num.EnforceMultiple = false;
            // In hex mode the text is parsed with its 0x prefix and shown back the same way.
            num.ValueType = eValueType.eVal_HEX;
            box.Text = "0x1F";
            num.Commit();
            Assert.Equal(31, num.Value);
            Assert.Equal("0x1F", box.Text);
        }

        private class Slider : WelrevexHTrackBar
        {
            /// <summary>
            /// Exposes the protected OnScroll so the test can raise a scroll the way user input
            /// would.
            /// </summary>
            public void UserScroll() { OnScroll(EventArgs.Empty); }
        }

        [Fact]
        public void HTrackBar_ScrollEventOnlyFromTheUserAndMirroredValues()
        {
            var bar = new Slider { Maximum = 127, TickStyle = TickStyle.Both, ValuesMirror = true };
            int scrolls = 0;
            bar.TrackBarScroll += (s, e) => scrolls++;
            // MAX98396's volume form sets the slider from the register: that must not write it back.
            bar.Value = 27;
            Assert.Equal(0, scrolls);
            // Only the OnScroll path raises TrackBarScroll.
            bar.UserScroll();
            Assert.Equal(1, scrolls);
            // Mirrored, the shown value is Maximum − Value: 127 − 27 = 100.
            Assert.Equal(100, bar.ShownValue);
            bar.ValuesMirror = false;
            Assert.Equal(27, bar.ShownValue);

            // Hiding and showing the ticks again brings back the TickStyle set before, Both.
            bar.TicksVisible = false;
            bar.TicksVisible = true;
            Assert.Equal(TickStyle.Both, bar.TickStyle);
        }

        [Fact]
        public void ComboBox_ReadOnlyTextFieldTakesOnlyListItems()
        {
            // The combo is placed on a form, and disposing the form at the end disposes it too.
            var form = new Form();
            var combo = new WelrevexComboBox();
            combo.Items.AddRange(new object[] { "Disabled", "Sine", "Square" });
            form.Controls.Add(combo);
            // With ReadOnlyTextField, typed text that is not a list item is discarded, leaving
            // empty text, while selecting an item still sets its text.
            combo.ReadOnlyTextField = true;
            combo.Text = "typed";
            Assert.Equal("", combo.Text);
            combo.SelectedIndex = 2;
            Assert.Equal("Square", combo.Text);
            combo.ReadOnlyTextField = false;
            combo.Text = "typed";
            Assert.Equal("typed", combo.Text);
            form.Dispose();
        }

        [Fact]
        public void SplashScreen_HidesItselfOnlyWithEnableTimerAndShowsAgain()
        {
            var splash = new SplashScreen.SplashScreenForm { EnableTimer = true };
            splash.Show();
            DateTime end = DateTime.Now.AddSeconds(6);
            // Messages are pumped for up to 6 s so the splash's timer can hide it.
            while (splash.Visible && DateTime.Now < end)
                Application.DoEvents();
            Assert.False(splash.Visible);

            // The about menus of AUDINT002GUI and EVKitGUILibrary show it again, without the timer.
            splash.EnableTimer = false;
            // Shown again without the timer, it must still be visible after 3.5 s of pumped
            // messages.
            splash.Show();
            end = DateTime.Now.AddSeconds(3.5);
            while (DateTime.Now < end)
                Application.DoEvents();
            Assert.True(splash.Visible);
            splash.Dispose();
        }
    }
}
