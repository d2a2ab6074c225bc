using System;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Text.RegularExpressions;

namespace RegisterMapTypes
{
    /// <summary>
    /// A parser for IPXACT XML-based PDP register maps
    /// </summary>
    class PDPXmlParser
    {
        /*-----------------------Constant Strings----------------------------*/
        private const string nmspace = "http://www.spiritconsortium.org/XMLSchema/SPIRIT/1685-2009";

        // The keyword used to designate when a bit-field spans across multiple registers
        private const string multiRegisterBitFieldDesignator = "::";

        // A large number of XML tag names (since they're repeated often
        private const string nameTagName = "name";
        private const string valueTagName = "value";
        private const string displayNameTagName = "displayName";
        private const string descriptionTagName = "description";
        private const string addressBlockTagName = "addressBlock";
        private const string baseAddressTagName = "baseAddress";
        private const string registerTagName = "register";
        private const string addressOffsetTagName = "addressOffset";
        private const string resetTagName = "reset";
        private const string bitFieldTagName = "field";
        private const string bitFieldOffsetTagName = "bitOffset";
        private const string bitFieldWidthTagName = "bitWidth";
        private const string accessTypeTagName = "access";
        private const string parametersTagName = "parameters";
        private const string vendorExtensionsTagName = "vendorExtensions";

        /*-----------------------------------------------------------------------------*/

        internal int registerAddressWidth { get; private set; }

        /// <summary>
        /// The address width starts at 8 bits and widens only when a larger address is read.
        /// </summary>
        internal PDPXmlParser()
        {
            // Default to the minimum register address width
            registerAddressWidth = 8;
        }

