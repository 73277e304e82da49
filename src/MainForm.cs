/*
 * Shows the main window. The constructor fills in the images, the Windows version, the launch
 * commands and the local version, then calls RefreshStatus, which reads memory and the newest
 * version from the URL in config.ini; the refresh button runs it again. Both version strings pass
 * through static fields on Class.Update. Closing writes the commands back to config.ini for the
 * next start.
 */
using GalreDor.Class;
using GalreDor.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalreDor
{
    public partial class MainForm : Form
    {
        // 配置文件，IniFile 需要完整路径
        private readonly IniFile config = new IniFile(Path.Combine(Application.StartupPath, "config.ini"));

        public MainForm()
        {
            InitializeComponent();
            pictureLogo.Image = Resources.EvtaRel_256;
            SetButtonImages(buttonCopy, Resources.复制按钮_正常_18, Resources.复制按钮_热点_18, Resources.复制按钮_按下_18);
            SetButtonImages(buttonRefresh, Resources.刷新按钮_正常_18, Resources.刷新按钮_热点_18, Resources.刷新按钮_按下_18);
            labelWindows.Text = "系统版本：" + Core.GetWindowsVersion();
            // Once config.ini exists, its value is used even if the key is missing, and then the
            // box starts empty. The default commands show only when there is no file yet.
            textCommands.Text = config.ExistINIFile() ? config.ReadValue("Launch", "Commands") : Resources.DefaultCommands;
            // 窗体中的 Update 是 Control.Update()，静态类要写作 Class.Update
            Class.Update.localversion = Application.ProductVersion;
            labelLocalVersion.Text = "本地版本：" + Class.Update.localversion;
            RefreshStatus();
        }

        // 按钮的正常、热点、按下三种状态图片
        private static void SetButtonImages(Button button, Image normal, Image hot, Image pressed)
        {
            button.Image = normal;
            button.MouseEnter += (sender, e) => button.Image = hot;
            button.MouseLeave += (sender, e) => button.Image = normal;
            button.MouseDown += (sender, e) => button.Image = pressed;
            // Mouse-up goes back to the hot image rather than the normal one, because the cursor
            // is still over the button.
            button.MouseUp += (sender, e) => button.Image = hot;
        }

        // 读取内存和最新版本
        private void RefreshStatus()
        {
            // 可用内存以 KB 返回，总内存以字节返回；-1 表示查询失败
            long available = Core.GetAvailablePhysicalMemory();
            long total = Core.GetTotalPhysicalMemory();
            // Available memory is multiplied by 1024 so both sides are in bytes. For example, 1536
            // KB becomes 1572864 bytes and shows as 1.5MB.
            labelMemory.Text = "内存：" + (available == -1 ? "未知" : Core.AutoFileSizeFormat(available * 1024))
                + " / " + (total == -1 ? "未知" : Core.AutoFileSizeFormat(total));
            // 未设置地址或没有应答时 HttpGet 返回空字符串
            Class.Update.officialversion = Class.Update.HttpGet(config.ReadValue("Update", "Url"), "").Trim();
            labelOfficialVersion.Text = "最新版本：" + (Class.Update.officialversion == "" ? "未知" : Class.Update.officialversion);
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshStatus();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty box leaves the clipboard as
            // it was.
            if (textCommands.Text != "")
            {
                Clipboard.SetText(textCommands.Text);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The commands are written on every close, even when empty, so after the first close
            // the defaults no longer apply.
            config.WriteValue("Launch", "Commands", textCommands.Text);
        }
    }
}
