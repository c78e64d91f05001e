using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MiveNix;
using quadaDex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// UI tests of the start form. Each test points the user data folder at a fresh temp folder, so
    /// saved settings and handle files from other tests never leak in.
    /// </summary>
    public class MiveNixTests
    {
        /// <summary>
        /// The folder name carries a new GUID, so parallel or repeated runs never share a folder.
        /// UserDataFolder is set before any form is built, so loading and saving go to this folder.
        /// </summary>
        static string NewDataFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mivenix_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Soft_ConstInfo.UserDataFolder = folder;
            return folder;
        }

        /// <summary>
        /// Pumping after Show lets the load handlers finish before the caller asserts anything.
        /// </summary>
        static FrmStart Start(params string[] args)
        {
            var frm = new FrmStart(args);
            frm.Show();
            Ui.Pump();
            return frm;
        }

        [Fact]
        public void Start_LoadsSettings_WritesHandle_StartsHiddenWithQ() => Ui.Run(() =>
        {
            string folder = NewDataFolder();
            File.WriteAllText(Path.Combine(folder, "Setting.dat"), "<root><list id=\"set\" HideByCloseBtn=\"1\" /></root>");
            Public_Config.HideByCloseBtn = false;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            FrmStart frm = Start("q");
            Assert.True(watch.ElapsedMilliseconds < 5000);
            Assert.Equal("星云管理系统 V" + RySoft.VersionStr, frm.Text);
            Assert.True(Public_Config.HideByCloseBtn);
            // On start, the form writes its window handle into Win.dat, under section Money_Op,
            // key hwnd.
            Assert.Equal(frm.Handle.ToInt32(), new Ini(folder + "\\Win.dat").ReadIni("Money_Op", "hwnd", 0));
            Assert.False(frm.Visible);
        });

        [Fact]
        public void Menus_OptionsAreSavedAndReopened_AboutShowsNameAndVersion() => Ui.Run(() =>
        {
            string folder = NewDataFolder();
            Public_Config.HideByCloseBtn = false;
            FrmStart frm = Start();
            // The dialog handler is registered before the menu click that opens the dialog.
            Ui.OnDialog<FrmSetting>(f =>
            {
                Assert.False(Ui.Get<CheckBox>(f, "ChkHideByCloseBtn").Checked);
                Ui.Get<CheckBox>(f, "ChkHideByCloseBtn").Checked = true;
                Ui.Get<galreNo.ButtonEx>(f, "BtnOK").PerformClick();
            });
            Ui.Get<ToolStripMenuItem>(frm, "选项ToolStripMenuItem").PerformClick();
            Ui.Pump();
            Assert.True(Public_Config.HideByCloseBtn);
            Assert.Contains("HideByCloseBtn=\"1\"", File.ReadAllText(Path.Combine(folder, "Setting.dat")));
            // This starts as false, so the assert only passes if the reopened dialog shows the
            // saved value.
            bool reopened = false;
            Ui.OnDialog<FrmSetting>(f =>
            {
                reopened = Ui.Get<CheckBox>(f, "ChkHideByCloseBtn").Checked;
                // Cancel leaves the saved setting as it was.
                Ui.Get<galreNo.ButtonEx>(f, "BtnCancel").PerformClick();
            });
            Ui.Get<ToolStripMenuItem>(frm, "选项ToolStripMenuItem").PerformClick();
            Ui.Pump();
            Assert.True(reopened);

            string about = null;
            Ui.OnDialog<FrmAbout>(f => { about = Ui.Get<Label>(f, "LblName").Text; f.Close(); });
            Ui.Get<ToolStripMenuItem>(frm, "捐助ToolStripMenuItem").PerformClick();
            Ui.Pump();
            Assert.Equal(Soft_ConstInfo.SoftName + " V" + RySoft.VersionStr, about);
        });

        [Fact]
        public void Tray_ShowsAndExits_CloseRefusedWhileBusy() => Ui.Run(() =>
        {
            NewDataFolder();
            FrmStart frm = Start("q");
            // A hidden start leaves the tray icon to bring the window back.
            Assert.True(Ui.Get<NotifyIcon>(frm, "notifyIcon1").Visible);
            Ui.Get<ToolStripMenuItem>(frm, "显示主窗体ToolStripMenuItem").PerformClick();
            Assert.True(frm.Visible);

            var texts = new List<string>();
            // While IsCanCloseForm is false, a close request only shows a message. The replies to
            // message boxes are collected into texts.
            Soft_MemInfo.IsCanCloseForm = false;
            Ui.Answer(texts, true);
            // Nothing docked covers the caption's close box, so a click there reaches the form.
            Point closeBox = new Point(frm.ClientSize.Width - 20, 10);
            Assert.Null(frm.GetChildAtPoint(closeBox));
            // OnMouseUp is called directly at the close box point, without a real click.
            Ui.Call(frm, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, closeBox.X, closeBox.Y, 0));
            Ui.Pump();
            Assert.Equal("当前还有操作正在运行,请稍后关闭软件。", texts[0]);
            Assert.False(frm.IsDisposed);

            Soft_MemInfo.IsCanCloseForm = true;
            Ui.Get<ToolStripMenuItem>(frm, "退出软件ToolStripMenuItem").PerformClick();
            // DoEvents lets the exit from the menu item take effect before visibility is checked.
            Application.DoEvents();
            Assert.False(frm.Visible);
        });

        [Fact]
        public void AddLog_PutsNewestFirst_KeepsCapPlusOne_ColoursAndCountsRows() => Ui.Run(() =>
        {
            NewDataFolder();
            FrmStart frm = Start();
            var logs = Ui.Get<ObjectListView>(frm, "LvLogs");
            // The cap is 1000; a smaller one takes the same path in less time.
            frm.GetType().GetProperty("MaxLogsCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(frm, 3);
            for (int i = 0; i < 6; i++)
            {
                frm.AddLog("log" + i);
            }
            frm.AddLog("red", Color.Red);
            // A cap of 3 plus the newest entry gives 4 rows.
            Assert.Equal(4, logs.GetItemCount());
            Assert.Equal("red", ((FrmStart.LogInfo)logs.GetModelObject(0)).LogText);
            Assert.Equal("log5", logs.Items[1].SubItems[1].Text);
            Assert.Equal("log3", logs.Items[3].SubItems[1].Text);
            Assert.Equal(Color.Red, logs.Items[0].ForeColor);
            // The time column header shows the current row count.
            Assert.Equal("时间(4)", Ui.Get<OLVColumn>(frm, "OlvLogTime").Text);
        });
    }
}