        /*----------------------------------------------------------------------------------------*/
        /*definitive function to read regmap file*/
        /*this method stores every bit field it reads in the register map store*/
        internal void ReadMainRegMapFile(System.IO.Stream pdpFileStream, RegMapStore regStore)
        {
            try
            {
                //use input resource to make XElement object
                XElement xmlElem = XElement.Load(pdpFileStream);

                BitField currentBF;

                XName addrBlkName = XName.Get(addressBlockTagName, nmspace);
                XName regName = XName.Get(registerTagName, nmspace);
                XName bitFieldName = XName.Get(bitFieldTagName, nmspace);

                //read these addressBlock tags
                foreach (System.Xml.Linq.XElement addrBlockElem in xmlElem.Descendants(addrBlkName))
                {
                    //extract baseAddress tags
                    int currentBaseAddr = processBaseAddrTag(addrBlockElem);

                    //get the export_to_datasheet tag for this address block; without it no bit field of the block is exported
                    bool exportToDatasheetDefaultForUndefinedBitFields = processExportToDatasheetTag(addrBlockElem);

                    //read in these Reg tags
                    foreach (System.Xml.Linq.XElement regElem in addrBlockElem.Elements(regName))
                    {
                        /*REGISTERS*/

                        // save the registerDisplayName tag (Used to reference the address in datasheet form)
                        string currentRegDisplayName = processDisplayNameTag(regElem).Trim();

                        //extract addressOffset tags
                        processAddrOffTag(regElem, currentBaseAddr, out int currentRegAddress);

                        //extract reset tags
                        int currentRegDefaultValue = processResetTag(regElem);

                        //the register's export_to_datasheet tag is only checked when its address block is exported
                        bool exportToDatasheetDefaultForBitField = exportToDatasheetDefaultForUndefinedBitFields ? processExportToDatasheetTag(regElem) : false;

                        //if this register address is greater than 8-bits, the register address width is widened to 16 bits
                        if (currentRegAddress > 255)
                            registerAddressWidth = 16;

                        //read in these field tags
                        foreach (XElement bitFieldElem in regElem.Elements(bitFieldName).Reverse())
                        {
                            string bfName = processNameTag(bitFieldElem).Trim();

                            /*BIT FIELD*/
                            if (bfName.Contains(multiRegisterBitFieldDesignator))
                            {
                                currentBF = new BitFieldFragment();
                            }
                            else
                            {
                                currentBF = new BitField();
                            }

                            //extract registerAddresss tags
                            currentBF.RegisterAddress = currentRegAddress;

                            //extract registerDisplayName tags
                            currentBF.RegisterName = currentRegDisplayName;

                            //extract name tags
                            currentBF.Name = bfName;

                            //extract displayName tags
                            currentBF.DisplayName = processDisplayNameTag(bitFieldElem).Trim();

                            //extract description tags
                            currentBF.Description = processDescTag(bitFieldElem);

                            //extract width tags
                            currentBF.Width = processBitWidthTag(bitFieldElem);

                            //extract offset tags
                            currentBF.Offset = processBitOffTag(bitFieldElem);

                            //extract access tags and make sure we are only using supported access types
                            currentBF.AccessType = processAccessTag(bitFieldElem);

                            //this parser currently cannot support any write inhibts, so this can be part of the descriptive text
                            currentBF.WriteAccessRestrictionBlockEnableBitFieldName = "";

                            //resetValue Tag
                            currentBF.ResetValue = (currentRegDefaultValue >> currentBF.Offset) & (255 >> (8 - currentBF.Width));

                            //the bit field's export_to_datasheet tag is only checked when its register is exported
                            currentBF.ExportToDatasheet = exportToDatasheetDefaultForBitField ? processExportToDatasheetTag(bitFieldElem) : false;

                            //audienceLevel tag
                            currentBF.AudienceLevel = processAudienceLevelTag(bitFieldElem);

                            if (currentBF is BitFieldFragment)  // Just to prevent an unnecessary regex search every Register-BitField pair
                            {
                                //regex me pl0x
                                Regex rx = new Regex(@"(\w+)::([0-9]+):?([0-9]*)::");    // Detects the multi-register BF template starting & ending range size values
                                Match match = rx.Match(currentBF.Name);
                                (currentBF as BitFieldFragment).BaseName = match.Groups[1].Value;             // Extract the 'bfName' from 'bfName::#::'
                                // Extract the 'x' in ##:x, a range which could be just a single value
                                if (match.Groups[3].Value == "")
                                    (currentBF as BitFieldFragment).LowRangeBit = Convert.ToInt32(match.Groups[2].Value);
                                else
                                    (currentBF as BitFieldFragment).LowRangeBit = Convert.ToInt32(match.Groups[3].Value);
                            }

                            // Store the final BitField
                            regStore.AddBitField(currentBF);
                        }
                        
                    }
                }

                // Make sure all Multi-Register Bit Fields are fully defined
                foreach (var item in regStore.BitFields.Values.Where(x => x is MultiRegisterBitField))
                {
                    if (!(item as MultiRegisterBitField).Valid) throw new InvalidDataException("Multi-Register Bit Field: " + item.Name + " has incomplete bit field fragments");
                }
            }
            catch (IOException ex) { throw ex; }
        }

        /*this function outputs the value of the name within the element as a string*/
        private string processNameTag(XElement elem)
        {
            //attributes
            string reg;
            XName regName = XName.Get(nameTagName, nmspace);
            //extract the value from the xml element via element attribute
            reg = elem.Element(regName).Value;
            return reg;
        }

        private int processValueTag(XElement elem)
        {
            //attributes
            string reg;
            XName regName = XName.Get(valueTagName, nmspace);
            //extract the value from the xml element via element attribute
            reg = elem.Element(regName).Value;
            return Convert.ToInt32(reg);
        }


        private string processDisplayNameTag(XElement elem)
        {
            //remove the bit range tag if we have one
            XName regName = XName.Get(displayNameTagName, nmspace);
            // Removes the "::hi:lo::" range marker so fragment display names match their base
            // name.
            return Regex.Replace(elem.Element(regName).Value,
                "::([0-9]+):?([0-9]*)::",
                "");
        }

