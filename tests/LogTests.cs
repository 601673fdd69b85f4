/*
 * Checks the first EFEM log write of a day: it starts a new dated file with a CSV header, turns
 * commas in the text into periods, and removes files older than LogManager's SaveDay. File ages
 * are set by back-dating their last write times around SaveDay.
 */
using System;
using System.IO;
using Xunit;

namespace CIM.Tests
{
    [Collection("Program")]
    public class LogTests
    {
        /// <summary>
        /// Taking the fixture makes sure the program, and LogManager with it, is running first.
        /// </summary>
        public LogTests(ProgramFixture program) { }

        [Fact]
        public void TheFirstWriteOfADayWritesTheHeaderAndRemovesOldFiles()
        {
            string day = DateTime.Now.ToString("yyyyMMdd");
            string folder = Path.Combine("Log", "EFEM");
            Directory.CreateDirectory(folder);
            string old = Path.Combine(folder, "EFEM_20000101.log");
            string recent = Path.Combine(folder, "EFEM_recent.log");
            string today = Path.Combine(folder, $"EFEM_{day}.log");
            File.WriteAllText(old, "old");
            File.WriteAllText(recent, "recent");
            // Back-dating one day past SaveDay makes this file old enough to delete; one day short
            // of it keeps the other.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-(LogManager.Instance.SaveDay + 1)));
            File.SetLastWriteTime(recent, DateTime.Now.AddDays(-(LogManager.Instance.SaveDay - 1)));
            // Deleting today's file forces the next write to be the first of the day.
            File.Delete(today);

            // The comma in the text tests that it is turned into a period and cannot split the CSV
            // columns.
            LogManager.Instance.WriteEFEMLog("EFEM", "Normal", "Send", "first, of the day");

            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            var lines = File.ReadAllLines(today);
            // The file may start with a byte order mark, which is trimmed before comparing the
            // header.
            Assert.Equal("Time,Name,Type,MsgType,Text", lines[0].TrimStart('\uFEFF'));
            // The line starts with the time, so only its end is compared.
            Assert.EndsWith(",EFEM,Normal,Send,first. of the day", lines[1]);
            File.Delete(recent);
        }
    }
}
