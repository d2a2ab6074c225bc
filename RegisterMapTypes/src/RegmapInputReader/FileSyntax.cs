/*
 * Literal markers and label prefixes of the register-map text format: a bit-field start marker,
 * line separators, and labels for the name, address name, address, leftmost start bit, type,
 * access, restrictions, width, default state and key.
 */
using System;

namespace RegmapInputReader
{
    static class FileSyntax
    {
        public static string lineComma = ",";
        public static string CRLF = "\r\n";
        public static string LF = "\n";
        public static string bfStart = "##BITFIELD_START##";

        public static string bfName = "Bitfield Name: "; 
        public static string regAddrName = "Address Name: ";  
        public static string regAddrDec = "Address: "; 
        public static string bfStartBitPos = "Start Bit Location, leftmost (7-0): ";  
        
        public static string bfType = "Type: "; 
        public static string bfAccess = "Access: "; 
        public static string bfRest = "Restrictions: "; 
        public static string bfWidth = "Width: "; 
        public static string bfPOR = "Default State: "; 
        public static string bfKey = "Key: ";
      
    }
}
