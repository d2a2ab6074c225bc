using System;

namespace Welrevex.CmodComm.RegBuilder
{
    /// <summary>
    /// A colour scheme of thirteen 24-bit RGB values held in uint, one per UI role. ToString prints
    /// it back as a constructor call so that a tuned scheme can be pasted into source.
    /// </summary>
    public class ColorScheme_t
    {
        public uint Background;
        public uint Alt_Background;
        public uint Outline;
        public uint Inactive_Section;
        public uint Borders;
        public uint Main_Text;
        public uint Light_Blue;
        public uint Links;
        public uint Active_Element;
        public uint Followed_Link;
        public uint Status_Warning;
        public uint Status_OK;
        public uint Stats_Error_Alert;
        /// <summary>
        /// The default scheme. Any change here also changes the default text that ToString prints.
        /// </summary>
        public ColorScheme_t()
        {
            Background = 0xFFFFFF;
            Alt_Background = 0xDDDDDD;
            Outline = 0xCECECE;
            Inactive_Section = 0xADADAD;
            Borders = 0x6C6F70;
            Main_Text = 0x000000;
            Light_Blue = 0x9EC3DE;
            Links = 0x00B2A9;
            Active_Element = 0x6E2585;
            Followed_Link = 0x969696;
            Status_Warning = 0xFFC220;
            Status_OK = 0x99C64C;
            Stats_Error_Alert = 0xFF0000;
        }

        /// <summary>
        /// The parameter order must match the numbered field order that ToString prints, or pasted
        /// output would assign colours to the wrong roles.
        /// </summary>
        public ColorScheme_t(uint background, uint alt_Background, uint outline, uint inactive_Section, uint borders, uint main_Text, uint light_Blue, uint links, uint active_Element, uint followed_Link, uint status_Warning, uint status_OK, uint stats_Error_Alert)
        {
            Background = background;
            Alt_Background = alt_Background;
            Outline = outline;
            Inactive_Section = inactive_Section;
            Borders = borders;
            Main_Text = main_Text;
            Light_Blue = light_Blue;
            Links = links;
            Active_Element = active_Element;
            Followed_Link = followed_Link;
            Status_Warning = status_Warning;
            Status_OK = status_OK;
            Stats_Error_Alert = stats_Error_Alert;
        }

