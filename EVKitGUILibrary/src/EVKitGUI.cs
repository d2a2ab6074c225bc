/*
 * Handles the main form's device connection lifecycle and relays bit-field reads and writes from
 * child forms to the device. Connecting first finds the interface, then probes I2C addresses or
 * enumerates SoundWire slaves. It fills the active-address combo box, the shared bus list, the ID
 * dictionaries and the test-mode flags, then switches to eval mode. Any failure falls back to demo
 * mode, which clears the same state and lists every candidate address instead. Bit-field handlers
 * keep the shared register model in GlobalBFC in step with the hardware, batching work per
 * register address and redrawing the register map after each register.
 */
using Audio;
using WelrevexStyle;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVKitGUILibrary.Properties;
using Bitfield = RegmapInputReader.BitField;

namespace EVKitGUILibrary
{
	public partial class EVKitGUI : Form
	{
		#region Event Handlers
		/// <summary>
		/// Applies each field's new value to the shared register model first, then writes each
		/// affected register once, so fields sharing a register end up in a single byte. Example:
		/// two fields at address 0x10 yield one pair (0x10, combined byte). An unknown name throws
		/// before any I2C write, but fields earlier in the list have already been changed in the
		/// model.
		/// </summary>
		private void InterruptsForm_BitFieldsChanged(object sender, List<BitFieldNameValuePair> bitFields)
		{
			// Gather together the ordered list of bit fields
			List<int> orderedByteAddrToWrite = new List<int>();

			foreach (BitFieldNameValuePair bitField in bitFields)
			{
				Bitfield bf;
				GlobalBFC.BFC.name_to_BitField_Dict.TryGetValue(bitField.Name, out bf);
				if (bf == null)
				{
					throw new ArgumentException("Bit Field, '" + bitField.Name + "', does not exist.");
				}

				// Update the Bit field value
				bf.BitFieldBitsValue = bitField.Value;

				// The list keeps first-seen order and drops repeats, so registers are written in
				// the order their fields were given.
				if (!orderedByteAddrToWrite.Contains(bf.address))
				{
					orderedByteAddrToWrite.Add(bf.address);
				}
			}

			// fill in the address and new value of each changed register
			List<Tuple<int, int>> addressValuePairs = new List<Tuple<int, int>>();
			foreach (int regAddr in orderedByteAddrToWrite)
			{
				// getValueOfByte runs only after every field has been updated, so the byte carries
				// all changes for that register.
				addressValuePairs.Add(new Tuple<int, int>(regAddr, GlobalBFC.BFC.getValueOfByte(regAddr)));
				this.regMap.populateHexvalues(regAddr);
			}

			this.I2C_writeBytesAndLog(addressValuePairs);
		}

		/// <summary>
		/// Reads the whole register holding the field, stores it in the model, then returns only
		/// the field's bits. The out parameter first receives the raw byte from the read and is
		/// then replaced by the field value. Returns true whenever it completes; an unknown name
		/// throws instead.
		/// </summary>
		private bool InterruptsForm_RequestBitFieldRead(object sender, string name, out int value)
		{
			Bitfield bf;
			GlobalBFC.BFC.name_to_BitField_Dict.TryGetValue(name, out bf);
			if (bf == null)
			{
				throw new ArgumentException("Bit Field, '" + name + "', does not exist.");
			}

			// access the byte register address
			this.I2C_readByteAndLog(bf.address, out value);
			// The byte is stored in the model before the field value is taken from it on the next
			// line.
			GlobalBFC.BFC.setValueOfByte(bf.address, value);
			value = (int)bf.BitFieldBitsValue;

			// Redraw the control page
			this.regMap.populateHexvalues(bf.address);

			return true;
		}

		/// <summary>
		/// Collects the distinct register addresses for all names, reads them in one call, updates
		/// the model and register map for each returned pair, then builds values in the order of
		/// names. Unknown names throw before any read.
		/// </summary>
		private bool InterruptsForm_RequestBitFieldsRead(object sender, List<string> names, out List<BitFieldNameValuePair> values)
		{
			List<int> orderedByteAddrToRead = new List<int>();
			values = new List<BitFieldNameValuePair>();

			foreach (string name in names)
			{
				Bitfield bf;
				GlobalBFC.BFC.name_to_BitField_Dict.TryGetValue(name, out bf);
				if (bf == null)
				{
					throw new ArgumentException("Bit Field, '" + name + "', does not exist.");
				}

				if (!orderedByteAddrToRead.Contains(bf.address))
				{
					orderedByteAddrToRead.Add(bf.address);
				}
			}

			// read the relevant registers
			orderedByteAddrToRead.Sort();
			List<Tuple<int, int>> regAddrAndVals;
			this.I2C_readBytesAndLog(orderedByteAddrToRead, out regAddrAndVals);

			foreach (Tuple<int, int> regAddrAndVal in regAddrAndVals)
			{
				// Update the relevant bit fields
				GlobalBFC.BFC.setValueOfByte(regAddrAndVal.Item1, regAddrAndVal.Item2);

				// Redraw the control page
				regMap.populateHexvalues(regAddrAndVal.Item1);
			}

			// Every name was checked in the first loop, so the dictionary indexer here finds it; a
			// repeated name gives a repeated entry.
			foreach (string name in names)
			{
				values.Add(new BitFieldNameValuePair(name, (int)GlobalBFC.BFC.name_to_BitField_Dict[name].BitFieldBitsValue));
			}

			return true;
		}

