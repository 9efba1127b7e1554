/*
 * Checks the readHEXData, validateHexFile and importP24HexFile sequence against small hex files
 * written to fresh temporary folders. The expected rows show the output format: a six-digit
 * address, then sixteen bytes in groups of four, with FILL in positions no record supplies.
 */
using System;
using System.IO;
using FirmwareTool;
using Xunit;

namespace snw1.Tests
{
    public class HEXFileTests
    {
        const string FILL = "FF FF FF 00 FF FF FF 00 FF FF FF 00 FF FF FF 00 ";

        // hexファイルを新しいフォルダに Green_10.hex として書き込み、読み込んだ HEXFile を返す
        static HEXFile read(params string[] lines)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string text = string.Join("\r\n", lines) + "\r\n";
            File.WriteAllText(Path.Combine(folder, "Green_10.hex"), text);
            HEXFile hexFile = new HEXFile(folder);
            // readHEXData returns the number of characters read, which here is the whole text
            // including the CRLF breaks.
            Assert.Equal(text.Length, hexFile.readHEXData());
            return hexFile;
        }

        [Fact]
        public void ConvertsTwoRowsAndLeavesOutHighExtendedAddress()
        {
            // Type 04 records set the upper address bits. With 0000, the data records land at
            // 0x0200 and 0x0310. With 00FE, the next record moves to 0x00FE0000 and is left out of
            // progData.
            HEXFile hexFile = read(
                ":020000040000FA",
                ":100200000102030004050600070809000A0B0C00A0",
                ":08031000111213001415160070",
                ":0200000400FEFC",
                ":040000002122230096",
                ":00000001FF");

            Assert.Equal(1, hexFile.validateHexFile());
            Assert.Equal(0, hexFile.importP24HexFile());

            string[] rows = new string[32];
            // 32 rows of 16 addresses cover 0x0200 to 0x03FF. Row 17 is 0x0200 + 17 * 16 = 0x0310,
            // where the 8-byte record fills only the first half.
            for (int n = 0; n < 32; n++)
            {
                rows[n] = (0x200 + n * 16).ToString("X6") + " " + FILL;
            }
            rows[0] = "000200 01 02 03 00 04 05 06 00 07 08 09 00 0A 0B 0C 00 ";
            rows[17] = "000310 11 12 13 00 14 15 16 00 FF FF FF 00 FF FF FF 00 ";
            Assert.Equal(string.Join("\r\n", rows) + "\r\n", hexFile.progData);
            Assert.Equal(33, hexFile.getProgDataLineNum());
        }

        [Fact]
        public void ConvertsFileWithBlankLineAndNoEndRecord()
        {
            HEXFile hexFile = read(":020000040000FA", "", ":08031000111213001415160070");

            Assert.Equal(1, hexFile.validateHexFile());
            Assert.Equal(0, hexFile.importP24HexFile());
            Assert.Contains("000310 11 12 13 00 14 15 16 00 FF FF FF 00 FF FF FF 00 \r\n", hexFile.progData);
        }

        [Fact]
        public void RejectsBadChecksumForeignLineAndMissingFile()
        {
            // The first record differs from a valid one only in its checksum byte (A1 for A0),
            // which gives -3. A line starting with '#' gives -4.
            Assert.Equal(-3, read(":100200000102030004050600070809000A0B0C00A1", ":00000001FF").validateHexFile());
            Assert.Equal(-4, read(":020000040000FA", "#0200000401F009", ":00000001FF").validateHexFile());

            // For a folder that was never created, both reading and validation return -1.
            HEXFile missing = new HEXFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            Assert.Equal(-1, missing.readHEXData());
            Assert.Equal(-1, missing.validateHexFile());
        }
    }
}
