using System;
using System.IO.Ports;
using System.Windows.Forms;
using WelrevexStyle;
using AUDINT003Comms;
using OfficeOpenXml;

namespace AUDINT003Interface
{
    /// <summary>
    /// Main window for AUD-INT-003 Interface
    /// </summary>
    public partial class MainForm : Form
    {
        private delegate void IntAndByteDelegate(int val1, byte val2);
        private delegate void StringDelegate(string str);
        private delegate void StringAndIntDelegate(string str, int val);
        private delegate void IntegerDelegate(int val);
        private delegate void BooleanDelegate(bool val);
        private delegate void VoidDelegate();
        private delegate void BoardSuppliesDelegate(BoardSupplies data);
        private delegate void DAIModeDelegate(AI3COM.DAI_MODE mode, byte enables, AI3COM.DAI_PB_SOURCE src, bool bclkInv);
        private delegate void SigGenDataDelegate(SigGenData data);
        private delegate void DAIChannelMapDelegate(DAIChannelMap ch1, DAIChannelMap ch2);
        private delegate void TSItemDelegate(ToolStripMenuItem item);
        private delegate void ProgressCallbackDelegate(object sender, ProgressEventArgs e);

    }

    /// <summary>
    /// Ring buffer of the last count samples with a running sum; min and max cover every value
    /// added since clear, not only those still in the window.
    /// </summary>
    public class MovingAverage
    {
        private int[] valArray;
        private int arraySize;
        public int valCount;
        private int arrayIndex;
        long sum;
        int min;
        int max;

        /// <summary>
        /// Get the moving average
        /// </summary>
        public double average
        {
            // NaN when empty. Example: size 3 fed 1, 2, 3, 4 holds 4, 2, 3, so sum is 9 and
            // average is 3.
            get { return (double)sum / (double)valCount; }
        }

        /// <summary>
        /// Get the minimum value currently in the buffer
        /// </summary>
        public int minimum
        {
            get { return min; }
        }

        /// <summary>
        /// Get the maximum value currently in the buffer
        /// </summary>
        public int maximum
        {
            get { return max; }
        }

        /// <summary>
        /// Initiate a moving average buffer with the given number of elements
        /// </summary>
        /// <param name="count">
        /// The number of elements in the buffer
        /// </param>
        public MovingAverage(int count)
        {
            if (count <= 0)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            valArray = new int[count];
            arraySize = count;
            clear();

        }

        public void clear()
        {
            valCount = 0;
            arrayIndex = 0;
            sum = 0;
            // int.MaxValue lets the first value set the minimum. max starts at 0, so it never
            // reports below 0.
            min = int.MaxValue;
            max = 0;
        }

        /// <summary>
        /// Add an element to the buffer
        /// </summary>
        public void AddElement(int elem)
        {
            // When full, arrayIndex marks the oldest slot. It is still 0 at that point because
            // filling indexes by valCount.
            if (valCount >= arraySize)
            {
                sum -= valArray[arrayIndex];
                sum += elem;
                valArray[arrayIndex++] = elem;

                if (arrayIndex >= arraySize)
                {
                    arrayIndex = 0;
                }

            }
            else
            {
                valArray[valCount++] = elem;
                sum += elem;
            }

            // These are not lowered when a value leaves the window.
            if (elem > max)
                max = elem;

            if (elem < min)
                min = elem;
        }

    }
}