		/// <summary>
		/// Re-probes every candidate address and rebuilds the combo box, since enabling or
		/// disabling the group address changes which addresses answer. enableStatus is not read;
		/// presence is judged only by probing.
		/// </summary>
		private void BlockDiagramForm_I2CGroupAddressEnableChanged(object sender, bool enableStatus)
		{
			comboBoxActiveDeviceAddress.Items.Clear();
			foreach (int address in ValidI2CAddresses)
			{
				if (SingletonConn.GlobalConn.GCON.isDUTPresent_operator(address))
				{
					comboBoxActiveDeviceAddress.Items.Add("0x" + address.ToString("X2"));
				}
			}

			// Group mode counts as available only when the group address itself answered the
			// probe.
			groupAddressModeEnabled = comboBoxActiveDeviceAddress.Items.Contains("0x" + Universals.I2C_GROUP_ADDRESS.ToString("X2"));

			// When the group address was active, the first listed address takes over; this needs
			// at least one address to have answered.
			if (Universals.I2C_ADDRESS == Universals.I2C_GROUP_ADDRESS)
			{
				// Example: item "0x3A" becomes "3A", parsed base 16 to 58.
				Universals.I2C_ADDRESS = Convert.ToInt32(comboBoxActiveDeviceAddress.Items[0].ToString().Replace("0x", ""), 16);
				comboBoxActiveDeviceAddress.SelectedIndex = 0;
				blockDiagramForm.SetAddrLabel(comboBoxActiveDeviceAddress.SelectedItem.ToString());

				writeToStatusStrip(string.Format("Active Device: 0x{0}", Universals.I2C_ADDRESS.ToString("X2")), ssIndex.Hardware);
			}
			else
			{
				// The current address is reselected by its text. If it is no longer present,
				// SelectedItem stays null and the label shows no address.
				comboBoxActiveDeviceAddress.SelectedItem = "0x" + Universals.I2C_ADDRESS.ToString("X2");
				blockDiagramForm.SetAddrLabel((comboBoxActiveDeviceAddress.SelectedItem ?? "0x__").ToString());
			}
		}

		#endregion Event Handlers

		#region Event Callbacks

		private void buttonConnect_Click(System.Object sender, System.EventArgs e)
		{
			I2CController_attemptConnectToggle();
		}

		private void I2CController_attemptConnectToggle()
		{
			// Dispatch follows the button caption, which enterEvalMode sets to "Disconnect" and
			// enterDemoMode to "Connect"; any other caption does nothing.
			if (buttonConnect.Text == "Connect")
			{
				I2CController_Connect();
			}
			else if (buttonConnect.Text == "Disconnect")
			{
				I2CController_Disconnect();
			}
		}

		private void connectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			I2CController_Connect();
		}

