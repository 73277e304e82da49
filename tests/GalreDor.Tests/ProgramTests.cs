using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace GalreDor.Tests
{
    public class ProgramTests
    {
        // GalreDor.exe alone in a folder lacks the libraries beside it, so the main window throws
        // while it starts, and Program's handler logs the error and waits at its dialog.
        [Fact]
        public void AStartThatFailsIsLoggedToErrorLog()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            File.Copy(typeof(MainForm).Assembly.Location, Path.Combine(folder, "GalreDor.exe"));
            string log = Path.Combine(folder, "Error.log");
            using (Process program = Process.Start(new ProcessStartInfo("mono", "GalreDor.exe") { WorkingDirectory = folder, UseShellExecute = false }))
            {
                for (int i = 0; i < 300 && !File.Exists(log); i++)
                {
                    Thread.Sleep(100);
                }
                Thread.Sleep(500);
                Assert.False(program.HasExited);
                program.Kill();
            }
            string text = File.ReadAllText(log);
            Assert.StartsWith("Error Trace:", text);
            Assert.Contains("堆栈调用：", text);
            Assert.Contains("GalreDor.MainForm..ctor", text);
            Directory.Delete(folder, true);
        }
    }
}
