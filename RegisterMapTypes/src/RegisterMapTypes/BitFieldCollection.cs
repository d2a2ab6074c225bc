using System.Collections;
using System.Collections.Generic;

namespace RegisterMapTypes
{
    /// <summary>
    /// Register-map fields by name. Its setter and internal Add make it writable despite the
    /// read-only interface.
    /// </summary>
    public class BitFieldCollection : IReadOnlyDictionary<string, IBitField>
    {
        /// <summary>
        /// Gets an enumerable collection that contains the keys in the System.Collections.Generic.Dictionary&lt;TKey, TValue&gt;.
        /// </summary>
        public IEnumerable<string> Keys
        {
            get
            {
                return _bitFields.Keys;
            }
        }

        /// <summary>
        /// Gets an enumerable collection that contains the values in the System.Collections.Generic.Dictionary&lt;TKey, TValue&gt;.
        /// </summary>
        public IEnumerable<IBitField> Values
        {
            get
            {
                return _bitFields.Values;
            }
        }

        /// <summary>
        /// Gets the number of bit fields that are contained in the register map.
        /// </summary>
        public int Count
        {
            get
            {
                return _bitFields.Count;
            }
        }

        /// <summary>
        /// Gets the element that has the specified key in the read-only dictionary.
        /// </summary>
        public IBitField this[string bfName]
        {
            get
            {
                // Throws KeyNotFoundException for an unknown name; use TryGetValue to probe.
                return _bitFields[bfName];
            }
            set
            {
                // Overwrites or inserts with no check, unlike Add, which throws on a duplicate
                // name.
                _bitFields[bfName] = value;
            }
        }

        /// <summary>
        /// Adds an element with the specified key and value into the read-only dictionary.
        /// </summary>
        internal void Add(string name, IBitField bitField)
        {
            // Throws ArgumentException when the name is already present.
            _bitFields.Add(name, bitField);
        }

        private readonly Dictionary<string, IBitField> _bitFields = new Dictionary<string, IBitField>();

        /// <summary>
        /// Determines whether the read-only dictionary contains an element that has the specified key.
        /// </summary>
        public bool ContainsKey(string key)
        {
            return _bitFields.ContainsKey(key);
        }

        /// <summary>
        /// Gets the value that is associated with the specified key.
        /// </summary>
        public bool TryGetValue(string key, out IBitField value)
        {
            return _bitFields.TryGetValue(key, out value);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        public IEnumerator<KeyValuePair<string, IBitField>> GetEnumerator()
        {
            return _bitFields.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _bitFields.GetEnumerator();
        }
    }
}