		private void I2CController_Connect()
		{
			// Order matters: the interface is found, addressing state is reset, devices are
			// discovered for the active audio mode, and only on success are the checkboxes, active
			// address, ID displays and test-mode flags built. Otherwise enterDemoMode undoes the
			// partial state.
			deviceFound = false;
			devINTConnected = false;

			if (connectToUSB())
			{
				pictureBoxDevTestModeState.Image = Resources.GreyStatus_15px;

				// Reset all objects
				resetAddressingObjects();
				bool addressingSucceeded;

				Universals.AudioMode audio_mode = Universals.activeAudioMode;
				if (audio_mode == Universals.AudioMode.SoundWire)
				{
					addressingSucceeded = soundwireIDInitialization();
				}
				else
				{
					addressingSucceeded = i2cAddressInitialization();
				}

				// Both checks are needed: SoundWire discovery can find attached slaves yet fail,
				// and I2C discovery succeeds with an empty bus list when only the group address
				// answered.
				if (I2CAddressesOnBus.Count > 0 & addressingSucceeded)
				{
					// Group-write checkboxes are built only when more than one device is on the
					// bus.
					if (I2CAddressesOnBus.Count > 1)
					{
						// Multiple Devices found, enable Group Mode
						this.groupWriteModeToolStripMenuItem.Enabled = true;

						// Init X Y locations
						int yOffset = 21;
						int xOffset = 57;
						// Instantiate as many checkboxes as there are addresses found on the bus
						I2CAddressesOnBus.Sort();
						WelrevexCheckBox[] welrevexCheckBoxArray = new WelrevexCheckBox[I2CAddressesOnBus.Count];

						for (int i = 0; i < I2CAddressesOnBus.Count; i++)
						{
							// Instantiate object 
							welrevexCheckBoxArray[i] = new WelrevexCheckBox();

							welrevexCheckBoxArray[i].Text = "0x" + I2CAddressesOnBus[i].ToString("X2");
							welrevexCheckBoxArray[i].AutoSize = true;
							welrevexCheckBoxArray[i].Tag = "Device Address: 0x" + I2CAddressesOnBus[i].ToString("X2");
							welrevexCheckBoxArray[i].Name = "welrevexCheckBox" + I2CAddressesOnBus[i].ToString("X2");
							this.groupWriteModeForm.Controls.Add(welrevexCheckBoxArray[i]);
							welrevexCheckBoxArray[i].Parent = this.groupWriteModeForm.welrevexGroupBoxDevices;

							// add a new line after 4 entries
							if (i != 0 && i % 4 == 0)
							{
								xOffset = 57;
								yOffset += 21;
							}

							// Assign Location
							welrevexCheckBoxArray[i].Location = new Point(11 + (i * xOffset), 28 + yOffset);
							welrevexCheckBoxArray[i].Visible = true;
							welrevexCheckBoxArray[i].Enabled = true;
							welrevexCheckBoxArray[i].Checked = false;
						}
						// The form keeps this array; clearDUTSpecificFields later finds these
						// checkboxes by the Name set above.
						this.groupWriteModeForm.chkBox_Array = welrevexCheckBoxArray;
					}
					else
					{
						// disable Group Mode
						this.groupWriteModeToolStripMenuItem.Enabled = false;
					}

					// set the currently active device address to the first in the list 
					comboBoxActiveDeviceAddress.SelectedIndex = 0;
					// The active address is the combo box's first item in detection order, which
					// in I2C mode may be the group address, since it is listed there too.
					Universals.I2C_ADDRESS = Convert.ToInt32(comboBoxActiveDeviceAddress.Items[0].ToString().Replace("0x", ""), 16);

					// Determine state of each of the DUTs
					foreach (int address in I2CAddressesOnBus)
					{
						// Determine which of the DUT's is in test mode
						readRevID(address);
						readDevID(address);
						// Indexer assignment overwrites default flags discovery may have added,
						// and creates them when discovery skipped them because a test-mode handler
						// was subscribed.
						DevAddr_to_TestModeUserActivated[address] = false;
						CheckDeviceTestModeActiveArgs args = new CheckDeviceTestModeActiveArgs(this.I2C_readByteAndLog);
						// Without a subscriber the && short-circuits and the device is recorded as
						// not in test mode.
						DevAddr_to_TestMode[address] = (CheckDeviceTestModeActive != null) && CheckDeviceTestModeActive(this, args);
					}

					// Populate register values and update the GUI in the background
					regMap.populateHexvalues();
					if (hasRevID)
					{
						// Load up the RevID Registers
						this.updateDisplayedRevID(this.dict_I2C_ADDR_TO_REVID[Universals.I2C_ADDRESS]);
					}
					if (this.devID_regs.Count > 0)
					{
						this.updateGUI_DevID(this.dict_I2C_ADDR_TO_DEVID[Universals.I2C_ADDRESS]);
					}
					// Basic Indicator @comboAddr that Dev addr is present on bus
					groupAddressModeEnabled = comboBoxActiveDeviceAddress.Items.Contains("0x" + Universals.I2C_GROUP_ADDRESS.ToString("X2"));

					clearStatusStripIndex(ssIndex.Alert);
					writeToStatusStrip("EV System Ready", ssIndex.Status);
				}
				else
				{
					enterDemoMode();
				}
			}


			#region Update Block Diagram
			if (blockDiagramForm != null)
				blockDiagramForm.UpdateBlockImage_DevConnected(this.deviceFound);
			#endregion
		}

