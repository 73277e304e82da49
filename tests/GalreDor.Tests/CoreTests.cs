/*
 * Pins the behaviour of the Core helpers with xUnit: timestamps, directory sizes, text between
 * markers, size formatting, physical memory and the Windows version read from the registry. Each
 * test builds its own input, under a fresh temp folder or registry key where it needs one.
 */
using GalreDor.Class;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

namespace GalreDor.Tests
{
    public class CoreTests
    {
        [Fact]
        public void TimestampsCountFromTheEpochInSecondsOrMilliseconds()
        {
            DateTime epoch = new DateTime(1970, 1, 1);
            // 1500 ms after the epoch gives 1 and -1500 ms gives -1, so seconds are truncated
            // toward zero, not floored.
            Assert.Equal(1, Core.GetTimestamp(epoch.AddMilliseconds(1500)));
            Assert.Equal(1500, Core.GetTimestamp(epoch.AddMilliseconds(1500), true));
            Assert.Equal(-1, Core.GetTimestamp(epoch.AddMilliseconds(-1500)));
        }

        [Fact]
        public void DirectorySizeCoversTheWholeTreeAndAMissingFolderIsZero()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(root, "a", "b"));
            File.WriteAllBytes(Path.Combine(root, "top.bin"), new byte[10]);
            File.WriteAllBytes(Path.Combine(root, "a", "b", "deep.bin"), new byte[32]);
            // 10 bytes at the top plus 32 bytes two levels down make 42, so subfolders count. A
            // missing folder gives 0 instead of throwing.
            Assert.Equal(42, Core.GetDirectorySize(root));
            Assert.Equal(0, Core.GetDirectorySize(Path.Combine(root, "missing")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void TextBetweenAndAfterMarkers()
        {
            Assert.Equal("bc", Core.GetMiddleStr("a[bc]d[e]", "[", "]"));
            Assert.Equal("value=1", Core.GetRight("key=value=1", "="));
            // An end marker that comes before the start marker throws instead of returning empty.
            Assert.Throws<ArgumentOutOfRangeException>(() => Core.GetMiddleStr("a]b[c", "[", "]"));
        }

        [Fact]
        public void FileSizesGetTheirUnit()
        {
            // Invariant culture keeps the decimal point a dot; some cultures would print 1,5MB.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal("1.5MB", Core.AutoFileSizeFormat(1572864));
            // Exactly 1048576 bytes stays 1024KB, so reaching the MB threshold is not enough.
            // 2500000000 / 1024³ ≈ 2.328 rounds to 2.33GB.
            Assert.Equal("1024KB", Core.AutoFileSizeFormat(1048576));
            Assert.Equal("2.33GB", Core.AutoFileSizeFormat(2500000000));
            Assert.Equal("2PB", Core.AutoFileSizeFormat(2L << 50));
            // With no unit, 1572864 gives 1.5, the MB figure. With a unit the value is divided
            // down to that unit, so 2048 is 2 in KB and 2048 in B.
            Assert.Equal(1.5, Core.ToFileFormat(1572864));
            Assert.Equal(2, Core.ToFileFormat(2048, Core.FileSizeUnit.KB));
            Assert.Equal(2048, Core.ToFileFormat(2048, Core.FileSizeUnit.B));
        }

        [Fact]
        public void PhysicalMemoryComesFromTheSystem()
        {
            long total = Core.GetTotalPhysicalMemory();
            // Available memory comes in KB, so it is scaled to bytes before the comparison.
            long available = Core.GetAvailablePhysicalMemory() * 1024;
            Assert.True(total > 0);
            Assert.InRange(available, 1, total);
        }

        // The test command points MONO_REGISTRY_PATH at an empty folder, so LocalMachine is this test's own.
        [Fact]
        public void WindowsVersionReadsTheRegistry()
        {
            const string path = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion";
            string bits = Environment.Is64BitOperatingSystem ? "x64" : "x86";
            // Passing false lets the delete go through when the key is absent; with no key the
            // version string is empty.
            Registry.LocalMachine.DeleteSubKeyTree(path, false);
            Assert.Equal("", Core.GetWindowsVersion());
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                key.SetValue("CurrentVersion", "6.3");
                key.SetValue("CurrentBuild", "9600");
                // CurrentVersion 6.3 reads as 8.1. Once CurrentMajorVersionNumber is set, it takes
                // over and gives 10.
                Assert.Equal("8.1 " + bits + " (9600)", Core.GetWindowsVersion());
                key.SetValue("CurrentMajorVersionNumber", 10, RegistryValueKind.DWord);
                key.SetValue("CurrentBuild", "19045");
                Assert.Equal("10 " + bits + " (19045)", Core.GetWindowsVersion());
            }
        }
    }
}
