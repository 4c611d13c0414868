/*
 * Writes one line at the log's Warning level and one at Info, then reads the file back to check
 * that lines below the set level are dropped and that kept lines carry the function name and text.
 */
using System.IO;
using BelreRia;
using Xunit;

namespace AppCore.Tests
{
    public class LogTests
    {
        [Fact]
        public void WritesAtItsLevelAndDropsBelow()
        {
            string file = Path.GetTempFileName();
            Log log = new Log(file);
            log.Level = LogLevel.Warning;
            log.writeLine(LogLevel.Warning, "Func", "kept line");
            log.writeLine(LogLevel.Info, "Func", "dropped line");
            log.Close();

            string text = File.ReadAllText(file);
            Assert.Contains("w/w: Func: kept line", text);
            Assert.DoesNotContain("dropped line", text);
        }
    }
}