		/// <summary>
		/// Empties the combo box, bus list, ID dictionaries, test-mode flags and SoundWire ID map,
		/// and rebuilds devID_regs from DevIDAddress2Bytes, so each discovery starts from nothing.
		/// </summary>
		private void resetAddressingObjects()
		{

			comboBoxActiveDeviceAddress.Items.Clear();
			comboBoxActiveDeviceAddress.Text = "";
			// DoEvents lets the cleared combo box repaint before discovery continues.
			Application.DoEvents();
			this.devID_regs.Clear();
			// Update DevID registers
			if (DevIDAddress2Bytes != null)
			{
				foreach (int item in DevIDAddress2Bytes)
				{
					// Entries equal to -1 are skipped; a null DevIDAddress2Bytes leaves devID_regs
					// empty, which skips the DevID display in I2CController_Connect.
					if (item != -1)
					{
						this.devID_regs.Add(item);
					}
				}
			}

			this.I2CAddressesOnBus.Clear();

			this.dict_I2C_ADDR_TO_REVID.Clear();
			this.dict_I2C_ADDR_TO_DEVID.Clear();

			DevAddr_to_TestMode.Clear();
			DevAddr_to_TestModeUserActivated.Clear();

			Universals.dict_DUTSWID_TO_SWENUM.Clear();

		}

		/// <summary>
		/// Probes each candidate in ValidI2CAddresses order. Every responder is listed in the combo
		/// box, but the group address is kept out of I2CAddressesOnBus and gets no test-mode flags.
		/// Returns true if any address answered, even if only the group address did.
		/// </summary>
		private bool i2cAddressInitialization()
		{
			deviceFound = false;
			foreach (int address in ValidI2CAddresses)
			{
				if (SingletonConn.GlobalConn.GCON.isDUTPresent_operator(address))
				{
					// enterEvalMode runs on every hit; repeating it only sets the same controls
					// again.
					enterEvalMode();
					Application.DoEvents();
					// Populate address combobox
					comboBoxActiveDeviceAddress.Items.Add("0x" + address.ToString("X2"));

					if (address != Universals.I2C_GROUP_ADDRESS)
					{
						// Append the detected address to the list
						I2CAddressesOnBus.Add(address);

						// Expose devices test mode
						if (this.CheckDeviceTestModeActive != null)
						{
							// The handler's result is not used here; I2CController_Connect asks
							// again per address and stores the answer.
							CheckDeviceTestModeActiveArgs args = new CheckDeviceTestModeActiveArgs(this.I2C_readByteAndLog);
							this.CheckDeviceTestModeActive(this, args);
						}
						else
						{
							// default to not in test mode
							DevAddr_to_TestModeUserActivated.Add(address, false);
							// Add throws on a key already present; resetAddressingObjects empties
							// both dictionaries before discovery runs.
							DevAddr_to_TestMode.Add(address, false);
						}
					}
					deviceFound = true;
					writeToStatusStrip("I2C Device Detected", ssIndex.Hardware);
				}
			}
			if (!deviceFound)
			{
				writeToStatusStrip("I2C Device Not Detected", ssIndex.Hardware);
				writeToStatusStrip("Device Detection Fail", ssIndex.Alert);
			}
			return deviceFound;
		}

