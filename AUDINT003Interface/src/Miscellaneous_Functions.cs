/*
 * Helpers for the ID-pin auto-read timer and grid cells. timerProc moves each timer tick onto the
 * UI thread with Invoke. DataGridViewExtensions rounds int, double, float or numeric-string values
 * and writes them into grid cells as invariant text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using AUDINT003Comms;
using AUDINT003Comms.Logic.Devices;
using AUDINT003Comms.Devices;
using AUDINT003Comms.Model;

namespace AUDINT003Interface
{
    public partial class MainForm
    {
        /// <summary>
        /// Each tick calls btnReadIDPin_Click twice while auto-read is on: once through
        /// InvokeMethod and once through InvokeMethod3. After auto-read is turned off a tick stops
        /// the timer but still reads once.
        /// </summary>
        private void timerProc(object sender)
        {
            numIDPinAutoReadInterval.Invoke(new Action(InvokeMethod));
            btnReadIDPin.Invoke(new Action(InvokeMethod3));
        }

        /// <summary>
        /// Reads only while the Auto box is checked; otherwise it stops the timer.
        /// </summary>
        void InvokeMethod()
        {
            if (chkIDPinAutoRead.Checked)
                btnReadIDPin_Click(null, null);
            else
                if (timerIDPin != null)
                timerIDPin.Stop();
        }

        void InvokeMethod2()
        {
            btnReadIDPin_Click(null, null);
        }

        void InvokeMethod3()
        {
            btnReadIDPin_Click(null, null);
        }
    }

    public static class DataGridViewExtensions
    {
        #region Static Class members

        /// <summary>
        /// Converters keyed by the exact runtime type. Strings that fail to parse become 0, and
        /// parsing uses the current culture.
        /// </summary>
        private static readonly Dictionary<Type, Func<object, int, double>> convertableTypesRoundingInformation = new Dictionary<Type, Func<object, int, double>>
            {
                { typeof (int),    (input, precision)  => (int)input },
                { typeof (double), (input, precision)  => Math.Round((double)input, precision) },
                { typeof (float),  (input, precision)  => Math.Round((float)input, precision) },
                { typeof (string), (input, precision)  => (double.TryParse((string)input, out double result) ? Math.Round(result, precision) : 0) }
            };

        #endregion

        /// <summary>
        /// A value of any other type throws ArgumentException, and a null value throws at GetType.
        /// Indexes past the grid's size throw ArgumentOutOfRangeException; negative indexes are
        /// left to the Rows indexer.
        /// </summary>
        public static void UpdateGridValue(this DataGridView target, object value, int rowIndex, int columnIndex, int precision = 0)
        {
            if (!convertableTypesRoundingInformation.ContainsKey(value.GetType()))
                throw new ArgumentException("Invalid type - " + value.GetType());
            if (columnIndex >= target.ColumnCount || rowIndex >= target.RowCount)
                throw new ArgumentOutOfRangeException();

            // Example: 3.14159 with precision 2 is written as "3.14".
            target.Rows[rowIndex].Cells[columnIndex].Value = convertableTypesRoundingInformation[value.GetType()](value, precision).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Prefixes the cell text with "0x", e.g. "1F" becomes "0x1F"; a second call gives
        /// "0x0x1F".
        /// </summary>
        public static void UpdateCellToRegisterFieldFormat(this DataGridViewCell target)
        {
            target.Value = target.Value;
            target.Value = "0x" + target.Value;
        }
    }
}
