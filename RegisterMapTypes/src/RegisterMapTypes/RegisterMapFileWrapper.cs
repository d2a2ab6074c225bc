/*
 * Models a register map as 8-bit registers built from bit fields, and keeps one map's fields and
 * registers together in a store. The store's constructor hands a stream to the parser. Each bit
 * field added to the store goes into the name-keyed field collection, and fragments that share a
 * base name are merged into one multi-register field. Each underlying BitField is also attached to
 * a register that is created on demand for its address. Register values are built from their
 * fields' values and split back into them, so a register and its fields share state, and the
 * store's setters raise DataChanged after each write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RegisterMapTypes
{
    public class Register
    {
        private List<BitField> _bitFields = new List<BitField>();
        internal IEnumerable<BitField> BitFields { get { return _bitFields; } }
        public string Name { get; }
        public int Address { get; }

        /// <summary>
        /// Holds one display name per bit position, 0 to 7, filled by AddBitField; bits that no
        /// field covers stay null, and a field reaching past bit 7 makes the array write throw
        /// IndexOutOfRangeException.
        /// </summary>
        public string[] BitNames { get; } = new string[8];

        public byte ResetValue
        {
            get
            {
                byte val = 0;
                foreach (var bf in _bitFields)
                {
                    // Each reset value is shifted to its offset, added in and truncated to a byte;
                    // a field at offset 2 with reset 3 adds 12.
                    val += (byte)(bf.ResetValue << bf.Offset);
                }

                return val;
            }
        }
        public bool ExportToDatasheet
        {
            get
            {
                bool res = false;
                foreach (var bf in _bitFields)
                {
                    // True when at least one field is exported, false for a register with no
                    // fields.
                    res |= bf.ExportToDatasheet;
                }

                return res;
            }
        }

        public byte Value
        {
            get
            {
                byte val = 0;
                foreach (var bf in _bitFields)
                {
                    val = (byte)(val + (bf.Value << bf.Offset));
                }

                return val;
            }
            set
            {
                foreach (var bf in _bitFields)
                {
                    // Width 3 at offset 2 gives mask 7 << 2 = 0x1C, so a value of 0xB4 yields
                    // (0xB4 & 0x1C) >> 2 = 5 for that field.
                    byte mask = (byte) (((int)Math.Pow(2, bf.Width) - 1) << bf.Offset);
                    long newBitFieldValue = (value & mask) >> bf.Offset;
                    // Only fields whose extracted value differs from their current value are
                    // assigned.
                    if (bf.Value != newBitFieldValue)
                    {
                        bf.Value = newBitFieldValue;
                    }
                }
            }
        }

        public Register(string name, int address)
        {
            Name = name;
            Address = address;
        }


        internal void AddBitField(BitField bf)
        {
            // The store creates each register from the first field seen at an address, so a later
            // field with another register name for that address is rejected here.
            if (bf.RegisterAddress != Address)
            {
                throw new ArgumentException(
                    "BitField RegisterAddress does not match Register Address");
            }

            if (bf.RegisterName != Name)
            {
                throw new ArgumentException(
                    "BitField RegisterDisplayName does not match Register DisplayName");
            }

            _bitFields.Add(bf);


            BitFieldFragment fragment = bf as BitFieldFragment;
            if (fragment != null)
            {
                for (int i = 0; i < fragment.Width; i++)
                {
                    // Fragment bits are numbered from LowRangeBit: offset 4, width 4 and
                    // LowRangeBit 8 name bits 4 to 7 as Base[8] to Base[11].
                    BitNames[i + fragment.Offset] = fragment.BaseName + "[" + (i + fragment.LowRangeBit) + "]";
                }
            }
            else if (bf.Width == 1)
            {
                // A one-bit field is named plainly, without an index.
                BitNames[bf.Offset] = bf.Name;
            }
            else
            {
                for (int i = 0; i < bf.Width; i++)
                {
                    // A wider field is indexed from 0 within the register, e.g. Name[0] at its
                    // offset.
                    BitNames[i + bf.Offset] = bf.Name + "[" + i + "]";
                }
            }
        }
    }

    public class RegisterCollection : IReadOnlyDictionary<int, Register>
    {
        /// <summary>
        /// Keyed by register address; only this assembly can add entries, though the public indexer
        /// can still replace them.
        /// </summary>
        private readonly Dictionary<int, Register> _registers = new Dictionary<int, Register>();

        public IEnumerable<int> Keys => _registers.Keys;

        public IEnumerable<Register> Values => _registers.Values;

        public int Count => _registers.Count;

        public Register this[int address]
        {
            // Throws KeyNotFoundException for an address with no register.
            get => _registers[address];

            set => _registers[address] = value;
        }

        internal void Add(int address, Register register)
        {
            // Throws ArgumentException if the address is already present.
            _registers.Add(address, register);
        }

        public bool ContainsKey(int key)
        {
            return _registers.ContainsKey(key);
        }

        public bool TryGetValue(int key, out Register value)
        {
            return _registers.TryGetValue(key, out value);
        }

        public IEnumerator<KeyValuePair<int, Register>> GetEnumerator()
        {
            return _registers.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _registers.GetEnumerator();
        }
    }

    public class RegMapStore
    {
        public RegMapStore(Stream pdpFile)
        {
            var parser = new PDPXmlParser();
            // Property initializers for Registers and BitFields run before this body, so both
            // collections exist when the parser receives this store.
            parser.ReadMainRegMapFile(pdpFile, this);
        }

        public RegisterCollection Registers { get; } = new RegisterCollection();

        public BitFieldCollection BitFields { get; } = new BitFieldCollection();


        public event EventHandler<DataChangedArgs> DataChanged;

        public void SetRegister(int address, byte value)
        {
            // Goes through Register.Value, which splits the byte into its fields; an unknown
            // address throws KeyNotFoundException.
            Registers[address].Value = value;
            // The event args carry the store's own collections, not copies.
            DataChanged?.Invoke(this, new DataChangedArgs(BitFields, Registers));
        }

        public void GetRegister(int address, out byte value)
        {
            value = Registers[address].Value;
        }

        public void SetBitField(string bfName, long value)
        {
            IBitField bf = BitFields[bfName];
            // Checked first so a multi-register field takes its own setter; if neither type
            // matches, nothing is assigned but the event still fires.
            if (bf is MultiRegisterBitField multiRegisterBitField)
            {
                multiRegisterBitField.Value = value;
            }
            else if (bf is BitField singleBf)
            {
                singleBf.Value = value;
            }
            DataChanged?.Invoke(this, new DataChangedArgs(BitFields, Registers));
        }

        public void GetBitField(string bfName, out long value)
        {
            value = BitFields[bfName].Value;
        }

            /// <summary>
            /// Fragments are grouped under their BaseName: the first one creates a
            /// MultiRegisterBitField and later ones join it. A plain field whose name already
            /// exists throws ArgumentException, and a fragment whose base name belongs to a plain
            /// field throws InvalidDataException.
            /// </summary>
            internal void AddBitField(BitField bitField)
        {
            if (bitField is BitFieldFragment fragment)
            {
                if (BitFields.ContainsKey(fragment.BaseName))
                {
                    if (BitFields[fragment.BaseName] is MultiRegisterBitField multiBf)
                    {
                        multiBf.AddBitFieldFragment(fragment);
                    }
                    else
                    {
                        throw new InvalidDataException("This PDP files contains multiple copies of the bit field: " + fragment.BaseName);
                    }
                }
                else
                {
                    MultiRegisterBitField multiRegisterBitField = new MultiRegisterBitField(fragment);
                    BitFields.Add(fragment.BaseName, multiRegisterBitField);
                }
            }
            else
            {
                if (BitFields.ContainsKey(bitField.Name))
                {
                    throw new ArgumentException("BitField with this key already exists.");
                }

                BitFields.Add(bitField.Name, bitField);
            }

            //Add the bit fields in the main register collection
            foreach (BitField bf in bitField)
            {
                //Make sure that the main register map has an instance for this register address.
                if (!Registers.Keys.Contains(bf.RegisterAddress))
                {
                    // The first field seen at an address fixes that register's name.
                    Register register = new Register(bf.RegisterName, bf.RegisterAddress);
                    Registers.Add(bf.RegisterAddress, register);
                }
                Registers[bf.RegisterAddress].AddBitField(bf);
            }

        }
    }

    public class DataChangedArgs
    {
        /// <summary>
        /// Same collection objects the store holds, so they reflect any later change.
        /// </summary>
        public BitFieldCollection NewBitFieldValues { get; }
        public RegisterCollection NewRegisterValues { get; }

        public DataChangedArgs(BitFieldCollection newBitFields, RegisterCollection newRegisters)
        {
            NewBitFieldValues = newBitFields;
            NewRegisterValues = newRegisters;
        }
    }
}