		/// <summary>
		/// Steps run in a fixed order, each returning false on failure: SoundWire configuration,
		/// master check, reading the attached-slave mask, fetching each attached slave's
		/// enumeration bytes, then matching them against ValidSWAddresses. Matched IDs take the
		/// place of I2C addresses in the combo box and bus list, and dict_DUTSWID_TO_SWENUM maps
		/// each back to its slave number.
		/// </summary>
		private bool soundwireIDInitialization()
		{
			int[] known_swIDs = ValidSWAddresses;

			if (!ai2_FPGA_ConifgForSoundWire())
			{
				writeToStatusStrip("Soundwire configuration Fail", ssIndex.Alert);
				return false;
			}

			if (SingletonConn.GlobalConn.GCON.isSoundWireMasterPresent_operator())
			{
				writeToStatusStrip(String.Format("Soundwire Master Detected ({0:X2})", Universals.SOUNDWIRE_I2C_ADDRESS), ssIndex.Hardware);
				Application.DoEvents();
				deviceFound = false;

				int retAttachedDevs = 0;
				if (!SingletonConn.GlobalConn.GCON.ai2_LocI2CWriteAndRead_ReadSlaveAttached_operator(ref retAttachedDevs))
				{
					writeToStatusStrip("Soundwire Master Read Fail", ssIndex.Alert);
					return false;
				}

				// Twelve entries let slave numbers 1 to 11 index directly; index 0 is never set
				// and stays 0.
				byte[] enumeration_slaves = new byte[12];
				extractDevAddrFromSlvAttached(retAttachedDevs, ref enumeration_slaves);

				Dictionary<int, byte[]> detectedSWStatus = new Dictionary<int, byte[]>();

				// A slave is kept only if it is attached and its enumeration read succeeds.
				for (byte slv_num = 1; slv_num < 12; slv_num++)
				{
					byte[] swEnumID = new byte[6];
					if (enumeration_slaves[slv_num] != 0 && SingletonConn.GlobalConn.GCON.ai2_LocI2CWriteAndRead_GetWelrevexEnumerations_operator(slv_num, SW_PARTID, ref swEnumID))
					{
						detectedSWStatus.Add(slv_num, swEnumID);
						deviceFound = true;
						writeToStatusStrip("Soundwire Device Detected", ssIndex.Hardware);
					}
				}

				if (!deviceFound)
				{
					writeToStatusStrip("Soundwire Device Not Detected", ssIndex.Hardware);
					writeToStatusStrip("Device Detection Fail", ssIndex.Alert);
					deviceFound = false;
					return false;
				}

				// The outer loop follows known_swIDs, so the combo box and bus list take that
				// order.
				foreach (int known_swID in known_swIDs)
				{
					foreach (KeyValuePair<int, byte[]> detectedSwID in detectedSWStatus)
					{
						// Only the low four bits of the first enumeration byte are compared.
						// Example: 0x35 & 0x0F = 5, which matches a known ID of 5.
						byte retSWID = (byte)(detectedSwID.Value[0] & 0x0F);
						if (retSWID == known_swID)
						{
							enterEvalMode();
							Application.DoEvents();
							// Populate address combobox
							comboBoxActiveDeviceAddress.Items.Add("0x" + known_swID.ToString("X2"));

							// Append the detected address to the list
							I2CAddressesOnBus.Add(known_swID);

							DevAddr_to_TestModeUserActivated.Add(known_swID, false);
							DevAddr_to_TestMode.Add(known_swID, false);

							Universals.dict_DUTSWID_TO_SWENUM.Add((byte)known_swID, (byte)detectedSwID.Key);
							writeToStatusStrip(string.Format("SoundWire Device Identified", detectedSwID.Key, retSWID), ssIndex.Hardware);
							// break stops at the first slave matching this ID, so each known ID
							// maps to at most one slave.
							break;
						}
					}
				}

				// Slaves can be attached yet carry no known ID; returning false makes
				// I2CController_Connect fall back to demo mode.
				if (I2CAddressesOnBus.Count() == 0)
				{
					writeToStatusStrip("Soundwire Device Not Identified", ssIndex.Hardware);
					return false;
				}
			}
			else
			{
				writeToStatusStrip("Soundwire Master Not Detected", ssIndex.Hardware);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Expands bits 1 to 11 of the mask into one byte per slave number, 1 if set and 0 if
		/// clear. Example: a mask of 6 (binary 110) sets entries 1 and 2; bit 0 and bits above 11
		/// are ignored.
		/// </summary>
		private void extractDevAddrFromSlvAttached(int slv_attached, ref byte[] enumSlaves)
		{
			for (int i = 1; i <= 11; i++)
			{
				enumSlaves[i] = ((slv_attached >> i & 1) == 1 ? (byte)1 : (byte)0);
			}
		}

		private bool connectToUSB()
		{
			Universals.InterfaceID desiredInterface = Universals.activeInterface;

			// devINTConnected is later read by enterDemoMode to decide whether the interface
			// fields are cleared.
			devINTConnected = SingletonConn.GlobalConn.GCON.tryDiscoverAnyGUI_operator();

			// On failure every interface item is hidden or disabled and demo mode is entered; on
			// success the firmware banner is shown and the menu is rebuilt from
			// interface_ConnStat.
			if (!devINTConnected)
			{
				clearStatusStrip();
				writeToStatusStrip("Interface Not Found", ssIndex.Alert);
				writeToStatusStrip("EV System Not Ready", ssIndex.Status);
				HideShowInterfaceControls(0);
				enterDemoMode();
				return false;
			}
			else
			{
				if (Universals.interface_ConnStat[desiredInterface])
				{
					Universals.activeInterface = desiredInterface;
				}
				string firmwareBanner = "";
				readInterfaceFirmwareBanner(ref firmwareBanner);
				writeToStatusStrip("USB Connected", ssIndex.Alert);
				writeToStatusStrip(firmwareBanner, ssIndex.Interface);
				writeToStatusStrip("Interface Ready", ssIndex.Status);

				// Determine the number of interfaces found
				int interfaceCount = 0;
				// HideShowInterfaceControls enables switching only when this count is above one.
				foreach (KeyValuePair<Universals.InterfaceID, bool> connStatus in Universals.interface_ConnStat)
				{
					if (connStatus.Value)
					{
						interfaceCount++;
					}
				}
				HideShowInterfaceControls(interfaceCount);
			}
			Application.DoEvents();
			return true;
		}

		/// <summary>
		/// Hides, disables and unchecks every interface item, then reveals only connected ones. A
		/// selection item is enabled only when interfaceCnt exceeds one, so a lone interface cannot
		/// be switched away from; an advanced item is enabled whenever its interface is connected,
		/// and the I2C bridge has none. The active interface's item is checked.
		/// </summary>
		private void HideShowInterfaceControls(int interfaceCnt)
		{
			// Hide all of the controls
			audioInterface3ToolStripMenuItem.Visible = false;
			audioInterface3ToolStripMenuItem.Enabled = false;
			audioInterface3ToolStripMenuItem.Checked = false;
			audioInterface3AdvancedUsersToolStripMenuItem.Visible = false;
			audioInterface3AdvancedUsersToolStripMenuItem.Enabled = false;

			audioInterface2ToolStripMenuItem.Visible = false;
			audioInterface2ToolStripMenuItem.Enabled = false;
			audioInterface2ToolStripMenuItem.Checked = false;
			audioInterface2AdvancedUsersToolStripMenuItem.Visible = false;
			audioInterface2AdvancedUsersToolStripMenuItem.Enabled = false;

			i2CBridgeToolStripMenuItem.Visible = false;
			i2CBridgeToolStripMenuItem.Enabled = false;
			i2CBridgeToolStripMenuItem.Checked = false;

			audioInterfaceToolStripMenuItem.Visible = false;
			audioInterfaceToolStripMenuItem.Enabled = false;
			audioInterfaceToolStripMenuItem.Checked = false;
			interfaceAdvancedUsersToolStripMenuItem.Visible = false;
			interfaceAdvancedUsersToolStripMenuItem.Enabled = false;

			// Iterate through all the interfaces found and only expose connected interfaces
			foreach (KeyValuePair<Universals.InterfaceID, bool> connStatus in Universals.interface_ConnStat)
			{
				switch (connStatus.Key)
				{
					case Universals.InterfaceID.UsbICE:
						if (connStatus.Value)
						{
							audioInterface3ToolStripMenuItem.Visible = true;
							if (interfaceCnt > 1)
							{
								audioInterface3ToolStripMenuItem.Enabled = true;
							}
							audioInterface3AdvancedUsersToolStripMenuItem.Visible = true;
							audioInterface3AdvancedUsersToolStripMenuItem.Enabled = true;
							if (Universals.activeInterface == Universals.InterfaceID.UsbICE)
							{
								audioInterface3ToolStripMenuItem.Checked = true;
							}
						}
						break;
					case Universals.InterfaceID.Hid6Ch:
						if (connStatus.Value)
						{
							audioInterface2ToolStripMenuItem.Visible = true;
							if (interfaceCnt > 1)
							{
								audioInterface2ToolStripMenuItem.Enabled = true;
							}
							audioInterface2AdvancedUsersToolStripMenuItem.Visible = true;
							audioInterface2AdvancedUsersToolStripMenuItem.Enabled = true;
							if (Universals.activeInterface == Universals.InterfaceID.Hid6Ch)
							{
								audioInterface2ToolStripMenuItem.Checked = true;
							}
						}
						break;
					case Universals.InterfaceID.Rpi:
						if (connStatus.Value)
						{
							i2CBridgeToolStripMenuItem.Visible = true;
							if (interfaceCnt > 1)
							{
								i2CBridgeToolStripMenuItem.Enabled = true;
							}
							if (Universals.activeInterface == Universals.InterfaceID.Rpi)
							{
								i2CBridgeToolStripMenuItem.Checked = true;
							}
						}
						break;
					case Universals.InterfaceID.AUDINT3:
						if (connStatus.Value)
						{
							audioInterfaceToolStripMenuItem.Visible = true;
							if (interfaceCnt > 1)
							{
								audioInterfaceToolStripMenuItem.Enabled = true;
							}
							interfaceAdvancedUsersToolStripMenuItem.Visible = true;
							interfaceAdvancedUsersToolStripMenuItem.Enabled = true;
							if (Universals.activeInterface == Universals.InterfaceID.AUDINT3)
							{
								audioInterfaceToolStripMenuItem.Checked = true;
							}
						}
						break;
					default:
						break;
				}
			}
		}

		private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			I2CController_Disconnect();
		}

		/// <summary>
		/// enterDemoMode clears deviceFound through clearDUTSpecificFields, so the block diagram is
		/// shown as disconnected here.
		/// </summary>
		private void I2CController_Disconnect()
		{
			writeToStatusStrip("USB Disconnecting", ssIndex.Alert);
			SingletonConn.GlobalConn.GCON.disconnect_operator();
			enterDemoMode();


			#region Update Block Diagram
			if (blockDiagramForm != null)
				blockDiagramForm.UpdateBlockImage_DevConnected(deviceFound);
			#endregion
		}

		/// <summary>
		/// Removes the group-write checkboxes by the names I2CController_Connect gave them, so it
		/// must run while I2CAddressesOnBus still holds the addresses.
		/// </summary>
		private void clearDUTSpecificFields()
		{
			clearStatusStripIndex(ssIndex.Hardware);
			foreach (int address in I2CAddressesOnBus)
			{
				foreach (Control c in groupWriteModeForm.welrevexGroupBoxDevices.Controls)
				{
					if (c.Name == String.Format("welrevexCheckBox{0}", address.ToString("X2")))
					{
						groupWriteModeForm.welrevexGroupBoxDevices.Controls.Remove(c);
						c.Dispose();
					}
				}
			}

			deviceFound = false;
		}

		private void clearINTSpecificFields()
		{
			writeToStatusStrip("Interface Disconnected", ssIndex.Interface);
			writeToStatusStrip("EV System Not Ready", ssIndex.Status);
			devINTConnected = false;
		}
		/// <summary>
		/// This process clears all of the connection status indicators and disables GUI functionality
		/// </summary>
		private void enterDemoMode()
		{
			demoMode = true;
			if (!devINTConnected)
			{
				clearINTSpecificFields();
			}
			// clearDUTSpecificFields must come before resetAddressingObjects, which empties the
			// bus list it walks.
			clearDUTSpecificFields();
			resetAddressingObjects();
			writeToStatusStrip("EV System Not Ready", ssIndex.Status);
			writeToStatusStrip("Demo Mode", ssIndex.Alert);
			labelDemo.Visible = true;

			// Every candidate address for the active audio mode is listed with none selected, so
			// addresses can be browsed without hardware.
			comboBoxActiveDeviceAddress.Items.Clear();
			int[] devAddrRange;
			if (Universals.activeAudioMode == Universals.AudioMode.SoundWire)
			{
				devAddrRange = ValidSWAddresses;
			}
			else
			{
				devAddrRange = ValidI2CAddresses;
			}

			foreach (int address in devAddrRange)
			{
				comboBoxActiveDeviceAddress.Items.Add("0x" + address.ToString("X2"));
			}
			comboBoxActiveDeviceAddress.Text = "";
			comboBoxActiveDeviceAddress.SelectedIndex = -1;
			buttonConnect.Text = "Connect";
			connectToolStripMenuItem.Enabled = true;
			buttonReadAll.Enabled = false;
			buttonWriteAll.Enabled = false;
			Application.DoEvents();
		}

		/// <summary>
		/// Indicated the system is ready for I2C communication with a device. This is called only when and after everything needed for communication is setup
		/// </summary>
		private void enterEvalMode()
		{
			demoMode = false;
			labelDemo.Visible = false;
			buttonConnect.Text = "Disconnect";
			connectToolStripMenuItem.Enabled = false;
			buttonReadAll.Enabled = true;
			buttonWriteAll.Enabled = true;

			Application.DoEvents();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void readRevIDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Reading an ID clears the active address's test-mode flags first; indexer assignment
			// creates them if absent.
			EVKitGUI.DevAddr_to_TestModeUserActivated[Universals.I2C_ADDRESS] = false;
			EVKitGUI.DevAddr_to_TestMode[Universals.I2C_ADDRESS] = false;

			int rev = readRevID(Universals.I2C_ADDRESS);
			updateDisplayedRevID(rev);
			pictureBoxDevTestModeState.Image = Resources.GreyStatus_15px;
		}

		private void readDevIDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EVKitGUI.DevAddr_to_TestModeUserActivated[Universals.I2C_ADDRESS] = false;
			EVKitGUI.DevAddr_to_TestMode[Universals.I2C_ADDRESS] = false;

			this.updateGUI_DevID(readDevID(Universals.I2C_ADDRESS));
		}

