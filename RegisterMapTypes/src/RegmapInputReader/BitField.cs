/*
 * Models a register-map bit field as one stored value plus one descriptor per bit, each linking a
 * field bit to the register address and bit position that hold it. BitField_byAddr holds one
 * address's slice as read from the file. copyFromBitField_byAddr copies a slice's metadata into a
 * BitField, and updateBitDesc appends descriptors for each slice. Every BitDesc reads and writes
 * its bit of the parent's BitFieldBitsValue through its parent reference, so all descriptors of
 * one field share that single value. parseBitField splits "Name", "Name[n]" or "Name[hi:lo]" into
 * the name and its bit range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace RegmapInputReader
{
    /// <summary>
    /// A physical set of contiguous bits that stores data for/from a device.  
    /// BitField contains only unique control field names which 
    /// may or may not reside across one or many addresses.
    /// </summary>
    public class BitField : BitField_byAddr
    {
        /// <summary>
        /// Holds one entry per field bit, in the order updateBitDesc walks each slice; lookups scan
        /// it linearly by fieldBit or address.
        /// </summary>
        public List <BitDesc> BitDesc_List = new List<BitDesc>();
        public Dictionary<int, BitDesc> fieldbit_to_BitDesc_dict;
        public Dictionary<int, BitDesc> bitPos_to_BitDesc_dict;
        public string name;
        /// <summary>
        /// Bit n of this value is field bit n, whichever register holds it.
        /// </summary>
        public long BitFieldBitsValue;

      
        /// <summary>
        /// One field bit: fieldBit indexes the parent's value, address and bitPos place it in a
        /// register, and defBit is its default from the file.
        /// </summary>
        public class BitDesc
        {
            BitField parentBF;
            public int fieldBit;
            public string addressName;
            public int address;
            public int bitPos;
            public int defBit;
            public BitDesc(BitField parentBF)
            {
                this.parentBF = parentBF;
            }


            /// <summary>
            /// Builds a binary string padded to the field width, then reverses it so index 0 is the
            /// least significant bit; e.g. value 5, width 4 gives "0101", reversed "1010", so
            /// fieldBit 0 yields 1 and fieldBit 1 yields 0. A fieldBit past the string's length
            /// throws IndexOutOfRangeException.
            /// </summary>
            public int getBitValue()
            {
                string bitfieldVal =  Convert.ToString(parentBF.BitFieldBitsValue, 2); 
                bitfieldVal = bitfieldVal.PadLeft(parentBF.width, '0');
                return Convert.ToInt16(Convert.ToString(Reverse(bitfieldVal)[fieldBit]));
            }

            internal string Reverse(string s)
            {
                char[] charArray = s.ToCharArray();
                Array.Reverse(charArray);
                return new string(charArray);
            }

            /// <summary>
            /// Returns -1 and leaves the value unchanged for any input other than 0 or 1. Otherwise
            /// it clears the bit and ORs in the new one; e.g. value 0b1010, fieldBit 1, onOff 0
            /// gives 0b1000. It returns 0 on success.
            /// </summary>
            public int setBitValue(int onOff)
            {
                if ((onOff > 1) || (onOff < 0))
                    return -1;
                else
                {
                    uint on = (uint)onOff;
                    long x = parentBF.BitFieldBitsValue;
                    long mask = 1L << fieldBit;
                    parentBF.BitFieldBitsValue = (x & ~mask) | ((long)on << fieldBit);

                    return 0;
                }
            }
        }

        /// <summary>
        /// Uses the first descriptor with a matching fieldBit and passes through its 0 or -1;
        /// returns -2 when no descriptor has that bit.
        /// </summary>
        public int setBitValue(int fieldBit, int onOff)
        {
            foreach (BitDesc bd in BitDesc_List)
            {
                if (bd.fieldBit == fieldBit)
                {
                    return bd.setBitValue(onOff);
                }
            }
            return -2;
        }

        /// <summary>
        /// Lowercase hex padded to address_length digits, e.g. 0x1A with length 4 gives "001a".
        /// </summary>
        public string getHexAddress(BitDesc bd)
        {
            return bd.address.ToString("x" + address_length.ToString());
        }

        /// <summary>
        /// Distinct addresses in first-seen order.
        /// </summary>
        public IEnumerable <int> getRegisterAddresses()
        {
            List<int> uniqueRegisterAddresses = new List<int>();

            foreach (BitDesc bitDesc in BitDesc_List)
            {
                if (!uniqueRegisterAddresses.Contains(bitDesc.address))
                    uniqueRegisterAddresses.Add(bitDesc.address);
            }
            return new ReadOnlyCollection<int>(uniqueRegisterAddresses);
        }

        /// <summary>
        /// Adds one descriptor per bit, walking from the parsed start bit toward the end bit. In
        /// both directions bitPos starts at the slice's startBit_leftSide and drops by one per
        /// step, so the first field bit lands on the leftmost register bit. For example, "F[11:8]"
        /// at startBit_leftSide 3 gives fieldBits 11,10,9,8 at bitPos 3,2,1,0. A name without
        /// brackets parses to range 0..0 and yields one descriptor for fieldBit 0.
        /// </summary>
        public void updateBitDesc(BitField_byAddr bfA)
        {
            int startbit = bfA.startBit_leftSide;
            int endbit = bfA.startBit_leftSide;
            int width = 0;
            BitField.parseBitField(bfA.name, ref startbit, ref endbit, ref width);

            // Equal start and end, a single bit, is handled only here, because the branch below
            // needs start < end.
            if (startbit >= endbit)
            {
                int x = 0;
                for (int i = startbit; i >= endbit; i--)
                {
                    this.BitDesc_List.Add(new BitDesc(this));
                    this.BitDesc_List.Last().fieldBit = startbit - x;
                    this.BitDesc_List.Last().addressName = bfA.addressName;
                    this.BitDesc_List.Last().address = bfA.address;
                    this.BitDesc_List.Last().bitPos = bfA.startBit_leftSide - x;
                    this.BitDesc_List.Last().defBit = getDefaultBit(bfA, i);
                    x++;
                }
            }

            if (startbit < endbit)
            {
                int x = 0;
                for (int i = startbit; i <= endbit; i++)
                {
                    this.BitDesc_List.Add(new BitDesc(this));
                    this.BitDesc_List.Last().fieldBit = startbit + x;
                    this.BitDesc_List.Last().addressName = bfA.addressName;
                    this.BitDesc_List.Last().address = bfA.address;
                    this.BitDesc_List.Last().bitPos = bfA.startBit_leftSide - x;
                    this.BitDesc_List.Last().defBit = getDefaultBit(bfA, i);
                    x++;
                }
            }
        }


        /// <summary>
        /// defaultBits is read leftmost character first. For a descending range the index is
        /// rangeStartBit - fieldBit, e.g. "F[11:8]" with defaults "1010" and fieldBit 9 reads index
        /// 2, giving '1'. An ascending range uses fieldBit - rangeStartBit. A short string makes
        /// Substring throw, and a non-digit character makes the conversion throw.
        /// </summary>
        public int getDefaultBit(BitField_byAddr bfA, int fieldBit)
        {
            int defaultBit = 0;
            int startbit = 0;
            int endbit = 0;
            int width = 0;
            int rangeStartBit = bfA.startBit_leftSide;
            BitField.parseBitField(bfA.name, ref rangeStartBit, ref endbit, ref width);

            if (rangeStartBit >= endbit)
            {
                defaultBit = Convert.ToInt16(bfA.defaultBits.Substring((rangeStartBit - (fieldBit)), 1));
            }

            if (rangeStartBit < endbit)
            {
                defaultBit = Convert.ToInt16(bfA.defaultBits.Substring(fieldBit - rangeStartBit, 1));
            }
            return defaultBit;

        }

        /// <summary>
        /// After parseBitField writes through the ref, startBit_leftSide holds the parsed start
        /// field bit (7 for "F[7:4]", n for "F[n]", 0 for "F") rather than the register position,
        /// and name loses its bracket part. The individual_bit_descriptions list is shared with the
        /// slice, not copied.
        /// </summary>
        public void copyFromBitField_byAddr(BitField_byAddr bfA)
        {
            int file_startFieldBit = 0;
            this.startBit_leftSide = bfA.startBit_leftSide;
            this.name = parseBitField(bfA.name, ref this.startBit_leftSide, ref file_startFieldBit, ref file_startFieldBit);
            this.addressName = bfA.addressName;
            this.address = bfA.address;
            this.address_length = bfA.address_length;
            this.type = bfA.type;
            this.access = bfA.access;
            this.restriction = bfA.restriction;
            this.width = bfA.width;
            this.defaultBits = bfA.defaultBits;
            this.key = bfA.key;
            this.individual_bit_descriptions = bfA.individual_bit_descriptions;
        }

        /// <summary>
        /// parse a bitfield string for it's name and associated start bit and end bit locations.  bitfields are presented as:
        /// BitFieldName, BitFieldName[#], or BitFieldName[#:#];
        /// e.g., BFName[7:4] returns "BFName", startFieldBit = 7, endFieldBit = 4, and size = 4
        /// </summary>
        public static string parseBitField(string bitfield, ref int startFieldBit , ref int endFieldBit, ref int size)
        {
            

            //if there's no ':', no '[' , and no ']' then this is a single digit bitfield name and its left most bit location == right most bit location
            if ( (!bitfield.Contains(":")) && (!bitfield.Contains("[")) && (!bitfield.Contains("]"))  )
            {
                // A plain name is treated as one bit at field position 0 with size 1.
                startFieldBit = 0;
                endFieldBit = startFieldBit;
                size = 1;
                return bitfield;
            }


            //**case 1: BitField[#] single digit
            //if there's no ':' in the string but there is a "[" and "]"
            if (!bitfield.Contains(":"))
            {
                // Splitting "EN[3]" on brackets with empty entries removed gives ["EN","3"]. size
                // is not written in this branch and keeps the caller's value.
                string[] delimiterChars = { "[" , "]" };
                string[] words = bitfield.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                startFieldBit = Convert.ToInt32(words[1]);
                endFieldBit = Convert.ToInt32(words[1]);
                bitfield = words[0];
                return bitfield;
            }
            //** end case 1


            //Case 2, BitField[#:#]
            if (bitfield.Contains(":") && bitfield.Contains("[") && bitfield.Contains("]"))
            {
                // For "BFName[7:4]", the bracket split gives ["BFName","7:4"] and the colon split
                // gives ["7","4"], so size is 7 - 4 + 1 = 4.
                string[] delimiterChars = { "[", "]" };
                string[] words = bitfield.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                string[] delimiterChars_colonSep = { ":" };
                string[] words2 = words[1].Split(delimiterChars_colonSep, StringSplitOptions.None);
                startFieldBit = Convert.ToInt32(words2[0]);
                endFieldBit = Convert.ToInt32(words2[1]);
                size = Convert.ToInt32(words2[0]) - Convert.ToInt32(words2[1]) + 1;
                bitfield = words[0];
            }      
            // A name with a colon but no bracket matches no branch; it comes back unchanged and
            // the refs are left untouched.
            return bitfield;
        } 

        /// <summary>
        /// Passes one variable for all three refs, so only the stripped name is kept.
        /// </summary>
        public static string parseBitField(string bitfield){
            int x = 0;
            return parseBitField(bitfield, ref x, ref x, ref x);
        }
    }




    /// <summary>
    /// a single control field descriptor that can be applied to one or more addresses.  
    /// the same BitField will be defined identically across multiple addresses and may
    /// span across multiple address s, e.g. [F:0] at address 0x10 between multiple devices
    /// </summary>
    public class BitField_byAddr
    {
        public string name;
        public string addressName;
        public int address; //integer representation of hex address
        public int startBit_leftSide; //Left-most starting bit position in the register address
        public string type;
        public string access;
        public string restriction;
        public int width; //number of bits wide
        /// <summary>
        /// A string of '0'/'1' characters, one per field bit, read by getDefaultBit.
        /// </summary>
        public string defaultBits;
        public string key;
        /// <summary>
        /// Taken from the global when the object is created, so later changes to
        /// RegMapGlobals.addrLength do not reach existing objects.
        /// </summary>
        public int address_length = RegMapGlobals.addrLength;

        /// <summary>
        /// Each entry is a pair of a value and its description text.
        /// </summary>
        public List <string []> individual_bit_descriptions = new List<string []>();

        public string BitFieldInfo_String()
        {
            return "name: " + name + "\n"
                +"addressName: " + addressName + "\n"
                + "address: " + address.ToString() + "\n"
                + "startBit: " + startBit_leftSide.ToString() + "\n"
                + "restrictions: " + restriction + "\n"
                + "width: " + width.ToString() + "\n"
                + "default bits: " + defaultBits;

        }

        public string getHexAddress()
        {
            return address.ToString("x" + address_length.ToString());
        }

        /// <summary>
        /// For widths below the limit, appends one placeholder row per possible value; width 3
        /// gives rows "0" to "7". Each call appends again.
        /// </summary>
        public void populateDummyDescriptions()
        {
            if (width < RegMapGlobals.MAXIMUM_BITWIDTH_WITH_TABLE_DESCRIPTIONS)
            {
                for (int i = 0; i < Math.Pow(2, width); i++)
                    individual_bit_descriptions.Add(new string[]{i.ToString(), "tk_description"});
            }
        }

        /// <summary>
        /// Case-sensitive substring test; a null addressName throws.
        /// </summary>
        public bool isEQBF()
        {
            return this.addressName.Contains("EQ Biquad");
        }

        public bool isTestBF()
        {
            return (this.key == "T");
        }

        public bool isCtrlBF()
        {
            return (this.key == "N");
        }

        /// <summary>
        /// Lowercases first, so the match ignores case.
        /// </summary>
        public bool isInterruptBF()
        {
            return this.addressName.ToLower().Contains("interrupt");
        }
    }
}
