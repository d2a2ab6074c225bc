/*
 * Holds plain data records for register bitfields and address blocks, plus a static table of
 * string constants for writing and recognizing register-map text. The constants fall into two
 * groups. The first is element names meant to sit between the start and end tag templates. The
 * second is labelled line prefixes for a bitfield record format, where each value follows its
 * label inside double quotes and the line ends with a comma.
 */
using System;
using System.Collections.Generic;

namespace PDPInputReader
{
    /// <summary>
    /// Flat record for one bitfield with no methods or validation, so every string starts as null
    /// and every number as zero until a caller sets it.
    /// </summary>
    internal class BitField
    {      
        internal int regAddress;
        internal string displayName;
        internal string regDisplayName;
        internal string description;
        internal string name;
        internal string bfName;
        internal int offset;
        internal int startBit_lefSide;
        internal string typeRW;
        internal string accessDSR;
        internal string restrictionBF;
        internal int width;
        internal int bitDefaultValue;
        internal string key;
    }

    /// <summary>
    /// Flat record for one address block; like BitField it only stores values and checks none of
    /// them.
    /// </summary>
    internal class Block
    {
        internal string blockName;
        internal string blockDisplayName;
        internal string blockDesc;
        internal int baseAddr;
        internal int range;
        internal int width;
        internal string usage;
    }

    internal static class FileSyntax
    {

        internal static string[] accessType = new string[]{"Restricted","Static","Dynamic"};
        /// <summary>
        /// Maps the long access words to short codes, so "read-write" becomes "RW". Looking up any
        /// other word through the indexer throws KeyNotFoundException.
        /// </summary>
        internal static Dictionary<string, string> type = new Dictionary<string, string>() { {"read-only","R"}, {"write-only","W"}, {"read-write","RW"} };

        /// <summary>
        /// The empty string is one of the keys, so a blank key still resolves to a code instead of
        /// failing the lookup.
        /// </summary>
        internal static Dictionary<string, string> keyType = new Dictionary<string, string>() { { "", "N" }, { "2", "I" }, { "1", "T" } };


        /// <summary>
        /// lineComma closes every labelled value line, so a reader has to strip it along with the
        /// quotes before converting the value.
        /// </summary>
        internal static string lineComma = ",";
        internal static string CRLF = "\r\n";
        internal static string LF = "\n";

        internal static string multiBitTag = "::";

        internal static string startTag = "<spirit:>";
        /// <summary>
        /// startInd is the index of '&gt;' in "&lt;spirit:&gt;", which is 8. It is computed once,
        /// when the static fields are initialized.
        /// </summary>
        internal static int startInd = startTag.IndexOf(">");
        internal static string endTag = "</spirit:>";
        /// <summary>
        /// endInd is the index of '&gt;' in "&lt;/spirit:&gt;", which is 9, one more than startInd
        /// because of the slash.
        /// </summary>
        internal static int endInd = endTag.IndexOf(">");
        /// <summary>
        /// endTag_Blank closes an element that has no content.
        /// </summary>
        internal static string endTag_Blank = "/>";

        /// <summary>
        /// The {{alignment}} text is a placeholder inside the attribute value, not a literal
        /// alignment.
        /// </summary>
        internal static string spBank_Align = "bank spirit:bankAlignment=\"{{alignment}}\"";
        internal static string spBank = "bank";
        internal static string spRegFile = "registerFile";
        internal static string spAltRegs = "alternateRegisters";
        internal static string spName = "name";
        internal static string spValue = "value";
        internal static string spDisplayName = "displayName";
        internal static string spDesc = "description";
        internal static string spComp = "component";
        internal static string spVendor = "vendor";
        internal static string spLib = "library";
        internal static string spVer = "version";
        internal static string spMaps = "memoryMaps";
        internal static string spMap = "memoryMap";
        internal static string spAddrUnitBits = "addressUnitBits";
        internal static string spBlock = "addressBlock";
        internal static string spBaseAddress_resolve = "baseAddress spirit:resolve=\"immediate\"";
        /// <summary>
        /// This differs from spBaseAddress_resolve only in using single quotes around the attribute
        /// value instead of double quotes.
        /// </summary>
        internal static string spBaseAddress_resolve_new = "baseAddress spirit:resolve='immediate'";
        internal static string spBaseAddress = "baseAddress";
        internal static string spRange = "range";
        internal static string spWidth = "width";
        internal static string spUsage = "usage";
        internal static string spReg = "register";
        internal static string spAddrOff = "addressOffset";
        internal static string spSize = "size";
        internal static string spReset = "reset";
        internal static string spAltGroups = "alternateGroups";
        internal static string spAltGroup = "alternateGroup";
        internal static string spField = "field";
        internal static string spBitOff = "bitOffset";
        internal static string spBitWidth = "bitWidth";
        internal static string spAccess = "access";
        internal static string modWriteV = "modifiedWriteValue";
        internal static string readAct = "readAction";
        internal static string spEnums = "enumeratedValues";
        internal static string spEnum = "enumeratedValue";
        internal static string spParams = "parameters";
        internal static string spParam = "parameter";
        internal static string spVendExt = "vendorExtensions";
        internal static string contour = "contour";
        internal static string cItemParent = "contourItemParent";
        internal static string cIpPaths = "contourIpPaths";
        internal static string cIpPath = "contourIpPath";
        internal static string cID = "contourId";
        internal static string cFields = "contourFields";
        internal static string cField = "contourField";
        internal static string cName = "name";
        internal static string cValue = "value";
        internal static string cItemUp = "contourItemUpstream";


        /// <summary>
        /// Labelled prefixes for the bitfield text format, where each record starts with bfStart on
        /// its own line. These labels match the text FileReader.ReadFile searches for, except for
        /// the trailing space, which the reader does not require.
        /// </summary>
        internal static string bfStart = "##BITFIELD_START##";
        internal static string bfName = "Bitfield Name: ";
        internal static string regAddrName = "Address Name: ";
        internal static string regAddrDec = "Address: ";
        internal static string bfStartBitPos = "Start Bit Location, leftmost (7-0): ";
        internal static string bfType = "Type: ";
        internal static string bfAccess = "Access: ";
        internal static string bfRest = "Restrictions: ";
        internal static string bfWidth = "Width: ";
        internal static string bfPOR = "Default State: ";
        internal static string bfKey = "Key: ";

    }
    
}
