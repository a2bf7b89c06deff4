/*
 * Writes one or more recorded command lists to a temporary XML or CSV ROM image with ROMGenerate,
 * then reads the image back into a new ROMGenerate to check the commands and the page layout. Pack
 * builds a package with one-byte registers at device address 0xD0. Mode wraps a write of the given
 * bytes to register 0x12, followed by a delay, into one mode. Both image formats must return each
 * write as writeXbytes at I2C address 0x68, which is 0xD0 shifted right by one bit.
 */
using System.Collections;
using System.IO;
using Analog.BaseLib.IC;
using Communications;
using Xunit;

namespace A2B.Tests.IC
{
    /// <summary>
    /// The ROM images of a command list: the IC's recorded commands written as XML and CSV by
    /// ROMGenerate and read back into the ROM page table.
    /// </summary>
    public class RomImageTests
    {
        private static Package Pack(string name, uint address, params byte[] values)
        {
            return new Package(null, null, name) { deviceAddress = 0xD0, address = address, RegisterByteLength = 1, values = values };
        }

        private static ROMGenerate.ROMInfo Mode(string type, params byte[] values)
        {
            ROMGenerate.ROMInfo info = new ROMGenerate.ROMInfo();
            info.ModeType = type;
            info.AddCommand("Write", Pack("CONTROL", 0x12, values), 1, "Master");
            info.AddCommand("Delay", Pack("Delay", 0, 0x0A), 1, "Master");
            return info;
        }

        [Fact]
        public void XmlImageReadsBackTheCommandsAndWholeRowPages()
        {
            string file = Path.Combine(Path.GetTempPath(), "ic_rom_" + Path.GetRandomFileName() + ".xml");
            try
            {
                // Mode 1's four data bytes should come back as the single space-separated Data
                // string checked below.
                ROMGenerate rom = new ROMGenerate(new ArrayList { Mode("Mode 0", 0x84), Mode("Mode 1", 0x01, 0x02, 0x03, 0x04) });
                Assert.True(rom.WriteXmlFile(file));

                ROMGenerate back = new ROMGenerate();
                bool addrIncr = false;
                // addrIncr is passed by reference for ReadXmlFile to set, but its value is not
                // checked here.
                Assert.True(back.ReadXmlFile(file, 255, ref addrIncr));

                Assert.Equal(2, back.Filvals.Count);
                // Filvals holds one ROMInfo per mode, in the order the modes were written.
                ROMGenerate.ROMInfo.CommandInfo write = ((ROMGenerate.ROMInfo)back.Filvals[1]).Commands[0];
                Assert.Equal("writeXbytes", write.Command);
                Assert.Equal(0x68u, write.I2CAddress);
                Assert.Equal(0x12u, write.Address);
                Assert.Equal("01 02 03 04", write.Data);
                Assert.Equal("delay", ((ROMGenerate.ROMInfo)back.Filvals[1]).Commands[1].Command);

                // Each page ends on the last byte of a three-byte row, the last page included,
                // and the next page starts on the row after it.
                ROMGenerate.ROMInfo first = (ROMGenerate.ROMInfo)back.Filvals[0];
                ROMGenerate.ROMInfo last = (ROMGenerate.ROMInfo)back.Filvals[1];
                Assert.Equal(2, first.EndRomAddress % 3);
                Assert.Equal(2, last.EndRomAddress % 3);
                Assert.Equal(first.EndRomAddress + 1, last.StartRomAddress);
                // A row number is EndRomAddress / 3. For example, if Bytes_per_Page[1] were 9, the
                // last page would have to end in row 4, at address 14.
                Assert.Equal(back.Bytes_per_Page[1] / 3 + 1, last.EndRomAddress / 3);
                // The final command of the last page must carry a nonzero page byte count.
                Assert.NotEqual(0, last.Commands[last.Commands.Count - 1].PageBytes);
            }
            finally
            {
                // The temporary image is deleted even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void CsvImageKeepsOperationAddressAndData()
        {
            string file = Path.Combine(Path.GetTempPath(), "ic_rom_" + Path.GetRandomFileName() + ".csv");
            try
            {
                ROMGenerate.ROMInfo mode = Mode("Mode 0", 0x84, 0x85);
                // This write is added with 2 where Mode passes 1, so its four bytes read back
                // below as the two values 1234 and 5678.
                mode.AddCommand("Write", Pack("GAIN", 0x20, 0x12, 0x34, 0x56, 0x78), 2, "Master");
                ROMGenerate rom = new ROMGenerate(new ArrayList { mode });
                Assert.True(rom.WriteCsvFile(file));

                ROMGenerate back = new ROMGenerate();
                // The CSV reader takes the same 255 argument as the XML reader, but no
                // address-increment flag.
                Assert.True(back.ReadCsvFile(file, 255));
                ROMGenerate.ROMInfo info = (ROMGenerate.ROMInfo)back.Filvals[0];
                Assert.Equal("writeXbytes", info.Commands[0].Command);
                Assert.Equal(0x68u, info.Commands[0].I2CAddress);
                Assert.Equal(0x12u, info.Commands[0].Address);
                Assert.Equal("84 85", info.Commands[0].Data);
                Assert.Equal("delay", info.Commands[1].Command);
                // A write of 16-bit values keeps its length.
                Assert.Equal("1234 5678", info.Commands[2].Data);
                // The length is compared with what AddCommand gave on the written side, so no
                // count is hard-coded.
                Assert.Equal(mode.Commands[2].ByteLenght, info.Commands[2].ByteLenght);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
