/*
 * Runs MainForm end to end against a config.ini in Application.StartupPath whose update URL points
 * at a LocalServer. It checks the loaded commands, the trimmed version, memory, refresh, copy, and
 * that closing saves the commands. The second form reads the saved file after the server is gone.
 */
using GalreDor.Class;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GalreDor.Tests
{
    // Needs an X display: the test command runs under xvfb-run.
    public class MainFormTests
    {
        private static string Shown(Form form, string name)
        {
            // Find searches nested controls by their Name; [0] throws if none matches.
            return form.Controls.Find(name, true)[0].Text;
        }

        // PerformClick skips a button that can't be selected, as NoFocusCueButton can't; a mouse click doesn't.
        private static void Click(Form form, string name)
        {
            // Invoking the protected OnClick raises the button's Click handlers directly.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls.Find(name, true)[0], new object[] { EventArgs.Empty });
        }

        [Fact]
        public void WindowShowsTheSettingsAndTheNewestVersionAndKeepsTheCommands()
        {
            string config = Path.Combine(Application.StartupPath, "config.ini");
            using (LocalServer server = new LocalServer(" 2.0.1\n"))
            {
                File.WriteAllText(config, "[Launch]\nCommands=-map one\n[Update]\nUrl=" + server.Url + "\n");
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    Assert.Equal("-map one", Shown(form, "textCommands"));
                    Assert.Equal("最新版本：2.0.1", Shown(form, "labelOfficialVersion"));
                    Assert.StartsWith("内存：", Shown(form, "labelMemory"));
                    Assert.DoesNotContain("未知", Shown(form, "labelMemory"));

                    server.Body = "2.0.2";
                    Click(form, "buttonRefresh");
                    Assert.Equal("最新版本：2.0.2", Shown(form, "labelOfficialVersion"));
                    Assert.Equal("2.0.2", Update.officialversion);

                    form.Controls.Find("textCommands", true)[0].Text = "-map two";
                    Click(form, "buttonCopy");
                    Assert.Equal("-map two", Clipboard.GetText());
                    // Close raises FormClosing, which writes -map two into config.ini.
                    form.Close();
                }
            }
            using (MainForm form = new MainForm())
            {
                Assert.Equal("-map two", Shown(form, "textCommands"));
                // The server has been disposed, so the stored URL gets no answer and the version
                // shows as unknown.
                Assert.Equal("最新版本：未知", Shown(form, "labelOfficialVersion"));
            }
            File.Delete(config);
        }
    }
}