		private void aboutToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			this.splashScreen.btn_OK.Visible = true;
			this.splashScreen.EnableTimer = false;
			//Show About Dialog
			this.splashScreen.ShowDialog();
		}

		private void revisionHistoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The resource name is ProductName, a dot, then the file name; the internal notes are
			// used while test registers are shown.
			string releaseNotesFile = Universals.testRegisterShown ? releaseNotesInternalFileName : releaseNotesFileName;
			ReleaseNotesForm f2 = new ReleaseNotesForm(Assembly.GetEntryAssembly().GetManifestResourceStream(Application.ProductName + "." + (releaseNotesFile)));
			f2.Show();
		}

		private void jIRAToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// An empty link shows a message instead of starting a process; the next three handlers
			// use the same check.
			if (jiraWebLink == "")
			{
				MessageBox.Show("This link is not implemented");
				return;
			}
			Process.Start(jiraWebLink);
		}

		private void BoardTrackerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (boardTrackerWebLink == "")
			{
				MessageBox.Show("This link is not implemented");
				return;
			}
			Process.Start(boardTrackerWebLink);
		}

		private void regmapToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (regmapWebLink == "")
			{
				MessageBox.Show("This link is not implemented");
				return;
			}
			Process.Start(regmapWebLink);
		}

		private void eVKitHardwareToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (evkitHardwareWebLink == "")
			{
				MessageBox.Show("This link is not implemented");
				return;
			}
			Process.Start(evkitHardwareWebLink);
		}

		private void guiHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void viewHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show("For Help visit the Vendor Support Center. https://support.example/support", "Help");
		}
		private void icDatasheetToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Process.Start(icWebLink);
		}

		private void evaluationSystemDatasheetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start(evWebLink);
		}

		private void readAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			buttonReadAll_Click(sender, e);
		}

		private void writeAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			buttonWriteAll_Click(sender, e);
		}

		private void groupWriteModeModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// With the group address on the bus, group mode means selecting it as the active
			// address; otherwise the per-device checkbox form opens modally.
			if (this.groupAddressModeEnabled)
			{
				comboBoxActiveDeviceAddress.SelectedItem = "0x" + Universals.I2C_GROUP_ADDRESS.ToString("X2");
				return;
			}

			// Open GroupWriteForm
			groupWriteModeForm.ShowDialog();
		}

		private void interfaceSearchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only reruns interface discovery and the menu setup; devices are not rediscovered.
			connectToUSB();
		}

		private void interfaceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Shared by the four interface items, told apart by sender, and ignored while the
			// selection menu is disabled. The old interface is kept to detect a real change.
			if (!interfaceSelectionToolStripMenuItem.Enabled)
			{
				return;
			}
			Universals.InterfaceID tmpInterface = Universals.activeInterface;
			audioInterfaceToolStripMenuItem.Checked = false;
			audioInterface2ToolStripMenuItem.Checked = false;
			audioInterface3ToolStripMenuItem.Checked = false;
			i2CBridgeToolStripMenuItem.Checked = false;
			((ToolStripMenuItem)sender).Checked = true;
			if (sender == audioInterfaceToolStripMenuItem)
			{
				Universals.activeInterface = Universals.InterfaceID.AUDINT3;
			}
			else if (sender == i2CBridgeToolStripMenuItem)
			{
				Universals.activeInterface = Universals.InterfaceID.Rpi;
			}
			else if (sender == audioInterface2ToolStripMenuItem)
			{
				Universals.activeInterface = Universals.InterfaceID.Hid6Ch;
			}
			else if (sender == audioInterface3ToolStripMenuItem)
			{
				Universals.activeInterface = Universals.InterfaceID.UsbICE;
			}
			// The interface is reconnected only on an actual change. clearDUTSpecificFields runs
			// first so the old checkboxes are removed before the bus list is rebuilt.
			if (Universals.activeInterface != tmpInterface)
			{
				// USB Interface had changed
				clearDUTSpecificFields();

				// Call connect function
				I2CController_Connect();
			}
		}
		private void interfaceAdvancedUsersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Open Audio Interface Form
			showAUI();
		}

		private void audioInterface2AdvancedUsersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Open Ai2 Form
			showAI2GUI();
		}

		private void audioInterface3AdvancedUsersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Open Ai3 Form
			showAI3GUI();
		}


		private void kHzToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		#endregion Event Callbacks

		private void communicationLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.communicationLogToolStripMenuItem.Checked)
			{
				this.makeTabPageVisible(this.tabPageLog);
			}
			else
			{
				// Removing the tab hides the log. Showing it again is left to makeTabPageVisible.
				// Mono throws on every paint once the selected tab, holding the focus, is removed: select another first.
				if (this.welrevexTabControlMain.SelectedTab == this.tabPageLog) this.welrevexTabControlMain.SelectedIndex = 0;
				this.welrevexTabControlMain.Controls.Remove(this.tabPageLog);
			}
		}
	}

}
