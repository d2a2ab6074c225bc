/*
 * Exercises I2C.Communication's connection front (intConn) and its register read/write front
 * (i2cRW) over the Stubs boards, checking results directly on the emulated bus through
 * I2CBus.Shared. Each test calls Plug, which resets the environment and Audio.Universals through
 * StandIns, builds a new Communication and waits for the AI3 back end to list its board. Dispose
 * unplugs everything and stops the back ends' timers. The tests cover which board discovery picks,
 * device search and register traffic on each board, and group writes to several amplifiers. They
 * also cover register access routed through a SoundWire slave on the ai2 board, and the state left
 * when nothing is plugged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Audio;
using I2C;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>I2C: Communication's Connect and ReadWrite fronts over the four stand-in boards.</summary>
    public class I2CTests : IDisposable
    {
        /// <summary>
        /// Maps the short board names used in STUB_BOARDS and in the test data to the interface IDs
        /// that Universals reports.
        /// </summary>
        static readonly Dictionary<string, Universals.InterfaceID> Board = new Dictionary<string, Universals.InterfaceID>
        {
            { "ai3", Universals.InterfaceID.AUDIOINTERFACEIII_ST2 }, { "ai2", Universals.InterfaceID.AUDIOINTERFACEII_HF2 },
            { "bridge", Universals.InterfaceID.I2CBridge_GPIO }, { "cmod", Universals.InterfaceID.CmodA7 },
        };

        /// <summary>Plugs in the named stand-in boards (amplifiers at duts), puts the shared state back and makes the front.</summary>
        static Communication Plug(string boards, string duts = "70")
        {
            StandIns.Plug(boards, duts);
            // Made after StandIns.Plug has set the variables and Universals values it starts from.
            Communication comm = new Communication();
            // AI3COM lists its boards on a timer, from a second after it is made
            for (int i = 0; i < 60 && Stubs.StubBoards.Plugged("ai3") && SingletonINT.GlobalAI3.AI3.deviceList.Count == 0; i++)
                System.Threading.Thread.Sleep(50);
            // With ai3 plugged, the loop waits at most 60 × 50 ms = 3 s for its device list; if
            // the list stays empty the test carries on and its own asserts fail.
            return comm;
        }

        /// <summary>Lets go of the boards: the CMOD link, and the AI3 back end's board poller, which would run for the process's life.</summary>
        public void Dispose() { StandIns.Unplug(); }

        /// <summary>
        /// Each case drops the highest-priority board of the one before, so the picks show the
        /// order ai3, ai2, bridge, cmod.
        /// </summary>
        [Theory]
        [InlineData("cmod,bridge,ai2,ai3", "ai3")]
        [InlineData("cmod,bridge,ai2", "ai2")]
        [InlineData("cmod,bridge", "bridge")]
        [InlineData("cmod", "cmod")]
        public void DiscoverAny_PicksTheFirstBoardByPriority(string plugged, string picked)
        {
            Communication comm = Plug(plugged);

            Assert.True(comm.intConn.tryDiscoverAnyGUI_operator());

            Assert.Equal(Board[picked], Universals.activeInterface);
            // Discovery marks every plugged board connected and every other one not, not only the
            // board it picks.
            foreach (KeyValuePair<string, Universals.InterfaceID> b in Board)
                Assert.Equal(plugged.Contains(b.Key), Universals.interface_ConnStat[b.Value]);
            Assert.True(comm.intConn.isConnected_operator());
        }

        [Theory]
        [InlineData("ai3")]
        [InlineData("ai2")]
        [InlineData("bridge")]
        [InlineData("cmod")]
        public void EachBoard_FindsTheAmplifier_WritesThenReadsRegisters(string board)
        {
            Communication comm = Plug(board);
            Assert.True(comm.intConn.tryDiscoverAnyGUI_operator());
            Assert.Equal(Board[board], Universals.activeInterface);

            byte[] found = new byte[128];
            // The search fills found and returns the count; exactly 0x70 then 0x90 are expected.
            byte count = comm.intConn.deviceSearch_operator(ref found);
            Assert.Equal(new byte[] { 0x70, 0x90 }, found.Take(count));
            // 0x72 is not among the amplifier addresses plugged here, so the presence check fails.
            Assert.False(comm.intConn.isDUTPresent_operator(0x72));

            var writes = new List<Tuple<int, int>> { Tuple.Create(0x2000, 0x12), Tuple.Create(0x2001, 0x34), Tuple.Create(0x2040, 0x56) };
            // The three writes go to the current I2C_ADDRESS, 0x70 after StandIns.Plug.
            Assert.True(comm.i2cRW.I2C_WriteBytes_List_operator(writes));
            // A presence probe stores nothing, also with the amplifier's pointer on a written register.
            I2CBus.Shared.Write(0x70, new byte[] { 0x20, 0x40 });
            Assert.True(comm.intConn.isDUTPresent_operator(0x70));
            // Peek reads the emulated register directly, without the board, so it shows what was
            // stored.
            Assert.Equal(0x56, I2CBus.Shared.Peek(0x70, 0x2040));

            var read = new List<Tuple<int, int>>();
            // RevId is not written here; it reads back as I2CBus.RevIdValue, appended after the
            // three written pairs in request order.
            Assert.True(comm.i2cRW.I2C_ReadBytes_List_operator(new List<int> { 0x2000, 0x2001, 0x2040, I2CBus.RevId }, ref read));
            Assert.Equal(writes.Concat(new[] { Tuple.Create(I2CBus.RevId, (int)I2CBus.RevIdValue) }), read);

            int value = 0;
            Assert.True(comm.i2cRW.I2C_ReadByte_operator(0x2001, ref value));
            Assert.Equal(0x34, value);
            // The optional last argument overrides the target address; 0x72 has no device, so the
            // read fails.
            Assert.False(comm.i2cRW.I2C_ReadByte_operator(0x2001, ref value, 0x72));
        }

        [Fact]
        public void GroupWrite_ReachesEverySelectedAmplifier_AndReadsAreRefusedAtTheGroupAddress()
        {
            // Two amplifiers, 0x70 and 0x72, are on the bus behind the bridge board.
            Communication comm = Plug("bridge", "70,72");
            Assert.True(comm.intConn.tryDiscoverAnyGUI_operator());
            Universals.ConfigMode_GroupEnabled = true;
            Universals.ConfigMode_SelectedAddresses = new List<int> { 0x70, 0x74, 0x72 };

            // 0x74 is absent: the group reports the failure, the others are written all the same.
            Assert.False(comm.i2cRW.I2C_WriteByte_operator(0x2010, 0xA5));
            Assert.False(comm.i2cRW.I2C_WriteBytes_List_operator(new List<Tuple<int, int>> { Tuple.Create(0x2011, 0x5A) }));
            Universals.ConfigMode_SelectedAddresses = new List<int> { 0x70, 0x72 };
            // With only present addresses selected, the list write succeeds.
            Assert.True(comm.i2cRW.I2C_WriteBytes_List_operator(new List<Tuple<int, int>> { Tuple.Create(0x2012, 0x3C) }));

            // The writes made while 0x74 was selected, 0xA5 and 0x5A, still reached both present
            // amplifiers.
            foreach (int dut in new[] { 0x70, 0x72 })
            {
                Assert.Equal(0xA5, I2CBus.Shared.Peek(dut, 0x2010));
                Assert.Equal(0x5A, I2CBus.Shared.Peek(dut, 0x2011));
                Assert.Equal(0x3C, I2CBus.Shared.Peek(dut, 0x2012));
            }
            // Group writes leave the single-device address as it was.
            Assert.Equal(0x70, Universals.I2C_ADDRESS);

            // With the single address equal to the group address, both read paths return false and
            // add nothing to the list.
            Universals.I2C_ADDRESS = Universals.I2C_GROUP_ADDRESS = 0x7E;
            int value = 0;
            var read = new List<Tuple<int, int>>();
            Assert.False(comm.i2cRW.I2C_ReadByte_operator(0x2010, ref value));
            Assert.False(comm.i2cRW.I2C_ReadBytes_List_operator(new List<int> { 0x2010 }, ref read));
            Assert.Empty(read);
        }

        [Fact]
        public void SoundWire_MasterFound_SlaveEnumerated_AndItsRegistersReadAndWritten()
        {
            Communication comm = Plug("ai2");
            Assert.True(comm.intConn.tryDiscoverAnyGUI_operator());
            Assert.False(comm.intConn.isSoundWireMasterPresent_operator()); // DUT mode has none

            // The ai2 FPGA SoundWire calls below are made in LOCAL audio mode.
            Universals.activeAudioMode = Universals.AudioMode.LOCAL;
            byte[] before = new byte[2], port = new byte[2];
            Assert.True(comm.i2cRW.ai2_FpgaReadDataPortSettings_operator(ref before));
            Assert.True(comm.i2cRW.ai2_FpgaConfigForSoundWire_operator());
            Assert.True(comm.i2cRW.ai2_FpgaReadDataPortSettings_operator(ref port));
            // The config keeps bit 4 of the first byte and sets the rest from 0xE5, and clears bit
            // 0 of the second; a first byte of 0x10 becomes 0xF5, one of 0x00 becomes 0xE5.
            Assert.Equal(new[] { (byte)((before[0] & 0x10) | 0xE5), (byte)(before[1] & 0xFE) }, port);

            Assert.True(comm.intConn.isSoundWireMasterPresent_operator());
            int attached = 0;
            Assert.True(comm.intConn.ai2_LocI2CWriteAndRead_ReadSlaveAttached_operator(ref attached));
            // The attached mask has one bit per slave number; 1 << 1 = 2 means only slave 1 is
            // attached.
            Assert.Equal(1 << 1, attached);

            // The part ID puts the high ID byte above the low one; one more than it matches no
            // slave, so the first enumeration fails.
            int partId = (I2CBus.DevIdHighValue << 8) | I2CBus.DevIdLowValue;
            byte[] id = new byte[6];
            Assert.False(comm.intConn.ai2_LocI2CWriteAndRead_GetWelrevexEnumerations_operator(1, partId + 1, ref id));
            Assert.True(comm.intConn.ai2_LocI2CWriteAndRead_GetWelrevexEnumerations_operator(1, partId, ref id));
            Assert.Equal(0x08, id[0] & 0x0F); // unique ID of the amplifier at 0x70
            // Slave number 2 is not attached, so enumeration with the right part ID still fails.
            Assert.False(comm.intConn.ai2_LocI2CWriteAndRead_GetWelrevexEnumerations_operator(2, partId, ref id));

            // Mapping SoundWire ID 0x08 to slave 1 and selecting 0x08 as the address sends
            // register access over SoundWire; the write lands in the amplifier at 0x70 on the bus.
            Universals.dict_DUTSWID_TO_SWENUM[0x08] = 1;
            Universals.I2C_ADDRESS = 0x08;
            Assert.True(comm.i2cRW.I2C_WriteByte_operator(0x2000, 0x5A));
            Assert.Equal(0x5A, I2CBus.Shared.Peek(0x70, 0x2000));
            var read = new List<Tuple<int, int>>();
            Assert.True(comm.i2cRW.I2C_ReadBytes_List_operator(new List<int> { 0x2000, I2CBus.RevId }, ref read));
            Assert.Equal(new[] { Tuple.Create(0x2000, 0x5A), Tuple.Create(I2CBus.RevId, (int)I2CBus.RevIdValue) }, read);

            Universals.dict_DUTSWID_TO_SWENUM[0x09] = 2; // no slave answers as number 2
            int value = 0;
            // With 0x09 mapped to an absent slave number, the read with address override 0x09
            // fails.
            Assert.False(comm.i2cRW.I2C_ReadByte_operator(0x2000, ref value, 0x09));
        }

        [Fact]
        public void NoBoard_ReportsNotConnected()
        {
            // A null board list plugs nothing, so discovery has no board to find.
            Communication comm = Plug(null);

            Assert.False(comm.intConn.tryDiscoverAnyGUI_operator());

            // Assert.False is passed as the check for each element, so every connection state must
            // be false.
            Assert.All(Universals.interface_ConnStat.Values, Assert.False);
            Assert.Equal(Universals.InterfaceID.UNASSIGNED, Universals.activeInterface);
            Assert.False(comm.intConn.isConnected_operator());
            Assert.False(comm.intConn.isDUTPresent_operator(0x70));
        }
    }
}
