/*
 * Runs a scan form with a result list and a log list. Clicking the scan button starts a run: it
 * sets IsRunning, clears Soft_MemInfo.IsCanCloseForm so the form can't close, clears both lists
 * and starts a background thread. That thread resets the flags and then uses Invoke to restore the
 * labels on the UI thread. Clicking again during a run only sets IsExit. AddLogs marshals log rows
 * onto the UI thread the same way. WndProc restores the window when it receives the custom message
 * GET_COPYDATA_OPEN.
 */
using System;
using System.Linq;
using quadaDex;
using System.Threading;
using FennoNo;
using galreNo;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace MiveNix
{
    public partial class FrmScan : SKinForm
    {
        /// <summary>
        /// 显示主窗体的通知消息
        /// </summary>
        private const int GET_COPYDATA_OPEN = 17189;
        private string[] prog_args;
        /// <summary>
        /// 是否正在运行
        /// </summary>
        bool IsRunning = false;
        bool IsExit = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="args">传入的参数</param>
        public FrmScan(string[] args)
        {
            InitializeComponent();
            this.prog_args = args;

            notifyIcon1.Text = "睿元管理系统";
            this.Text = "睿元管理系统 V" + RySoft.VersionStr;

            #region 其他
            notifyIcon1.Visible = false;

            // When donations are hidden, this item is relabeled, and its click handler shows a
            // version box instead of FrmAbout.
            if (!Soft_ConstInfo.DonateVisabled)
            {
                捐助ToolStripMenuItem.Text = "关于";
            }

            #endregion



            notifyIcon1.Icon = this.Icon;

            // These aspect names must match the LogInfo property names exactly, because the
            // columns read the values by name.
            OlvLog.AspectName = "LogText";
            OlvLogTime.AspectName = "LogTime";
        }

        #region 窗口事件处理函数
        private void 显示主窗体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            // Setting TopMost briefly forces the shown window above others. The saved value is
            // then put back, so the form's own TopMost setting is kept.
            bool IsTop = this.TopMost;
            this.TopMost = true;
            this.Show();
            this.TopMost = IsTop;
        }

        private void 退出软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void FrmStart_Shown(object sender, EventArgs e)
        {
            //通知其他程序不要重复启动
            Ini ini = new Ini(Soft_ConstInfo.UserDataFolder + "\\Win.dat");
            // Stores the window handle as an integer under section "Money_Op", key "hwnd".
            ini.WriteIni("Money_Op", "hwnd", this.Handle.ToInt32());
        }

        private void FrmStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is false between the start of a scan in BtnScan_Click and the moment the
            // worker thread sets it back to true. Until then, closing is cancelled with a notice.
            if (!Soft_MemInfo.IsCanCloseForm)
            {
                e.Cancel = true;
                MessageBox.Show("当前还有操作正在运行,请稍后关闭软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion


        /// <summary>
        /// 重载的消息处理函数,用于接收显示主窗体的通知
        /// </summary>
        /// <param name="msg">消息</param>
        protected override void WndProc(ref Message msg)
        {
            switch (msg.Msg)
            {
                #region 通知消息
                // For this message the window is restored only when WParam and LParam are both
                // 100. Other WParam values are consumed here and never reach base.WndProc.
                case GET_COPYDATA_OPEN:
                    switch (msg.WParam.ToInt32())
                    {
                        case 100:
                            {
                                if (msg.LParam.ToInt32() == 100)
                                {
                                    this.Show();
                                    this.WindowState = FormWindowState.Normal;
                                    // Centers the form on the primary screen's working area. For
                                    // example, a working height of 1040 and a form height of 596
                                    // give Top = 222.
                                    this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
                                    this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
                                    RyForm.BringToTop(this.Handle);
                                    显示主窗体ToolStripMenuItem.PerformClick();
                                    this.BringToFront();
                                    this.Select();
                                    this.Focus();
                                    RyForm.BringToTop(this.Handle);
                                }
                            }
                            break;
                    }
                    break;
                #endregion

                default:
                    base.WndProc(ref msg);
                    break;
            }
        }

        private void 捐助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Soft_ConstInfo.DonateVisabled)
            {
                FrmAbout frmAbout = new FrmAbout();
                frmAbout.ShowDialog();
                frmAbout.Dispose();
            }
            else
            {
                FennoNo.Msg.ShowMsg("#softname# #ver#".Replace("#softname#", "睿元管理系统").Replace("#ver#", "V" + RySoft.VersionStr), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void 打开官网ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RyFiles.OpenUrl("http://www.soft.example");
        }

        private void FrmStart_Load(object sender, EventArgs e)
        {
            // Checks for updates each time the form loads.
            LiveUpdate.RyUpdate ryUpdate = new LiveUpdate.RyUpdate("http://www.soft.example/update/ryWebMon4.xml");
            ryUpdate.CheckUpdate();

        }

        /// <summary>
        /// 增加一条日志
        /// </summary>
        /// <param name="text"></param>
        private void AddLogs(string text)
        {
            // Invoke lets AddLogs be called from a worker thread and blocks until the UI thread
            // has added the row. The tab title then shows the count, for example "日志(3)".
            this.Invoke(new Action(() =>
            {
                LvLogs.AddObject(new LogInfo()
                {
                    LogText = text,
                    LogTime = DateTime.Now.ToString("yyyy-MM-dd dddd HH:mm:ss")
                });
                TabLogs.Text = "日志(" + LvLogs.GetItemCount().ToString() + ")";
            }));
            
        }

        private void BtnScan_Click(object sender, EventArgs e)
        {
            // A click during a run only sets IsExit and returns, so no second thread is started.
            if (IsRunning)
            {
                //正在运行请求取消运行状态
                IsExit = true;
                return;
            }
            IsRunning = true;
            Soft_MemInfo.IsCanCloseForm = false;
            BtnScan.Text = "停止";
            LvCbResult.ClearObjects();

            LvLogs.ClearObjects();
            TabLogs.Text = "日志(" + LvLogs.GetItemCount().ToString() + ")";
            TsState.Text = "状态:正在加载数据...";

            // The list was just cleared, so the header reads "游戏名[0]" until the thread updates it.
            OlvGameName.Text = "游戏名[" + LvCbResult.GetItemCount().ToString() + "]";

            Thread t = new Thread(() =>
            {
                // The flags are reset before the UI update, so the form can close and a new scan
                // can start as soon as this runs.
                IsExit = false;
                IsRunning = false;
                Soft_MemInfo.IsCanCloseForm = true;
                this.Invoke(new Action(() =>
                {
                    OlvGameName.Text = "游戏名[" + LvCbResult.GetItemCount().ToString() + "]";
                    TsState.Text = "状态:扫描完毕,共发现" + LvCbResult.GetItemCount().ToString() + "个.";
                    BtnScan.Text = "扫描";
                }));
            });
            t.Start();
            
        }

        private void 复制日志信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when no log row is selected.
            if (LvLogs.SelectedObject == null) return;
            LogInfo info = (LogInfo)LvLogs.SelectedObject;
            RyFiles.CopyToClip(info.LogText);
        }

        private class LogInfo
        {
            public string LogText { get; set; }
            public string LogTime { get; set; }
        }
    }


}
