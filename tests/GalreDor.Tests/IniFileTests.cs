/*
 * Checks IniFile on a new temp path. Until the first write there is no file and reads give "". A
 * second write to a key replaces its value, and each section keeps its own keys.
 */
using GalreDor.Class;
using System;
using System.IO;
using Xunit;

namespace GalreDor.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void WritesReplacesAndReadsValues()
        {
            IniFile ini = new IniFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini"));
            Assert.False(ini.ExistINIFile());
            Assert.Equal("", ini.ReadValue("Launch", "Commands"));
            ini.WriteValue("Launch", "Commands", "-console");
            ini.WriteValue("Update", "Url", "http://127.0.0.1/");
            Assert.True(ini.ExistINIFile());
            ini.WriteValue("Launch", "Commands", "-log");
            Assert.Equal("-log", ini.ReadValue("Launch", "Commands"));
            Assert.Equal("http://127.0.0.1/", ini.ReadValue("Update", "Url"));
            // Url exists only under Update, so Launch has none.
            Assert.Equal("", ini.ReadValue("Launch", "Url"));
            File.Delete(ini.inipath);
        }
    }
}
