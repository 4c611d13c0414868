/*
 * Reads a three-record Intel HEX file from a temporary path and cuts its data into 16-byte flash
 * pages filled with 0xFF, checking that only pages holding data are built and that the gaps keep
 * the fill byte.
 */
using System.Collections.Generic;
using System.IO;
using ALBEZO.IntelHex;
using Xunit;

namespace AppCore.Tests
{
    public class IntelHexTests
    {
        [Fact]
        public void ReadsFileAndBuildsFlashPages()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { ":0400000001020304F2", ":020014000A0BD5", ":00000001FF" });

            IntelHex hex = new IntelHex();
            List<BinMemory> data;
            Assert.True(hex.ReadFromFile(file, out data));
            List<BinMemory> pages;
            Assert.True(hex.BuildFlashPages(data, 16, 0xFF, out pages));

            Assert.Equal(2, pages.Count);
            Assert.Equal(0x00, pages[0].Address);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0xFF }, new List<byte>(pages[0].Data).GetRange(0, 5));
            Assert.Equal(0x10, pages[1].Address);
            // The second record puts 0x0A, 0x0B at 0x14, which is offset 4 of the page at 0x10, so
            // offsets 3 and 6 keep 0xFF.
            Assert.Equal(new byte[] { 0xFF, 0x0A, 0x0B, 0xFF }, new List<byte>(pages[1].Data).GetRange(3, 4));
        }
    }
}
