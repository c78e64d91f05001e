/*
 * Main window of the program: it hosts a log list tab, a menu bar and a tray icon with its own
 * menu, and answers a custom window message by bringing itself to the front. The constructor
 * applies Soft_ConstInfo settings to the tray and menus, Load reads the settings and calls
 * CheckUpdate on a LiveUpdate.RyUpdate, and Shown writes the window handle to an ini file and may
 * hide the window. AddLog runs its work through Invoke on the form's thread, and closing is
 * refused while Soft_MemInfo.IsCanCloseForm is false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using quadaDex;

using BrightIdeasSoftware;
using galreNo;
using FennoNo;


namespace MiveNix
{
    public class FrmStart : SKinForm
    {
        /// <summary>
        /// One row of the log list; LogTime defaults to creation time, and a Color of Black means
        /// the row keeps the list's default text color. LogTag is stored, but neither column here
        /// shows it.
        /// </summary>
        public class LogInfo
        {
            public string LogText { get; set; }
            public string LogTag { get; set; }
            public DateTime LogTime { get; set; } = DateTime.Now;
            public System.Drawing.Color Color { get; set; } = Color.Black;
        }

        /// <summary>
        /// Handled in WndProc as WM_USER + 16165 = 1024 + 16165 = 17189; the window is shown only
        /// when both WParam and LParam equal 100.
        /// </summary>
        private const int WM_SHOWFIRSTMAINFORM = 16165;
        private const int WPARAM_ORDER_OPENMAINFORM = 100;
        private const int LPARAM_ORDER_OPENMAINFORM = 100;

        /// <summary>
        /// AddLog removes only one row, and only when the count before inserting exceeds this. At
        /// 1000 rows nothing is removed and the list grows to 1001; from then on each call removes
        /// one and inserts one, so it stays at 1001.
        /// </summary>
        int MaxLogsCount { get; set; } = 1000;
        /// <summary>
        /// Kept for FrmStart_Shown, which reads the first argument.
        /// </summary>
        readonly string[] prog_args;
        public FrmStart(string[] args)
        {
            // InitializeComponent sets notifyIcon1.Visible to true, so the later assignment from
            // Soft_ConstInfo.ShowTray must come after it to take effect.
            InitializeComponent();
            prog_args = args;
            notifyIcon1.Text = "星云管理系统";
            this.Text = "星云管理系统 V" + RySoft.VersionStr;

            // The tray icon shows as Soft_ConstInfo.ShowTray says; a hidden start is brought back from it.
            notifyIcon1.Visible = Soft_ConstInfo.ShowTray;

            if (!Soft_ConstInfo.DonateVisabled)
            {
                捐助ToolStripMenuItem.Text = "关于";
            }
            if (Soft_ConstInfo.WebSite.Length == 0)
            {
                // With no website configured, the menu item that opens it is hidden.
                打开官网ToolStripMenuItem.Visible = false;
            }

            this.notifyIcon1.Icon = this.Icon;

            //日志区
            OlvLogTime.AspectGetter = x => ((LogInfo)x).LogTime.ToDateTimeStr();
            OlvLogText.AspectGetter = x => ((LogInfo)x).LogText;
            // Rows are recolored only when their color is not Black, so rows added with the
            // default color keep the list's own fore color.
            LvLogs.FormatRow += (x, e) =>
            {
                LogInfo log = (LogInfo)e.Model;
                if (log.Color != Color.Black) e.Item.ForeColor = log.Color;
            };

        }

        public void AddLog(string log)
        {
            AddLog(log, "", Color.Black);
        }
        public void AddLog(string log, Color color)
        {
            AddLog(log, "", color);
        }
        /// <summary>
        /// The insert runs inside Invoke on the form's thread. Any exception, including Invoke
        /// failing because the handle does not exist yet or the form is disposed, is swallowed and
        /// that log line is lost.
        /// </summary>
        public void AddLog(string log, string tag, Color color)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    //日志保留条数
                    int n = LvLogs.GetItemCount();
                    if (n > MaxLogsCount)
                    {
                        LvLogs.RemoveObject(LvLogs.GetModelObject(n - 1));
                    }

                    //增加一条记录
                    LvLogs.InsertObjects(0, new[]
                    {
                        new LogInfo()
                        {
                            LogTime=DateTime.Now,
                            LogText=log,
                            LogTag=tag,
                            Color = color,
                        }

                    });
                    OlvLogTime.Text = "时间(" + LvLogs.GetItemCount().ToString() + ")";
                }));
            }
            catch { }
        }

        private void 显示主窗体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            // TopMost is raised only for the Show call so the window comes above others, then set
            // back to its previous value.
            bool bkTopMost = this.TopMost;
            this.TopMost = true;
            this.Show();
            this.TopMost = bkTopMost;
        }

        private void 退出软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing, so this exit is also cancelled while an
            // operation is running.
            Application.Exit();
        }

        private void FrmStart_Shown(object sender, EventArgs e)
        {
            //写入程序窗口句柄
            Ini ini = new Ini(Soft_ConstInfo.UserDataFolder + @"\Win.dat");
            // The handle is cast to Int32 and stored under section Money_Op, key hwnd.
            ini.WriteIni("Money_Op", "hwnd", this.Handle.ToInt32());

            //后台启动
            if (prog_args.Length >= 1)
            {
                // Shown fires after the first display, so with "q" as the first argument the
                // window appears and is then hidden, leaving only the tray icon.
                if (prog_args[0] == "q") this.Hide();
            }
        }

        private void FrmStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Soft_MemInfo.IsCanCloseForm)
            {
                e.Cancel = true;
                FennoNo.Msg.ShowMsg("当前还有操作正在运行,请稍后关闭软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            const int WM_USER = 0x0400;

            // Messages with id 17189 are never passed to base.WndProc, even when WParam or LParam
            // do not match; every other message goes to the base handler.
            switch (msg.Msg)
            {
                case WM_USER + WM_SHOWFIRSTMAINFORM: // 其他进程激活本窗体显示
                    switch (msg.WParam.ToInt32())
                    {
                        case WPARAM_ORDER_OPENMAINFORM:
                            switch (msg.LParam.ToInt32())
                            {
                                case LPARAM_ORDER_OPENMAINFORM:
                                    this.Show();
                                    this.WindowState = FormWindowState.Normal;
                                    // Centering uses only the primary screen's working area size:
                                    // a 1040 high area and a 631 high form give Top = 409 / 2 =
                                    // 204.
                                    this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
                                    this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;

                                    RyForm.BringToTop(this.Handle);
                                    this.显示主窗体ToolStripMenuItem.PerformClick();
                                    this.BringToFront();
                                    this.Select();
                                    this.Focus();
                                    RyForm.BringToTop(this.Handle);
                                    break;

                                default:
                                    break;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    base.WndProc(ref msg);
                    break;
            }
        }

        private void 捐助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The constructor renames this item when DonateVisabled is false, so the same click
            // either opens FrmAbout or shows AboutText with #softname# and #ver# replaced.
            if (Soft_ConstInfo.DonateVisabled)
            {
                FrmAbout f = new FrmAbout();
                f.ShowDialog();
                f.Dispose();
            }
            else
            {
                FennoNo.Msg.ShowMsg(Soft_ConstInfo.AboutText.Replace("#softname#", Soft_ConstInfo.SoftName).Replace("#ver#", "V" + RySoft.VersionStr), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void 打开官网ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RyFiles.OpenUrl(Soft_ConstInfo.WebSite);
        }

        private void FrmStart_Load(object sender, EventArgs e)
        {
            PinYin.Convert("张三");

            //读取配置文件
            Public_Config.LoadSetting();


            //测试更新程序
            LiveUpdate.RyUpdate u = new LiveUpdate.RyUpdate("http://www.update-host.example/update/ryWebMon4.xml");
            u.CheckUpdate();

        }

        private void 选项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSetting f = new FrmSetting();
            // Settings are reloaded only when the dialog returns OK; the form is disposed in
            // either case because ShowDialog does not dispose it on close.
            if (f.ShowDialog() == DialogResult.OK)
            {
                //加载配置文件
                Public_Config.LoadSetting();
            }
            f.Dispose();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tray icon's DoubleClick and the 显示主窗体 menu item share one handler, so both restore
        /// the window the same way.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.MenuTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主窗体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出软件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开官网ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.捐助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chromeTabControl1 = new galreNo.ChromeTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.TabLogs = new System.Windows.Forms.TabPage();
            this.LvLogs = new BrightIdeasSoftware.ObjectListView();
            this.OlvLogTime = new BrightIdeasSoftware.OLVColumn();
            this.OlvLogText = new BrightIdeasSoftware.OLVColumn();
            this.MenuTray.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.chromeTabControl1.SuspendLayout();
            this.TabLogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LvLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.MenuTray;
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.显示主窗体ToolStripMenuItem_Click);
            // 
            // MenuTray
            // 
            this.MenuTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主窗体ToolStripMenuItem,
            this.退出软件ToolStripMenuItem});
            this.MenuTray.Name = "MenuTray";
            this.MenuTray.Size = new System.Drawing.Size(137, 48);
            // 
            // 显示主窗体ToolStripMenuItem
            // 
            this.显示主窗体ToolStripMenuItem.Name = "显示主窗体ToolStripMenuItem";
            this.显示主窗体ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.显示主窗体ToolStripMenuItem.Text = "显示主窗体";
            this.显示主窗体ToolStripMenuItem.Click += new System.EventHandler(this.显示主窗体ToolStripMenuItem_Click);
            // 
            // 退出软件ToolStripMenuItem
            // 
            this.退出软件ToolStripMenuItem.Name = "退出软件ToolStripMenuItem";
            this.退出软件ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.退出软件ToolStripMenuItem.Text = "退出软件";
            this.退出软件ToolStripMenuItem.Click += new System.EventHandler(this.退出软件ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.工具ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(1, 27);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(787, 25);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.选项ToolStripMenuItem});
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.工具ToolStripMenuItem.Text = "工具";
            // 
            // 选项ToolStripMenuItem
            // 
            this.选项ToolStripMenuItem.Name = "选项ToolStripMenuItem";
            this.选项ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.选项ToolStripMenuItem.Text = "选项";
            this.选项ToolStripMenuItem.Click += new System.EventHandler(this.选项ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开官网ToolStripMenuItem,
            this.捐助ToolStripMenuItem});
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.关于ToolStripMenuItem.Text = "关于";
            // 
            // 打开官网ToolStripMenuItem
            // 
            this.打开官网ToolStripMenuItem.Name = "打开官网ToolStripMenuItem";
            this.打开官网ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.打开官网ToolStripMenuItem.Text = "打开官网";
            this.打开官网ToolStripMenuItem.Click += new System.EventHandler(this.打开官网ToolStripMenuItem_Click);
            // 
            // 捐助ToolStripMenuItem
            // 
            this.捐助ToolStripMenuItem.Name = "捐助ToolStripMenuItem";
            this.捐助ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.捐助ToolStripMenuItem.Text = "关于和捐助";
            this.捐助ToolStripMenuItem.Click += new System.EventHandler(this.捐助ToolStripMenuItem_Click);
            // 
            // chromeTabControl1
            // 
            this.chromeTabControl1.AllowDragTab = false;
            this.chromeTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chromeTabControl1.BackTabPageImage = null;
            this.chromeTabControl1.Controls.Add(this.tabPage1);
            this.chromeTabControl1.Controls.Add(this.TabLogs);
            this.chromeTabControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chromeTabControl1.ItemSize = new System.Drawing.Size(100, 25);
            this.chromeTabControl1.Location = new System.Drawing.Point(1, 55);
            this.chromeTabControl1.Name = "chromeTabControl1";
            this.chromeTabControl1.SelectedIndex = 0;
            this.chromeTabControl1.ShowAddButton = false;
            this.chromeTabControl1.ShowCloseButton = false;
            this.chromeTabControl1.Size = new System.Drawing.Size(787, 533);
            this.chromeTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.chromeTabControl1.TabContextMenuStrip = null;
            this.chromeTabControl1.TabIndex = 0;
            this.chromeTabControl1.TabMaxWidth = 100;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(1, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(785, 503);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "首页";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // TabLogs
            // 
            this.TabLogs.Controls.Add(this.LvLogs);
            this.TabLogs.Location = new System.Drawing.Point(1, 29);
            this.TabLogs.Name = "TabLogs";
            this.TabLogs.Padding = new System.Windows.Forms.Padding(3);
            this.TabLogs.Size = new System.Drawing.Size(785, 503);
            this.TabLogs.TabIndex = 1;
            this.TabLogs.Text = "日志";
            this.TabLogs.UseVisualStyleBackColor = true;
            // 
            // LvLogs
            // 
            this.LvLogs.AllColumns.Add(this.OlvLogTime);
            this.LvLogs.AllColumns.Add(this.OlvLogText);
            this.LvLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LvLogs.CellEditUseWholeCell = false;
            this.LvLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.OlvLogTime,
            this.OlvLogText});
            this.LvLogs.Cursor = System.Windows.Forms.Cursors.Default;
            this.LvLogs.FullRowSelect = true;
            this.LvLogs.HideSelection = false;
            this.LvLogs.Location = new System.Drawing.Point(3, 4);
            this.LvLogs.Name = "LvLogs";
            this.LvLogs.RowHeight = 25;
            this.LvLogs.Size = new System.Drawing.Size(780, 494);
            this.LvLogs.TabIndex = 14;
            this.LvLogs.UseCompatibleStateImageBehavior = false;
            this.LvLogs.View = System.Windows.Forms.View.Details;
            // 
            // OlvLogTime
            // 
            this.OlvLogTime.Text = "时间";
            this.OlvLogTime.Width = 200;
            // 
            // OlvLogText
            // 
            this.OlvLogText.Text = "日志说明";
            this.OlvLogText.Width = 500;
            // 
            // FrmStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 592);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.chromeTabControl1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmStart";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStart_FormClosing);
            this.Load += new System.EventHandler(this.FrmStart_Load);
            this.Shown += new System.EventHandler(this.FrmStart_Shown);
            this.MenuTray.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.chromeTabControl1.ResumeLayout(false);
            this.TabLogs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LvLogs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip MenuTray;
        private System.Windows.Forms.ToolStripMenuItem 显示主窗体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出软件ToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 捐助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开官网ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 选项ToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage1;
        private galreNo.ChromeTabControl chromeTabControl1;
        private System.Windows.Forms.TabPage TabLogs;
        /// <summary>
        /// Holds LogInfo models with the newest at index 0; its row formatting and column text come
        /// from the constructor.
        /// </summary>
        private BrightIdeasSoftware.ObjectListView LvLogs;
        private BrightIdeasSoftware.OLVColumn OlvLogTime;
        private BrightIdeasSoftware.OLVColumn OlvLogText;
    }
}
