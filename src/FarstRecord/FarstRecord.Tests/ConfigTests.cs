/*
 * Checks how the next note file name is chosen in a temporary folder holding two files, switching
 * the naming mode on the shared static Config between calls; each expected name depends on which
 * files exist at that moment, so the order of writes, deletes and asserts matters.
 */
using System;
using System.IO;
using Xunit;

namespace FastRecord.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void getFileName_NumbersAndDates()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "b");
            Config.FilePath = dir;

            Config.FRFileName = FRFileNames.FastRecord_n;
            Assert.Equal("FastRecord-3.txt", Config.getFileName());
            Config.FRFileName = FRFileNames.n;
            Assert.Equal("3.txt", Config.getFileName());
            File.WriteAllText(Path.Combine(dir, "3.txt"), "3");
            File.Delete(Path.Combine(dir, "a.txt"));
            // After the swap there are two files again, and 3.txt now exists, so the expected name
            // keeps 3 and gains a (2) suffix.
            Assert.Equal("3(2).txt", Config.getFileName());
            Config.FRFileName = FRFileNames.year_month_day_n;
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + "-3.txt", Config.getFileName());
            Config.FRFileName = FRFileNames.year_month_day_time;
            Assert.Matches(@"^\d{14}\.txt$", Config.getFileName());
        }
    }
}
