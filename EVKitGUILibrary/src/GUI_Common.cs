/*
 * Pairs a bit-field name with an integer value and describes a communication-access condition as a
 * bit-field name with active and reset values. The pair converts implicitly to a Tuple<string,
 * int>, and conditions compare by value.
 */
using System;
using System.Windows.Forms;

namespace EVKitGUILibrary
{
    public class BitFieldNameValuePair
    {
        public string Name { get; }
        public int Value { get; }

        public BitFieldNameValuePair(string name, int value)
        {
            this.Name = name;
            this.Value = value;
        }
        /// <summary>
        /// Copies Name into Item1 and Value into Item2, so a pair can be passed wherever a
        /// Tuple&lt;string, int&gt; is expected.
        /// </summary>
        public static implicit operator Tuple<string, int>(BitFieldNameValuePair x)
        {
            return new Tuple<string, int>(x.Name, x.Value);
        }
    }

    public class CommAccessCondition : IEquatable<CommAccessCondition>
    {
        public string BitFieldName { get; }
        public int ActiveValue { get; }
        public int ResetValue { get; }

        public CommAccessCondition(string bfName, int activeValue, int resetValue)
        {
            BitFieldName = bfName;
            ActiveValue = activeValue;
            ResetValue = resetValue;
        }

        /// <summary>
        /// True only when name, active value and reset value all match; the name comparison uses
        /// string ==, so it is ordinal and case-sensitive.
        /// </summary>
        public bool Equals(CommAccessCondition other)
        {
            if (BitFieldName == other.BitFieldName &&
                ActiveValue == other.ActiveValue &&
                ResetValue == other.ResetValue)
                return true;
            else
                return false;
        }
    }
}
