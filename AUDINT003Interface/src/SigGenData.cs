/*
 * Holds the settings of eight board signal generators (mode, a frequency coefficient and a level)
 * and builds one row of combo boxes per generator inside a parent control. Frequency is kept as a
 * coefficient relative to the sample rate, and level as a fraction of full scale; the Get and Set
 * methods convert these to and from Hz, f / fs, %fs, dBFS, FFS, %FS and hex. The string overloads
 * of SetFrequency and SetAmplitude parse typed text and pass a number and unit to the numeric
 * overloads, which write the board first and change local state only when that succeeds.
 * UpdateFromBoard reads everything back, and every combo update is marshalled to the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using AUDINT003Comms;
using System.Drawing;
using WelrevexStyle;

namespace AUDINT003Interface
{
    public class SigGenData
    {
        /// <summary>
        /// Every setter writes through this link, and the local arrays change only after it reports
        /// success.
        /// </summary>
        private AI3COM board;
        private Control _parentContainer;
        /// <summary>
        /// Frequency coefficient per generator, eps = 2·sin(π/2 · f/fs); it is stored instead of
        /// Hz, so the Hz value it yields moves with the sample rate.
        /// </summary>
        private double[] _epsArray;
        /// <summary>
        /// Level per generator as a fraction of full scale, where 1.0 is full scale.
        /// </summary>
        private double[] _amplArray;
        private double _fs;
        /// <summary>
        /// Scale between eps and the board integer, 2^29: eps 1.0 is 0x20000000, and eps 2.0 (f
        /// equal to fs) is 2^30, which still fits in an int.
        /// </summary>
        private const int epsFactor = 0x20000000;
        /// <summary>
        /// Scale between a level and the board integer: a level of 1.0 maps to int.MaxValue.
        /// </summary>
        private const int amplFactor = 0x7FFFFFFF;

        /// <summary>
        /// The getter truncates each eps·2^29 to an int. The setter copies only as many entries as
        /// both arrays hold, so extra input is ignored and missing entries keep their old values.
        /// </summary>
        public int[] EpsilonArray
        {
            get
            {
                int[] arr = new int[_epsArray.Length];
                for (int i = 0; i < _epsArray.Length; i++)
                {
                    arr[i] = (int)(_epsArray[i] * epsFactor);
                }
                return arr;
            }
            set
            {
                for (int i = 0; i < value.Length && i < _epsArray.Length; i++)
                {
                    _epsArray[i] = (double)value[i] / epsFactor;
                }
            }
        }

        public int[] AmplitudeArray
        {
            get
            {
                int[] arr = new int[_amplArray.Length];
                for (int i = 0; i < _amplArray.Length; i++)
                {
                    arr[i] = (int)(_amplArray[i] * amplFactor);
                }
                return arr;
            }
            set
            {
                for (int i = 0; i < value.Length && i < _amplArray.Length; i++)
                {
                    _amplArray[i] = (double)value[i] / amplFactor;
                }
            }
        }

        /// <summary>
        /// Frequencies in Hz, the inverse of the eps formula: at fs 48 kHz, 12 kHz gives eps =
        /// 2·sin(π/8) ≈ 0.7654, and 48000·2·asin(0.3827)/π reads back 12000.
        /// </summary>
        public double[] FrequencyArray
        {
            get
            {
                double[] arr = new double[_epsArray.Length];
                for (int i = 0; i < _epsArray.Length; i++)
                {
                    arr[i] = _fs * 2.0 * Math.Asin(_epsArray[i] / 2.0) / Math.PI;
                }
                return arr;
            }
            set
            {
                for (int i = 0; i < value.Length && i < _epsArray.Length; i++)
                {
                    _epsArray[i] = 2.0 * Math.Sin(Math.PI / 2.0 * value[i] / _fs);
                }
            }
        }

        public double sampleRate
        {
            get { return _fs; }
            // Unlike SetSamplingFrequency, this setter accepts any value and leaves the combo
            // boxes as they are.
            set
            {
                if (value != _fs)
                {
                    _fs = value;
                }
            }
        }

        /// <summary>
        /// Local copy of each generator's mode; its integer value is also the item index shown in
        /// that row's mode combo.
        /// </summary>
        public AI3COM.SGEN_MODE[] modeArray;
        public WelrevexComboBox[] cmbModeArray;
        public ComboBox[] cmbFreqArray;
        public ComboBox[] cmbAmplArray;
        /// <summary>
        /// Current display and entry unit per generator; each entry is one of the strings in
        /// frequencyUnits or amplitudeUnits.
        /// </summary>
        public string[] freqUnitArray;
        public string[] amplUnitArray;

        /// <summary>
        /// The order here is the order of the value strings in each dropdown, so a dropdown's
        /// SelectedIndex is an index into these arrays.
        /// </summary>
        public string[] frequencyUnits;
        public string[] amplitudeUnits;

        private delegate void BooleanDelegate(bool val);
        private delegate void cmbItemsDelegate(ComboBox cb, string[] items);
        private delegate void cmbIndexDelegate(ComboBox cb, int index);
        private delegate void cmbWelrevexIndexDelegate(WelrevexComboBox cb, int index);
        private delegate void cmbBooleanDelegate(ComboBox cb, bool val);

        /// <summary>
        /// Sets up eight generators at zero frequency and level, fs 48 kHz, with Hz and dBFS as
        /// starting units, then creates the controls. The combo lists stay empty until
        /// SetAllControls or UpdateFromBoard fills them.
        /// </summary>
        public SigGenData(AI3COM _brd, Control Parent)
        {
            board = _brd;
            _parentContainer = Parent;

            _epsArray = new double[8];
            _amplArray = new double[8];
            _fs = 48e3;

            modeArray = new AI3COM.SGEN_MODE[8];
            cmbModeArray = new WelrevexComboBox[8];
            cmbFreqArray = new ComboBox[8];
            cmbAmplArray = new ComboBox[8];

            freqUnitArray = new string[8];
            amplUnitArray = new string[8];

            for (int i = 0; i < 8; i++)
            {
                freqUnitArray[i] = "Hz";
                amplUnitArray[i] = "dBFS";
            }

            frequencyUnits = new string[4];
            amplitudeUnits = new string[4];

            frequencyUnits[0] = "Hz";
            frequencyUnits[1] = "f / fs";
            frequencyUnits[2] = "%fs";
            frequencyUnits[3] = "Hex";

            amplitudeUnits[0] = "FFS";
            amplitudeUnits[1] = "dBFS";
            amplitudeUnits[2] = "%FS";
            amplitudeUnits[3] = "Hex";


            CreateSignalGenControls();

        }

        /// <summary>
        /// Rates under 1000 or equal to the current one are ignored. The eps values are kept, so
        /// displayed Hz values scale with fs: the eps set for 12 kHz at 48 kHz reads 24 kHz at 96
        /// kHz. The board is not written.
        /// </summary>
        public void SetSamplingFrequency(double freq)
        {
            if (freq < 1000 || freq == _fs)
                return;

            _fs = freq;
            SetAllControls();
        }

        /// <summary>
        /// Reads modes, then frequency integers, then level integers; a failed read returns false
        /// before any conversion or redraw. On success the integers are converted to the double
        /// arrays and all eight rows are redrawn.
        /// </summary>
        public bool UpdateFromBoard()
        {
            if (!board.GetSgenModes(ref modeArray))
                return false;

            int[] epsArray = new int[8];
            int[] amplitudeArray = new int[8];

            if (!board.GetSgenEpsilons(ref epsArray))
                return false;

            if (!board.GetSgenLevels(ref amplitudeArray))
                return false;

            AmplitudeArray = amplitudeArray;
            EpsilonArray = epsArray;
            SetAllControls();


            return true;
        }

        /// <summary>
        /// The cast truncates toward zero; the double kept locally is not rounded to match.
        /// </summary>
        private int GetAmplitudeInt(double val)
        {
            return (int)(val * amplFactor);
        }

        private int GetEpsilonInt(double val)
        {
            return (int)(val * epsFactor);
        }

        /// <summary>
        /// The name must match a frequencyUnits entry exactly, spacing included, such as "f / fs".
        /// </summary>
        public bool SetFrequencyUnits(int index, string unitString)
        {
            if (index < 0 || index >= freqUnitArray.Length)
            {
                return false;
            }

            int unitIndex = Array.IndexOf(frequencyUnits, unitString);

            if (unitIndex < 0)
                return false;

            freqUnitArray[index] = frequencyUnits[unitIndex];

            return true;
        }

        /// <summary>
        /// Called by the dropdown handler with SelectedIndex; -1, an index with no selection, fails
        /// the range check and leaves the unit as it was.
        /// </summary>
        public bool SetFrequencyUnits(int genIndex, int unitIndex)
        {
            if (genIndex < 0 || genIndex >= freqUnitArray.Length)
                return false;

            if (unitIndex < 0 || unitIndex >= frequencyUnits.Length)
                return false;

            freqUnitArray[genIndex] = frequencyUnits[unitIndex];
            return true;
        }

        public bool SetAmplitudeUnits(int index, string unitString)
        {
            if (index < 0 || index >= amplUnitArray.Length)
            {
                return false;
            }

            int unitIndex = Array.IndexOf(amplitudeUnits, unitString);

            if (unitIndex < 0)
                return false;

            amplUnitArray[index] = amplitudeUnits[unitIndex];

            return true;
        }

        public bool SetAmplitudeUnits(int genIndex, int unitIndex)
        {
            if (genIndex < 0 || genIndex >= amplUnitArray.Length)
                return false;

            if (unitIndex < 0 || unitIndex >= amplitudeUnits.Length)
                return false;

            amplUnitArray[genIndex] = amplitudeUnits[unitIndex];
            return true;
        }

        /// <summary>
        /// Returns -2 for a bad index and -1 for an unknown unit. Every valid result is zero or
        /// more, and GetFrequencyString relies on that.
        /// </summary>
        public double GetFrequency(int index, string unitString)
        {
            double freq = 0.0;

            if (index < 0 || index >= _epsArray.Length)
            {
                return (-2);
            }

            // Upper-casing and removing spaces turns "f / fs" into "F/FS" and "%fs" into "%FS", so
            // the stored unit names match these cases.
            switch (unitString.ToUpper().Replace(" ", string.Empty))
            {
                case "HZ":
                    freq = 2 * _fs / Math.PI * Math.Asin(_epsArray[index] / 2.0);
                    break;
                case "%FS":
                    // Same as the Hz formula with fs taken as 1, times 100: the eps for 12 kHz at
                    // 48 kHz gives 0.25 f/fs, or 25 %fs.
                    freq = (1.0 / (Math.PI / 2.0)) * Math.Asin(_epsArray[index] / 2.0) * 100.0;
                    break;
                case "F/FS":
                    freq = (1.0 / (Math.PI / 2.0)) * Math.Asin(_epsArray[index] / 2.0);
                    break;
                case "HEX":
                    freq = _epsArray[index] * epsFactor;
                    break;
                default:
                    freq = -1;
                    break;
            }

            return freq;
        }

        /// <summary>
        /// Converts val in the given unit to eps and checks the range: Hz from 0 to fs, %fs from 0
        /// to 50, f/fs from 0 to 0.5, and hex from 0 to 0x20000000, which is eps 1.0. An unknown
        /// unit returns false.
        /// </summary>
        public bool SetFrequency(int index, double val, string unitString)
        {
            if (index < 0 || index >= _epsArray.Length)
            {
                return false;
            }

            double eps = 0.0;

            switch (unitString.ToUpper().Replace(" ", string.Empty)) // Remove whitespace
            {
                case "HZ":
                    if (val > _fs || val < 0)
                    {
                        return false;
                    }

                    eps = 2.0 * Math.Sin(Math.PI / 2.0 * val / _fs);
                    break;
                case "%FS":
                    if (val > 50 || val < 0)
                    {
                        return false;
                    }

                    eps = 2.0 * Math.Sin(Math.PI / 2.0 * ((val / 100.0)));
                    break;
                case "F/FS":
                    if (val > 0.5 || val < 0)
                    {
                        return false;
                    }

                    eps = 2.0 * Math.Sin(Math.PI / 2.0 * val);
                    break;
                case "HEX":
                    if (val > epsFactor || val < 0)
                    {
                        return false;
                    }

                    eps = val / (double)epsFactor;
                    break;
                default:
                    return false;
            }


            // Exact double comparison: an unchanged value returns true without any board call or
            // redraw.
            if (eps != _epsArray[index])
            {
                int epsInt = GetEpsilonInt(eps);

                // If the board rejects the value, the local eps and the combo box keep their old
                // state.
                if (!board.SetSgenEpsilon(index, epsInt))
                {
                    return false;
                }

                _epsArray[index] = eps;

                PopulateFrequencyComboBox(index);

            }

            return true;

        }

        /// <summary>
        /// Parses free text such as "1.5 kHz", "250 mf/fs", "25%" or "0x1A", then sets the
        /// frequency. With no unit suffix, the number is read in the generator's current unit.
        /// </summary>
        public bool SetFrequency(int index, string valString)
        {
            if (index < 0 || index >= _epsArray.Length)
            {
                return false;
            }

            double val = 0;
            string inputUnits;
            string number;

            // First get rid of whitespace
            valString = valString.ToUpper().Replace(" ", "");

            // The number is the text with every non-digit, non-dot run cut out and the pieces
            // rejoined with dots, and the units are the letters left over: "1.5KHZ" gives "1.5"
            // and "KHZ".
            number = string.Join(".", Regex.Split(valString, "[^\\d\\.\\s]").Where(s => s != String.Empty));
            inputUnits = string.Join("", Regex.Split(valString, "[\\d\\.\\s]").Where(s => s != String.Empty));

            // Check for Hex Conversion
            if (inputUnits.StartsWith("X") || freqUnitArray[index] == "Hex")
            {
                int hex;

                // Convert hex before evaluating units
                if (valString.Contains("X"))
                {
                    valString = valString.Split('X').Last();
                }

                // Reached when the units start with X or the current unit is Hex. The text after
                // the last X must parse as hex digits, so while the unit is Hex, text such as
                // "1KHZ" fails here and returns false.
                if (!int.TryParse(valString, System.Globalization.NumberStyles.HexNumber, null, out hex))
                {
                    return false;
                }

                freqUnitArray[index] = "Hex";

                val = hex;
            }
            else
            {
                if (!double.TryParse(number, out val))
                {
                    return false;
                }

            }

            // Only text that carries a unit suffix can change the stored unit.
            if (inputUnits != string.Empty)
            {
                // Every stored unit reaches the same branch, because default falls in with "Hex"
                // and "Hz", so only the typed suffix decides.
                switch (freqUnitArray[index]) // Sloppy logic - we want to be able to set the units in the Mhz function above.
                {
                    default:
                    case "Hex":
                    case "Hz":
                        // "KHZ" starts with K, so 1.5 becomes 1500 in Hz; a bare "HZ" only sets
                        // the unit.
                        if (inputUnits.StartsWith("K"))
                        {
                            // Kilo
                            val *= 1e3;
                            freqUnitArray[index] = "Hz";
                        }
                        else if (inputUnits.EndsWith("HZ"))
                        {
                            // Hz
                            freqUnitArray[index] = "Hz";
                        }
                        else if (inputUnits.EndsWith("F/FS"))
                        {
                            freqUnitArray[index] = "f / fs";

                            // Reads back the milli and micro prefixes that GetFrequencyString
                            // writes: "250MF/FS" becomes 0.25 f/fs.
                            if (inputUnits.StartsWith("M"))
                            {
                                // milli
                                val /= 1E3;
                            }
                            else if (inputUnits.StartsWith("U"))
                            {
                                // mu (us)
                                val /= 1E6;
                            }
                        }
                        else if (inputUnits.StartsWith("%"))
                        {
                            // %
                            freqUnitArray[index] = "%fs";
                        }

                        break;
                }
            }

            // Passes the possibly updated stored unit, so a parsed suffix decides how val is
            // range-checked and converted.
            return SetFrequency(index, val, freqUnitArray[index]);
        }

        public string GetFrequencyString(int index)
        {
            return GetFrequencyString(index, freqUnitArray[index]);
        }

        /// <summary>
        /// Formats one value: Hz switches to kHz at 1000 ("12.0000 kHz"), f/fs shows milli units
        /// unless under 0.001, where it shows micro units ("250.00 mf / fs"), and hex shows eight
        /// digits of the truncated integer. Any error gives an empty string.
        /// </summary>
        public string GetFrequencyString(int index, string unitString)
        {
            if (index < 0 || index >= _epsArray.Length)
            {
                return (string.Empty);
            }

            double freq = GetFrequency(index, unitString);

            if (freq < 0)
                return string.Empty;

            switch (unitString.ToUpper().Replace(" ", "")) // Remove whitespace
            {
                case "HZ":
                    if (freq >= 1000)
                    {
                        return ((freq / 1000).ToString("F4") + " kHz");
                    }
                    return (freq.ToString("F3") + " Hz");
                case "F/FS":
                    if (freq < 1E-3)
                    {
                        return ((freq * 1E6).ToString("F2") + " uf / fs");
                    }

                    return ((freq * 1E3).ToString("F2") + " mf / fs");
                case "%FS":
                    return (freq.ToString("F3") + " %fs");
                case "HEX":
                    return ("0x" + ((int)freq).ToString("X8"));
                default:
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gives one string per unit in frequencyUnits order, which is the order the dropdown lists
        /// them.
        /// </summary>
        public string[] GetFrequencyStringsAllUnits(int index)
        {
            string[] strings = new string[frequencyUnits.Length];

            for (int i = 0; i < strings.Length; i++)
            {
                strings[i] = GetFrequencyString(index, frequencyUnits[i]);
            }

            return strings;
        }

        /// <summary>
        /// Fills the dropdown with the same frequency in every unit and selects the current unit.
        /// If that selection raises SelectedIndexChanged, the handler only writes back the same
        /// unit.
        /// </summary>
        public void PopulateFrequencyComboBox(int index)
        {
            if (index < 0 || index > cmbFreqArray.Length) { return; }

            string[] freqStrings = GetFrequencyStringsAllUnits(index);

            ComboBox cb = cmbFreqArray[index];

            SetComboBoxItems(cb, freqStrings);
            SetComboBoxSelectedIndex(cb, Array.IndexOf(frequencyUnits, freqUnitArray[index]));

        }

        /// <summary>
        /// Returns NaN for a bad index or unknown unit. dBFS is 20·log10(level), so a level of 0.5
        /// gives about -6.021 dBFS.
        /// </summary>
        public double GetAmplitude(int index, string unitString)
        {
            double val = 0.0;


            if (index < 0 || index >= _amplArray.Length)
            {
                return double.NaN;
            }

            switch (unitString.ToUpper().Replace(" ", string.Empty))
            {
                case "FFS":
                    val = _amplArray[index];
                    break;
                case "DBFS":
                    val = 20 * Math.Log10(_amplArray[index]);
                    break;
                case "%FS":
                    val = _amplArray[index] * 100.0;
                    break;
                case "HEX":
                    val = _amplArray[index] * amplFactor;
                    break;
                default:
                    return double.NaN;
            }

            return val;
        }

        /// <summary>
        /// Converts val to a fraction of full scale and checks the range: FFS from 0 to 1, dBFS
        /// from -999 to 0, %FS from 0 to 100, hex from int.MinValue to int.MaxValue. For example,
        /// -6 dBFS gives 10^(-0.3) ≈ 0.5012, sent as about 1.076 billion.
        /// </summary>
        public bool SetAmplitude(int index, double val, string unitString)
        {
            if (index < 0 || index >= _amplArray.Length)
            {
                return (false);
            }

            double amp = 0.0;

            switch (unitString.ToUpper().Replace(" ", string.Empty))
            {
                case "FFS":
                    if (val > 1 || val < 0)
                    {
                        return false;
                    }
                    amp = val;
                    break;
                case "DBFS":
                    if (val > 0 || val < -999)
                    {
                        return false;
                    }

                    amp = Math.Pow(10.0, val / 20.0);
                    break;
                case "%FS":
                    if (val > 100 || val < 0)
                    {
                        return false;
                    }
                    amp = val / 100.0;
                    break;
                case "HEX":
                    if (val > amplFactor || val < Int32.MinValue)
                    {
                        return false;
                    }
                    amp = val / (double)amplFactor;
                    break;
                default:
                    return false;
            }


            // An unchanged level skips the board call. If the board rejects the value, the local
            // level and the combo box stay as they were.
            if (amp != _amplArray[index])
            {
                int ampInt = GetAmplitudeInt(amp);

                if (!board.SetSgenLevel(index, ampInt))
                {
                    return false;
                }

                _amplArray[index] = amp;

                PopulateAmplitudeComboBox(index);
            }

            return true;

        }

        /// <summary>
        /// Parses text such as "-6 dBFS", "500 mFFS", "50%" or "0x40000000", then sets the level.
        /// Without a suffix, the number is read in the current unit.
        /// </summary>
        public bool SetAmplitude(int index, string valString)
        {
            if (index < 0 || index >= _amplArray.Length)
            {
                return false;
            }

            double val = 0;
            string inputUnits;
            string number;

            // First get rid of whitespace
            valString = valString.ToUpper().Replace(" ", "");

            // Unlike the frequency parser, '-' is kept with the digits so negative dB values
            // survive: "-6DBFS" splits into "-6" and "DBFS".
            number = string.Join(".", Regex.Split(valString, "[^\\d\\.\\s-]").Where(s => s != String.Empty));
            inputUnits = string.Join("", Regex.Split(valString, "[\\d\\.\\s-]").Where(s => s != String.Empty));

            // Check for Hex Conversion
            if (inputUnits.StartsWith("X") || amplUnitArray[index] == "Hex")
            {
                int hex;

                // Convert hex before evaluating units
                if (valString.Contains("X"))
                {
                    valString = valString.Split('X').Last();
                }

                // The hex branch runs for an X prefix or while the unit is Hex, and it reads the
                // text after the last X as hex digits.
                if (!int.TryParse(valString, System.Globalization.NumberStyles.HexNumber, null, out hex))
                {
                    return false;
                }

                amplUnitArray[index] = "Hex";

                val = hex;
            }
            else
            {
                if (!double.TryParse(number, out val))
                {
                    return false;
                }
            }

            if (inputUnits != string.Empty)
            {
                // Every stored unit falls into this one branch, so only the typed suffix can
                // change the unit.
                switch (amplUnitArray[index]) // Sloppy logic - we want to be able to set the units in the Mhz function above.
                {
                    default:
                    case "Hex":
                    case "dBFS":
                        if (inputUnits.StartsWith("DB"))
                        {
                            // dB
                            amplUnitArray[index] = "dBFS";
                        }
                        else if (inputUnits.EndsWith("FFS"))
                        {
                            // Reads back the milli form that GetAmplitudeString writes: "500MFFS"
                            // becomes 0.5 FFS.
                            amplUnitArray[index] = "FFS";

                            if (inputUnits.StartsWith("M"))
                            {
                                // milli
                                val /= 1E3;
                            }
                            else if (inputUnits.StartsWith("U"))
                            {
                                // micro
                                val /= 1E6;
                            }
                        }
                        else if (inputUnits.StartsWith("%"))
                        {
                            // %
                            amplUnitArray[index] = "%FS";
                        }

                        break;
                }
            }

            // Passes the possibly updated stored unit, so the parsed suffix decides the range
            // check and conversion.
            return SetAmplitude(index, val, amplUnitArray[index]);
        }

        public string GetAmplitudeString(int index)
        {
            return GetAmplitudeString(index, amplUnitArray[index]);
        }

        /// <summary>
        /// Formats one level: FFS under 1 is shown in milli units (0.5 gives "500.00 mFFS"), hex as
        /// eight digits of the truncated integer, and the others with three decimals.
        /// </summary>
        public string GetAmplitudeString(int index, string unitString)
        {
            if (index < 0 || index >= _amplArray.Length)
            {
                return (string.Empty);
            }

            double val = GetAmplitude(index, unitString);

            if (val == double.NaN)
                return string.Empty;

            switch (unitString.ToUpper().Replace(" ", "")) // Remove whitespace
            {
                case "FFS":
                    if (val < 1)
                    {
                        return ((val * 1000).ToString("F2") + " mFFS");
                    }
                    return (val.ToString("F3") + " FFS");
                case "DBFS":
                    return (val.ToString("F3") + " dBFS");
                case "%FS":
                    return (val.ToString("F3") + " %FS");
                case "HEX":
                    return ("0x" + ((int)val).ToString("X8"));
                default:
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gives one string per unit in amplitudeUnits order, which matches the dropdown's item
        /// order.
        /// </summary>
        public string[] GetAmplitudeStringsAllUnits(int index)
        {
            string[] strings = new string[amplitudeUnits.Length];

            for (int i = 0; i < strings.Length; i++)
            {
                strings[i] = GetAmplitudeString(index, amplitudeUnits[i]);
            }

            return strings;
        }

        /// <summary>
        /// Fills the level dropdown with the same level in every unit and selects the current unit.
        /// </summary>
        public void PopulateAmplitudeComboBox(int index)
        {
            if (index < 0 || index > cmbFreqArray.Length) { return; }

            string[] amplStrings = GetAmplitudeStringsAllUnits(index);

            ComboBox cb = cmbAmplArray[index];

            SetComboBoxItems(cb, amplStrings);
            SetComboBoxSelectedIndex(cb, Array.IndexOf(amplitudeUnits, amplUnitArray[index]));
        }

        /// <summary>
        /// Sets the mode of a given generator index in the local and board
        /// arrays. Updates the combo box and frequency code accordingly if
        /// a change has occurred.
        /// </summary>
        /// <param name="genIndex">The generator index (0-7)</param>
        /// <param name="modeIndex">The mode selection index number (0-5)</param>
        /// <returns>True on success, false otherwise</returns>
        public bool SetGenMode(int genIndex, int modeIndex)
        {
            if (genIndex < 0 || genIndex >= modeArray.Length)
            {
                return false;
            }

            // The index is cast straight to the enum, so the order of the mode combo's items
            // defines which item selects which mode.
            AI3COM.SGEN_MODE mode = (AI3COM.SGEN_MODE)modeIndex;

            if (mode != modeArray[genIndex])
            {
                // Writes the board first; on failure the stored mode is unchanged and the caller
                // can restore the combo from it.
                if (!board.SetSgenMode(genIndex, mode))
                {
                    return false;
                }

                modeArray[genIndex] = mode;

                // This also enables or disables the cmbFreq combo box
                PopulateModeComboBox(genIndex);
            }

            return true;
        }

        /// <summary>
        /// Same as SetGenMode except without the ability to SET a mode, only
        /// display it.
        /// </summary>
        public void PopulateModeComboBox(int index)
        {
            if (index < 0 || index >= modeArray.Length)
            {
                return;
            }

            // The frequency box is enabled only for modes 1 and 2, which the item list shows as
            // Sine and Square.
            int mode = (int)modeArray[index];

            WelrevexComboBox cbMode = cmbModeArray[index];
            ComboBox cbFreq = cmbFreqArray[index];

            // Enable or disable the frequency textbox
            SetComboBoxEnable(cbFreq, mode == 1 || mode == 2);

            // A mode number beyond the item list is shown as item 0.
            if (mode > cbMode.Items.Count)
            {
                SetWelrevexComboBoxSelectedIndex(cbMode, 0);
            }
            else
            {
                SetWelrevexComboBoxSelectedIndex(cbMode, mode);
            }


        }

        /// <summary>
        /// Redraws the mode, frequency and level controls of all eight rows from the local arrays.
        /// </summary>
        public void SetAllControls()
        {
            for (int i = 0; i < cmbModeArray.Length; i++)
            {
                PopulateModeComboBox(i);
                PopulateFrequencyComboBox(i);
                PopulateAmplitudeComboBox(i);
            }
        }

        /// <summary>
        /// When called off the UI thread, it re-enters itself on that thread through Invoke, which
        /// waits for completion; the other three setters below work the same way.
        /// </summary>
        private void SetComboBoxItems(ComboBox cb, string[] items)
        {
            if (cb.InvokeRequired)
            {
                cmbItemsDelegate d = new cmbItemsDelegate(SetComboBoxItems);
                cb.Invoke(d, new object[] { cb, items });
                return;
            }

            cb.Items.Clear();
            cb.Items.AddRange(items);
        }

        private void SetComboBoxSelectedIndex(ComboBox cb, int index)
        {
            if (cb.InvokeRequired)
            {
                cmbIndexDelegate d = new cmbIndexDelegate(SetComboBoxSelectedIndex);
                cb.Invoke(d, new object[] { cb, index });
                return;
            }

            cb.SelectedIndex = index;
        }

        private void SetWelrevexComboBoxSelectedIndex(WelrevexComboBox cb, int index)
        {
            if (cb.InvokeRequired)
            {
                cmbWelrevexIndexDelegate d = new cmbWelrevexIndexDelegate(SetWelrevexComboBoxSelectedIndex);
                cb.Invoke(d, new object[] { cb, index });
                return;
            }

            cb.SelectedIndex = index;
        }

        private void SetComboBoxEnable(ComboBox cb, bool enable)
        {
            if (cb.InvokeRequired)
            {
                cmbBooleanDelegate d = new cmbBooleanDelegate(SetComboBoxEnable);
                cb.Invoke(d, new object[] { cb, enable });
                return;
            }

            cb.Enabled = enable;
        }
        /// <summary>
        /// Adds eight rows, each with a label, a mode combo, a frequency combo and a level combo,
        /// 22 pixels apart starting at y 47. Tags hold the generator index that every handler
        /// reads, and TabIndex 3i+1 to 3i+3 tabs through mode, frequency and level row by row.
        /// </summary>
        private void CreateSignalGenControls()
        {

            ComboBox cmbObj;
            WelrevexComboBox cmbModeObj;

            for (int i = 0; i < 8; i++)
            {
                // Create "Channel X:" Label
                var sgenChnlName = new System.Windows.Forms.Label();
                sgenChnlName.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                // The label sits 4 pixels lower than the combos in its row.
                sgenChnlName.Location = new System.Drawing.Point(0, i * 22 + 51);
                sgenChnlName.Name = "lblSignalGenChnl" + i.ToString();
                sgenChnlName.Size = new System.Drawing.Size(78, 13);
                sgenChnlName.TabIndex = 1;
                sgenChnlName.Text = "Channel " + i.ToString();
                sgenChnlName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

                _parentContainer.Controls.Add(sgenChnlName);

                cmbModeObj = new WelrevexStyle.WelrevexComboBox();

                cmbModeObj.BackColor = System.Drawing.Color.White;
                cmbModeObj.DropDownHeight = 200;
                cmbModeObj.DropDownWidth = 80;
                cmbModeObj.Location = new System.Drawing.Point(88, i * 22 + 47);
                cmbModeObj.Name = "cmbSignalGenModeChnl" + i.ToString();
                cmbModeObj.Size = new System.Drawing.Size(90, 23);
                cmbModeObj.TabIndex = 3 * i + 1;
                cmbModeObj.Tag = i;
                cmbModeObj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                cmbModeObj.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;

                // Item positions must equal the numeric SGEN_MODE values, because SetGenMode casts
                // the index to the enum and PopulateModeComboBox selects by it.
                cmbModeObj.Items.Add("Disabled");
                cmbModeObj.Items.Add("Sine");
                cmbModeObj.Items.Add("Square");
                cmbModeObj.Items.Add("White");
                cmbModeObj.Items.Add("Pink");
                cmbModeObj.Items.Add("Constant");
                cmbModeObj.ReadOnlyTextField = true;
                cmbModeObj.SelectedIndexChanged += new EventHandler(CmbSigGenMode_SelectedIndexChanged);
                cmbModeArray[i] = cmbModeObj;
                _parentContainer.Controls.Add(cmbModeObj);


                cmbObj = new System.Windows.Forms.ComboBox();

                cmbObj.BackColor = System.Drawing.Color.White;
                cmbObj.FormattingEnabled = true;
                cmbObj.Location = new System.Drawing.Point(177, i * 22 + 47);
                cmbObj.Name = "cmbSignalGenFreqChnl" + i.ToString();
                cmbObj.Size = new System.Drawing.Size(100, 23);
                cmbObj.TabIndex = 3 * i + 2;
                cmbObj.Tag = i;

                cmbObj.SelectedIndexChanged += new EventHandler(CmbSigGenFrequency_SelectedIndexChanged);
                cmbObj.KeyPress += new KeyPressEventHandler(CmbSigGenFrequency_KeyPress);
                cmbObj.Leave += new EventHandler(CmbSigGenFrequency_Leave);

                cmbFreqArray[i] = cmbObj;
                _parentContainer.Controls.Add(cmbObj);

                cmbObj = new System.Windows.Forms.ComboBox();

                cmbObj.BackColor = System.Drawing.Color.White;
                cmbObj.FormattingEnabled = true;
                cmbObj.Location = new System.Drawing.Point(276, i * 22 + 47);
                cmbObj.Name = "cmbSignalGenLevelChnl" + i.ToString();
                cmbObj.Size = new System.Drawing.Size(100, 23);
                cmbObj.TabIndex = 3 * i + 3;
                cmbObj.Tag = i;

                cmbObj.SelectedIndexChanged += new EventHandler(CmbSigGenAmplitude_SelectedIndexChanged);
                cmbObj.KeyPress += new KeyPressEventHandler(CmbSigGenAmplitude_KeyPress);
                cmbObj.Leave += new EventHandler(CmbSigGenAmplitude_Leave);

                cmbAmplArray[i] = cmbObj;
                _parentContainer.Controls.Add(cmbObj);



            } // End of for loop
        }

        /// <summary>
        /// Commits the typed text when focus leaves, then redraws. The redraw shows the stored
        /// value in its formatted form, which also replaces text that failed to parse or was
        /// rejected.
        /// </summary>
        private void CmbSigGenAmplitude_Leave(object sender, EventArgs e)
        {
            ComboBox senderObj = (ComboBox)sender;
            SetAmplitude((int)senderObj.Tag, senderObj.Text);
            PopulateAmplitudeComboBox((int)senderObj.Tag);
        }

        private void CmbSigGenFrequency_Leave(object sender, EventArgs e)
        {
            ComboBox senderObj = (ComboBox)sender;
            SetFrequency((int)senderObj.Tag, senderObj.Text);
            PopulateFrequencyComboBox((int)senderObj.Tag);
        }

        /// <summary>
        /// Enables or disables the whole parent container, on the UI thread.
        /// </summary>
        public void EnableSgenControls(bool enable)
        {
            if (_parentContainer.InvokeRequired)
            {
                BooleanDelegate d = new BooleanDelegate(EnableSgenControls);
                _parentContainer.Invoke(d, new object[] { enable });
                return;
            }

            _parentContainer.Enabled = enable;
        }

        /// <summary>
        /// Lets through only hex digits, the letters of dB, FFS, milli and the x prefix, %, '.',
        /// '-', space and backspace. Enter or Tab commits the text, and any other key is swallowed
        /// by setting Handled.
        /// </summary>
        private void CmbSigGenAmplitude_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox senderObj = (ComboBox)sender;
            char key = char.ToUpper(e.KeyChar);

            // Digits and hex characters
            if ((key >= '0' && key <= '9') || (key >= 'A' && key <= 'F'))
                return;

            // Unit characters, backspace, space and sign
            if (key == 'X' || key == 'D' || key == 'B' || key == 'M' || key == 'F' || key == 'S' ||
                key == '%' || key == '.' || key == '\b' || key == ' ' || key == '-')
                return;

            // Enter or Tab parses the text and redraws, as leaving the box does.
            if (key == '\r' || key == '\t')
            {
                int index = (int)senderObj.Tag;
                SetAmplitude(index, senderObj.Text);
                PopulateAmplitudeComboBox(index);
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Lets through hex digits, the letters of Hz, kHz, f/fs, milli, micro and the x prefix,
        /// '/', '%', '.', space and backspace. It has no '-', since frequencies below zero are
        /// rejected.
        /// </summary>
        private void CmbSigGenFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox senderObj = (ComboBox)sender;
            char key = char.ToUpper(e.KeyChar);

            // Digits and hex characters
            if ((key >= '0' && key <= '9') || (key >= 'A' && key <= 'F'))
                return;

            // Unit characters, backspace and space
            if (key == 'X' || key == 'H' || key == 'Z' || key == 'M' || key == 'F' || key == 'S' ||
                key == '/' || key == 'K' || key == '%' || key == '.' || key == '\b' || key == ' ' ||
                key == 'U' || key == '\u00B5')
                return;

            if (key == '\r' || key == '\t')
            {
                int index = (int)senderObj.Tag;
                SetFrequency(index, senderObj.Text);
                PopulateFrequencyComboBox(index);
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Picking a dropdown entry changes only the display unit, since every entry holds the same
        /// value. Nothing is sent to the board.
        /// </summary>
        private void CmbSigGenAmplitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox senderObj = (ComboBox)sender;
            SetAmplitudeUnits((int)senderObj.Tag, senderObj.SelectedIndex);
        }

        private void CmbSigGenFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox senderObj = (ComboBox)sender;
            SetFrequencyUnits((int)senderObj.Tag, senderObj.SelectedIndex);
        }

        /// <summary>
        /// If the board rejects the mode, the combo is reset to the stored mode, so it never shows
        /// a mode the board did not accept.
        /// </summary>
        private void CmbSigGenMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            WelrevexComboBox senderObj = (WelrevexComboBox)sender;

            if (!SetGenMode((int)senderObj.Tag, senderObj.SelectedIndex))
            {
                PopulateModeComboBox((int)senderObj.Tag);
            }
        }
    }
}