        /*this function returns the description without its first word and without tabs*/
        private string processDescTag(XElement elem)
        {
            //attributes
            XName regName = XName.Get(descriptionTagName, nmspace);
            XElement subElem = elem.Element(regName);

            if (!subElem.Value.Contains(' '))
                return subElem.Value.Replace("\t", string.Empty);
            return subElem.Value.Substring(subElem.Value.IndexOf(' ')).Trim().Replace("\t", string.Empty);
        }

        /*this function outputs the value as an integer*/
        private int processAddrOffTag(XElement elem, int baseAddress, out int addr)
        {
            int addrOff = 0;
            XName addrOffName = XName.Get(addressOffsetTagName, nmspace);
            addrOff = Convert.ToInt32(elem.Element(addrOffName).Value.Replace("0x", ""), 16); //get register attribute
            addr = baseAddress + addrOff;
            return addrOff;
        }

        private int processBaseAddrTag(XElement elem)
        {
            //attributes
            int addrBase;
            XName addrBaseName = XName.Get(baseAddressTagName, nmspace);
            addrBase = Convert.ToInt32(elem.Element(addrBaseName).Value.Replace("0x", ""), 16); //get register attribute
            return addrBase;
        }

        /*this function outputs the value as an integer*/
        private int processBitOffTag(XElement elem)
        {
            //attributes
            int bitOff;
            XName bitOffName = XName.Get(bitFieldOffsetTagName, nmspace);
            bitOff = Convert.ToInt32(elem.Element(bitOffName).Value); //get register attribute
            return bitOff;
        }

        /*this function outputs the value as an integer*/
        private int processBitWidthTag(XElement elem)
        {
            //attributes
            int width;
            XName widthName = XName.Get(bitFieldWidthTagName, nmspace);
            width = Convert.ToInt32(elem.Element(widthName).Value); //get register attribute
            return width;
        }


        /*this function outputs the value as ACCESS_TYPE.type*/
        private AccessType processAccessTag(XElement elem)
        {
            //attributes
            XName accessName = XName.Get(accessTypeTagName, nmspace);
            XElement subElem = elem.Element(accessName);

            //convert type to a string that can be checked.
            switch (subElem.Value)
            {
                case "read-write":
                    return AccessType.ReadWrite;
                case "read-only":
                    return AccessType.Read;
                case "write-only":
                    return AccessType.Write;
                // Any other access value, including read-writeOnce, aborts the whole read.
                default:
                    throw new IOException("Access Type is invalid.");
            }
        }

        /*this function outputs the reset value as an integer*/
        private int processResetTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            XName resetName = XName.Get(resetTagName, nmspace);
            XElement subElem = elem.Element(resetName);

            return processValueTag(subElem);
        }
        private bool processExportToDatasheetTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            XName vendorExtensionsName = XName.Get(vendorExtensionsTagName, nmspace);

            foreach (XElement vendorExtension in elem.Elements(vendorExtensionsName).Descendants())
            {
                if (vendorExtension.Value == "export_to_datasheet")
                {
                    // The value is taken from the element right after the matching one; a
                    // case-insensitive "yes" exports, and anything else does not.
                    if (!((XElement)vendorExtension.NextNode).Value.ToUpper().Equals("YES")) return false;

                    else return true;
                }
            }
            return false;
        }
        private AudienceLevel processAudienceLevelTag(System.Xml.Linq.XElement elem)
        {
            //attributes
            XName parameterName = XName.Get(parametersTagName, nmspace);

            foreach (XElement parameter in elem.Elements(parameterName).Descendants())
            {
                if (parameter.Value == "_audience_level")
                {
                    // 1 means Test, 2 means Internal, and any other value or a missing tag means
                    // Normal.
                    if (((XElement)parameter.NextNode).Value == "1")
                        return AudienceLevel.Test;
                    else if (((XElement)parameter.NextNode).Value == "2")
                        return AudienceLevel.Internal;
                    else
                        return AudienceLevel.Normal;
                }
            }

            return AudienceLevel.Normal;
        }
    }

}