        /// <summary>
        /// Writes the values with x6, so each one prints as six lower-case hex digits, for example
        /// 0x00b2a9 for Links. A value above 0xFFFFFF prints more than six digits. The last entry
        /// has no trailing comma so that the text stays a valid argument list.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ColorScheme_t(\r\n" +
                "\t// ColorScheme_t.1::Background\r\n" +
                "\t0x{0:x6}, \r\n" +
                "\t// ColorScheme_t.2::Alt_Background\r\n" +
                "\t0x{1:x6}, \r\n" +
                "\t// ColorScheme_t.3::Outline\r\n" +
                "\t0x{2:x6}, \r\n" +
                "\t// ColorScheme_t.4::Inactive_Section\r\n" +
                "\t0x{3:x6}, \r\n" +
                "\t// ColorScheme_t.5::Borders\r\n" +
                "\t0x{4:x6}, \r\n" +
                "\t// ColorScheme_t.6::Main_Text\r\n" +
                "\t0x{5:x6}, \r\n" +
                "\t// ColorScheme_t.7::Light_Blue\r\n" +
                "\t0x{6:x6}, \r\n" +
                "\t// ColorScheme_t.8::Links\r\n" +
                "\t0x{7:x6}, \r\n" +
                "\t// ColorScheme_t.9::Active_Element\r\n" +
                "\t0x{8:x6}, \r\n" +
                "\t// ColorScheme_t.10::Followed_Link\r\n" +
                "\t0x{9:x6}, \r\n" +
                "\t// ColorScheme_t.11::Status_Warning\r\n" +
                "\t0x{10:x6}, \r\n" +
                "\t// ColorScheme_t.12::Status_OK\r\n" +
                "\t0x{11:x6}, \r\n" +
                "\t// ColorScheme_t.13::Stats_Error_Alert\r\n" +
                "\t0x{12:x6} \r\n" +
                "\t);"
                , Background
                , Alt_Background
                , Outline
                , Inactive_Section
                , Borders
                , Main_Text
                , Light_Blue
                , Links
                , Active_Element
                , Followed_Link
                , Status_Warning
                , Status_OK
                , Stats_Error_Alert
                );
        }
    }
    /// <summary>
    /// Describes one device register: the command sequences that write it and read it, and where
    /// the value bits go in and come out of those sequences.
    /// </summary>
    public class Register_t
    {
        public string Name;
        public string Description;
        public int RegisterAddressIndex;
        public CmodCommandSequence_t OnWriteSequence;
        /// <summary>
        /// Tells where bits of the written value are placed inside OnWriteSequence. The three
        /// arrays are read in parallel, so they must have the same length.
        /// </summary>
        public CmodCommandInsertionSpec_t Data_Insertion_Spec;
        public CmodCommandSequence_t OnReadSequence;
        /// <summary>
        /// Tells where bits of the read result are taken from the replies to OnReadSequence. The
        /// arrays are parallel, as in the insertion spec.
        /// </summary>
        public CmodResultExtractionSpec_t Result_Extraction_Spec;
        public int InitalValue;
        public MapNameOfBitfield_t NameOfBitfield;
        public string Attributes;
    }
    public class CmodCommandSequence_t
    {
        /// <summary>
        /// Holds one byte array per command. CommandIndex values in the specs index this outer
        /// array.
        /// </summary>
        public byte[][] CmodCommandSequence;
    }
    public class CmodCommandInsertionSpec_t
    {
        /// <summary>
        /// Entry i masks the value bits that go to byte CommandByteIndex[i] of command
        /// CommandIndex[i].
        /// </summary>
        public uint[] ValueBitMask;
        public int[] CommandIndex;
        public int[] CommandByteIndex;
    }
    public class CmodResultExtractionSpec_t
    {
        /// <summary>
        /// Entry i masks the value bits taken from byte ResultByteIndex[i] of the reply to command
        /// CommandIndex[i].
        /// </summary>
        public uint[] ValueBitMask;
        public int[] CommandIndex;
        public int[] ResultByteIndex;
    }
    /// <summary>
    /// Odd values above 1 are high byte first (HL) and even values are low byte first (LH). Zero
    /// means the width is not yet chosen.
    /// </summary>
    public enum AddrWidthSpecifierEnum
    {
        AddrWidthUndefined = 0,

        AddrWidth8bit = 1,
        AddrWidth16bit_LH = 2,
        AddrWidth16bit_HL = 3,

        AddrWidth24bit_LH = 4,
        AddrWidth24bit_HL = 5,

        AddrWidth32bit_LH = 6,
        AddrWidth32bit_HL = 7
    }
    /// <summary>
    /// Uses the same coding as AddrWidthSpecifierEnum: HL is high byte first, LH is low byte first,
    /// and zero is undefined.
    /// </summary>
    public enum DataWidthSpecifierEnum
    {
        DataWidthUndefined = 0,

        DataWidth8bit = 1,
        DataWidth16bit_LH = 2,
        DataWidth16bit_HL = 3,

        DataWidth24bit_LH = 4,
        DataWidth24bit_HL = 5,

        DataWidth32bit_LH = 6,
        DataWidth32bit_HL = 7
    }
    /// <summary>
    /// How the address
    /// and "1st byte" in a command are encoded.
    /// </summary>
    public enum FirstByteFormatEnum
    {
        /// <summary>
        /// REG 8-bit address in 1st byte.  7-bit addr, and RD/WR in a single byte
        /// </summary>
        RegAddrFF,
        /// <summary>
        /// COMMS byte in 1st byte until reaching address field.  This is a whole byte.
        /// </summary>
        CommsFF,
        /// <summary>
        /// REG 7-bit address in MSB bits, 1-bit RD/WR-LSB
        /// </summary>
        RegAddr7F_RW,
        /// <summary>
        /// COMMS 7-bits MSB until reaching address field. 1-bit RD/WR-LSB
        /// </summary>
        Comms7F_RW,
        /// <summary>
        /// REG 6-bit addresss MSB field, 2-bits COMMS field, 1-bit RD/WR-LSB
        /// </summary>
        RegAddr3F_RW_Comms01,
        /// <summary>
        /// COMMS 7-bits MSB until reaching address field. 
        /// REG 2-bits address field. 1-bit RD/WR-LSB
        /// </summary>
        Comms3F_RW_RegAddr01,
        /// <summary>
        /// REG 5-bit addresss MSB field, 3-bits COMMS field, 1-bit RD/WR-LSB
        /// </summary>
        RegAddr1F_RW_Comms03,
        /// <summary>
        /// COMMS 5-bits MSB until reaching address field, 
        /// REG 3-bits address field,1-bit RD/WR-LSB
        /// </summary>
        Comms1F_RW_RegAddr03,
        /// <summary>
        /// REG 4-bit addresss MSB field, 4-bits COMMS field, 1-bit RD/WR-LSB
        /// </summary>
        RegAddr0F_RW_Comms07,
        /// <summary>
        /// COMMS 4-bits MSB until reaching address field, 
        /// REG 4-bits address field, 1-bit RD/WR-LSB
        /// </summary>
        Comms0F_RW_RegAddr07,
        /// <summary>
        /// REG 3-bit addresss MSB field, 5-bits COMMS field, 1-bit RD/WR-LSB
        /// </summary>
        RegAddr07_RW_Comms0F,
        /// <summary>
        /// COMMS 3-bits MSB until reaching address field, 
        /// REG 5-bits address field, 1-bit RD/WR-LSB
        /// </summary>
        Comms07_RW_RegAddr0F,
        /// <summary>
        /// REG 2-bit addresss MSB field, 6-bits COMMS field, 1-bit RD/WR-LSB
        /// </summary>
        RegAddr03_RW_Comms1F,
        /// <summary>
        /// COMMS 2-bits MSB until reaching address field, 
        /// REG 6-bits address field, 1-bit RD/WR-LSB
        /// </summary>
        Comms03_RW_RegAddr1F,
        /// <summary>
        /// 7-bit REG field until COMMS, then 6-bit COMMS field
        /// </summary>
        RegAddr01_RW_Comms3F,
        /// <summary>
        /// 7-bit COMMS field until REG, then 6-bit REG field
        /// </summary>
        Comms01_RW_RegAddr3F,
        /// <summary>
        /// REG or resume a Multibyte Com. In a 2-Byte operation payload 2nd byte, 
        /// there is only 7 bits of interleaved Register + Comms. The exception is 
        /// a nibble mode that has 4-bits of address and 3-bits of comms.
        /// Comms 7-bit broadcast; in 2nd byte of multibyte operation until 
        /// reaching register field, then it is Register + 
        /// 1-bit RD/WR-LSB or registers that index a num of bytes
        /// </summary>
        RW_Comms7F,
        /// <summary>
        /// COMMS or resume a Multibyte Com. In a 2-Byte operation payload 2nd byte,
        /// there is only 7 bits of interleaved Register + Comms.
        /// Register 7-bit broadcast; in 2nd byte of multibyte operation until 
        /// reaching comms field, then it is Comms + 
        /// 1-bit RD/WR-LSB
        /// </summary>
        RW_RegAddr7F
    }
    public enum PhysicalInterfaceEnum
    {
        /// <summary>
        /// not yet defined
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Cmod has only 1xSPI bus channel (CS0)
        /// </summary>
        SPI = 1,
        /// <summary>
        /// Addresses on this bus are passed as 8-bit values, as deviceAddr8 in ICmodCommStringWrite
        /// shows.
        /// </summary>
        I2C = 2
    }
    public class NamedSequenceMap_t
    {
    }
    public class MapNameOfBitfield_t
    {
    }
}
