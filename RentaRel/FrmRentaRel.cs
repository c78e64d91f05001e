/*
 * Runs the launcher's main window. It shows a two-level tree of tabs: top-level columns in
 * TabList_Column and their child categories in TabList_Type. Below them is a tile list of
 * launchable entries in IconViewEx1. All three are filled from, and written back to, the Columns
 * and Softs tables, with a new data provider from Obvitec_Db.CreateDataProvider for each
 * operation. Selecting a column reloads its categories through LoadTypeColumn, and selecting a
 * category reloads the tiles through LoadDb; IsProcUse stops this chain while the tabs are being
 * rebuilt for a search. FrmRentaRel_Load must run first: it sets the connection string, upgrades
 * the schema, builds the tabs and creates the hotkey object that the hotkey handlers and menus
 * use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RentaRel.Prams;
using FennoNo;
using RentaRel.Config;
using quadaDex;
using talveVik;
using galreNo;
using SysFuns;
using Msg = RentaRel.Prams.Msg;

namespace RentaRel
{
    public partial class FrmRentaRel : SKinForm
    {
        /// <summary>
        /// Command-line arguments kept for FrmRentaRel_Shown, where a first argument of "q" hides
        /// the window right after it is shown; FrmRentaRel_Load registers autorun with that same "
        /// q" suffix.
        /// </summary>
        string[] prog_args;
        /// <summary>
        /// Created in FrmRentaRel_Load from this window's handle, so RegisterHotkey, ShowSetting
        /// and every menu handler that registers or removes hotkeys depend on Load having run
        /// first.
        /// </summary>
        SysFuns.WinHotReg hotkey;
        /// <summary>
        /// Holds the value of Obvitec_Db.SQLConnStr at construction and is reassigned in
        /// FrmRentaRel_Load once the data folder is resolved; every ConnDb call in this form
        /// connects with this field.
        /// </summary>
        string SQLConnStr = Obvitec_Db.SQLConnStr;
        /// <summary>
        /// Started at the end of FrmRentaRel_Load and stopped in FrmRentaRel_FormClosed; its
        /// OnMouseActivity events go to Mouse_OnMouseActivity for the show/hide shortcut.
        /// </summary>
        MouseHook mouse = new MouseHook();
        /// <summary>
        /// Tooltip used by IconViewEx1_MouseMove to show the full text of tiles whose names are
        /// longer than 10 characters.
        /// </summary>
        ToolTip lvTp = new ToolTip();

        /// <summary>
        /// Import of SetForegroundWindow, called from the delayed completion step of ShowOrHideUI
        /// after TopMost has been restored.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetF(IntPtr hWnd);

        /// <summary>
        /// Sets only the title, the tray text and the colors; no data is read until
        /// FrmRentaRel_Load resolves the data folder and connection string. The tray icon is hidden
        /// when Soft_Info.ShowTray is false, and FrmRentaRel_FormClosing checks the same flag
        /// before hiding instead of closing.
        /// </summary>
        public FrmRentaRel(string[] args)
        {
            InitializeComponent();
            prog_args = args;

            notifyIcon1.Text = "RentaRel 快速启动";
            this.Text = "RentaRel 快速启动 V" + RySoft.GetVersionStr(Application.ExecutablePath);

            if (!Soft_Info.ShowTray)
            {
                notifyIcon1.Visible = false;
            }

            // The designer name of this tray item is kept, but its text is replaced here; its
            // click handler, 捐助ToolStripMenuItem_Click, shows a message box with the program name
            // and version.
            捐助ToolStripMenuItem.Text = "关于";

            // The tray icon reuses the form's icon from the resources.
            notifyIcon1.Icon = this.Icon;
            // The two tab lists and the left panel are given the system control color here,
            // replacing the colors set in the designer.
            Color bgColor = SystemColors.Control;
            TabList_Column.BackColor = bgColor;
            TabList_Type.BackColor = bgColor;
            PnlLeft.BackColor = bgColor;
        }

        /// <summary>
        /// Stops the global mouse hook started at the end of FrmRentaRel_Load.
        /// </summary>
        private void FrmRentaRel_FormClosed(object sender, FormClosedEventArgs e)
        {
            mouse.Stop();
        }

        /// <summary>
        /// Time of the last press of the configured mouse button, compared against the next press
        /// to detect a double press.
        /// </summary>
        DateTime dt_lastMouse = DateTime.Now;
        /// <summary>
        /// Press counter for the double-press check; it is reset to 1 after each pair, so it never
        /// stays above 2.
        /// </summary>
        int clickcount = 1;
        /// <summary>
        /// Toggles the window when the configured mouse button is pressed twice within 500 ms.
        /// Soft_Config.ShowMainMouseKey selects the button: 1 means XButton1, 2 means XButton2 and
        /// any other value means the middle button. The handler does nothing while
        /// Soft_Config.ShowMainMouseKeyOn is false.
        /// </summary>
        void Mouse_OnMouseActivity(object sender, MouseEventArgs e)
        {
            if (!Soft_Config.ShowMainMouseKeyOn) { return; }

            MouseButtons setMouse = MouseButtons.Middle;
            if (Soft_Config.ShowMainMouseKey == 1) setMouse = MouseButtons.XButton1;
            else if (Soft_Config.ShowMainMouseKey == 2) setMouse = MouseButtons.XButton2;

            if (e.Button == setMouse)
            {
                // dt_lastMouse minus now is negative, so Math.Abs turns it into elapsed time. For
                // example, a press at 0 ms and another at 300 ms give 300, which is under 500, so
                // the count reaches 2 and the window toggles. A third press 300 ms later toggles
                // again, because the count was reset to 1 and dt_lastMouse moves with every press.
                if (Math.Abs((dt_lastMouse - DateTime.Now).TotalMilliseconds) < 500)
                {
                    clickcount += 1;
                    if (clickcount == 2)
                    {
                        ShowOrHideUI();
                    }
                    clickcount = 1;
                }
                else
                {
                    clickcount = 1;
                }

                // Updated on every press of the configured button, whether or not it toggled the
                // window, so each press is measured against the one before it.
                dt_lastMouse = DateTime.Now;
            }
        }

        /// <summary>
        /// Set while LoadDb rebuilds the tabs for a search, so TabList_Type_SelectedIndexChanged
        /// and TabList_Column_ItemSelectionChanged skip their reloads, which would otherwise
        /// replace the search results.
        /// </summary>
        bool IsProcUse = false;//处理其他任务时禁止加载
        /// <summary>
        /// Icon cache keyed by the resolved icon path. LoadDb and the file-drop branch of
        /// IconViewEx1_DragDrop look here before calling API.GetImg, so repeated loads and entries
        /// with the same target reuse one Image.
        /// </summary>
        Dictionary<string, Image> dictCacheImg = new Dictionary<string, Image>();

        /// <summary>
        /// Plain reload for the current category or column, used after selection changes and after
        /// adding entries.
        /// </summary>
        void LoadDb()
        {
            LoadDb(false);
        }

        /// <summary>
        /// Clears the tiles and reads Softs rows whose Name, Path, Des or PinYin contain the search
        /// box text. Without isSearch the rows are limited to the id from GetCurColumnId. With
        /// isSearch every category is searched and the tabs are reset to a single placeholder. Rows
        /// come back by sortindex ascending, then by newest AddTime.
        /// </summary>
        void LoadDb(bool isSearch)
        {
            IconViewEx1.Items.Clear();

            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

            if (db.ConnDb(SQLConnStr) == 1)
            {
                // Read before the search branch clears the column selection, although in search
                // mode the value is not used in the query.
                int cid = GetCurColumnId();

                RyQuickSQL sql_wh = new RyQuickSQL("Softs");
                // The search text is passed as the parameter @SearchText wrapped in %, so an empty
                // box gives "%%", which matches every non-null value; this is how ordinary
                // browsing shows all entries of a category even though LoadDb always applies
                // rySearch1.Text.
                sql_wh.AddField("SearchText", "%" + rySearch1.Text + "%");

                string sql = "select * from Softs where (Name like @SearchText or Path like @SearchText or Des like @SearchText or PinYin like @SearchText)";

                if (isSearch)
                {
                    // The placeholder tab gets Tag 0. GetCurColumnId therefore returns 0 in search
                    // mode, so adding entries is refused, and Menu修改分类_Click, Menu删除分类_Click and
                    // TabList_Type_DragDrop all reject this tab.
                    IsProcUse = true;
                    TabList_Column.SelectedItems.Clear();
                    TabList_Type.Items.Clear();
                    TabList_Type.Items.Add("默认分类").Tag = 0;
                    IsProcUse = false;
                }
                else
                {
                    // cid can be a category id or, through the fallback in GetCurColumnId, a
                    // column id; when it is 0 the query shows rows whose ColumnId is zero or
                    // negative.
                    if (cid > 0)
                    {
                        sql += " and ColumnId=" + cid;
                    }
                    else
                    {
                        sql += " and ColumnId<=0";
                    }
                }

                // The RyQuickSQL object is passed along with the text so the provider can bind
                // @SearchText.
                DataSet ds = db.ReadData(sql + " order by sortindex asc,AddTime desc"
                    , sql_wh);

                IconViewEx1.BeginUpdate();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];

                    SoftInfo info = new SoftInfo()
                        {
                            Id = dr["id"].ToInt()
                            , SoftType = dr["SoftType"].ToInt()
                            , ColumnId = dr["ColumnId"].ToInt()
                            , Name = dr["Name"].ToString()
                            , Path = dr["Path"].ToString()
                            , RunPram = dr["RunPram"].ToString()
                            , SetJson = dr["SetJson"].ToString()
                            , StartPath = dr["StartPath"].ToString()
                            , IconPath = dr["IconPath"].ToString()
                        };

                    string TruePath;

                    // An explicit IconPath is resolved with RyFiles.GetRealPath; otherwise the
                    // icon is taken from info.TruePath. Whichever path is chosen becomes the
                    // dictCacheImg key.
                    if (info.IconPath.Length == 0) TruePath = info.TruePath;
                    else TruePath = RyFiles.GetRealPath(dr["IconPath"].ToString());

                    if (dictCacheImg.ContainsKey(TruePath))
                    {
                        info.Image = dictCacheImg[TruePath];
                    }
                    else
                    {
                        info.Image = API.GetImg(TruePath, 128);
                        dictCacheImg.Add(TruePath, info.Image);
                    }

                    // Pumps pending window messages between rows so the window keeps repainting
                    // during a long load.
                    Application.DoEvents();
                    // Each tile's Tag holds its SoftInfo; the run, edit, delete, drag and reorder
                    // code all cast Tag back to SoftInfo.
                    IconViewEx1.Items.Add(info.Name).Tag = info;
                }
                IconViewEx1.EndUpdate();

                db.Free();

                // The empty-list hint is updated only inside the successful-connection branch, so
                // after a failed connection it keeps its previous state.
                if (IconViewEx1.Items.Count == 0)
                {
                    LblEmpty.Visible = true;
                }
                else
                {
                    LblEmpty.Visible = false;
                }
            }

            db.Free();
        }

        //加载栏目 第一层
        void LoadColumn()
        {
            // Rebuilds the top-level tabs, the rows with parentId=0, in sortindex order, with each
            // tab's Tag set to its row id. When the table has no such rows, it first seeds one
            // column and one child category, then reads the tabs again. It ends by selecting the
            // first tab, which starts the category and tile reload.
            TabList_Column.Items.Clear();
            DataProvider dP = new DataProvider();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

            if (db.ConnDb(SQLConnStr) == 1)
            {
                TabList_Column.BeginUpdate();
                DataSet ds = db.ReadData("select * from Columns where parentId=0 order by sortindex asc");

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    TabList_Column.Items.Add(dr["Name"].ToString()).Tag = dr["id"].ToInt();
                }

                // Seeding path for an empty table. The column is inserted with sortindex 1 and its
                // new id is read by appending SQLite's last_insert_rowid() to the same batch. A
                // child category is then created under it with sortindex one more than
                // Obvitec_Db.GetColumnCount for that parent, so the new column has a category to
                // hold entries.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    //初始化系统默认第一条
                    RyQuickSQL rsql = new RyQuickSQL("Columns");
                    rsql.AddField("Name", "默认栏目");
                    rsql.AddField("editTime", DateTime.Now);
                    rsql.AddField("sortindex", 1);
                    rsql.AddField("parentId", 0);
                    rsql.AddField("addTime", DateTime.Now);

                    DataSet ds_id = db.ReadData(rsql.GetInsertSQL() + ";select last_insert_rowid();", rsql);

                    if (dP.HaveData(ds_id))
                    {
                        int id = dP.GetValue(ds_id);
                        RyQuickSQL rsql2 = new RyQuickSQL("Columns");
                        rsql2.AddField("Name", "默认分类");
                        rsql2.AddField("Des", "");
                        rsql2.AddField("editTime", DateTime.Now);
                        rsql2.AddField("sortindex", Obvitec_Db.GetColumnCount(db, id) + 1);
                        rsql2.AddField("parentId", id);
                        rsql2.AddField("addTime", DateTime.Now);

                        db.ExecuteNonQuery(rsql2.GetInsertSQL(), rsql2);
                    }

                    ds_id.Dispose();

                    //重新加载
                    DataSet ds_fcl = db.ReadData("select * from Columns where parentId=0 order by sortindex asc");

                    for (int i = 0; i < ds_fcl.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = ds_fcl.Tables[0].Rows[i];
                        TabList_Column.Items.Add(dr["Name"].ToString()).Tag = dr["id"].ToInt();
                    }

                    ds_fcl.Dispose();
                }

                ds.Dispose();
                TabList_Column.EndUpdate();

                db.Free();
            }

            // Selecting the first tab raises TabList_Column_ItemSelectionChanged, which calls
            // LoadTypeColumn, which selects the first category, which calls LoadDb. If no tabs
            // exist, for example because the connection failed, nothing is selected and no tiles
            // load.
            if (TabList_Column.Items.Count > 0)
            {
                TabList_Column.Items[0].Selected = true;
            }
        }

        //加载分类 第二层
        void LoadTypeColumn(int id)
        {
            // Fills TabList_Type with the children of the given column in sortindex order, tagging
            // each tab with its id. It is called with -1 when no column is selected. Selecting the
            // first child raises TabList_Type_SelectedIndexChanged, which calls LoadDb.
            TabList_Type.Items.Clear();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

            if (db.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData("select * from Columns where parentId=" + id.ToString() + " order by sortindex asc");
                TabList_Type.BeginUpdate();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    TabList_Type.Items.Add(dr["Name"].ToString()).Tag = dr["id"].ToInt();
                }
                ds.Dispose();
                TabList_Type.EndUpdate();

                db.Free();
            }

            if (TabList_Type.Items.Count > 0)
            {
                TabList_Type.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Re-registers every global hotkey from the current settings and tables. Id 100 is the
        /// show/hide key from Soft_Config.ShowMainHotKey. Ids from 101 go first to Columns rows
        /// with a Hotkey, tagged "type_&lt;id&gt;", then to Softs rows, tagged "soft_&lt;id&gt;".
        /// The last id used is stored in hot_index so later additions continue the sequence.
        /// </summary>
        void RegisterHotkey()
        {
            // Everything registered earlier is removed first, so calling this again does not leave
            // stale bindings.
            hotkey.UnHotKey();

            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

            if (db.ConnDb(SQLConnStr) == 1)
            {
                int hotkeyid = 100;
                // A single HotkeyValue is reused; LoadHotKeyStr reloads its modifiers and key from
                // each row's HotKey text before the next RegHotKey call.
                HotkeyValue hotkeyInfo = new HotkeyValue(Soft_Config.ShowMainHotKey);
                hotkey.RegHotKey(hotkeyid, hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);

                DataSet ds_type = db.ReadData("select * from Columns where Hotkey<>''");
                if (ds_type.HaveData())
                {
                    for (int i = 0; i < ds_type.Tables[0].Rows.Count; i++)
                    {
                        // Example: two categories and one entry with hotkeys get ids 101 and 102
                        // for the categories and 103 for the entry, and hot_index becomes 103.
                        hotkeyid += 1;
                        DataRow dr = ds_type.GetRow(i);
                        hotkeyInfo.LoadHotKeyStr(dr["HotKey"].ToString());
                        hotkey.RegHotKey(hotkeyid, "type_" + dr["id"].ToInt().ToString(), hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);
                    }
                }
                ds_type.Dispose();

                DataSet ds_soft = db.ReadData("select * from Softs where Hotkey<>''");
                if (ds_soft.HaveData())
                {
                    for (int i = 0; i < ds_soft.Tables[0].Rows.Count; i++)
                    {
                        hotkeyid += 1;
                        DataRow dr = ds_soft.GetRow(i);
                        hotkeyInfo.LoadHotKeyStr(dr["HotKey"].ToString());
                        hotkey.RegHotKey(hotkeyid, "soft_" + dr["id"].ToInt().ToString(), hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);
                    }
                }
                ds_soft.Dispose();

                // Set only when the connection succeeds; on failure hot_index keeps its earlier
                // value and only the unregister step has happened.
                hot_index = hotkeyid;
            }

            db.Free();
        }

        /// <summary>
        /// Last hotkey id handed out. Adding or editing categories and entries increments it before
        /// registering, so new ids never reuse one given out by RegisterHotkey.
        /// </summary>
        int hot_index = 0;

        /// <summary>
        /// Startup order matters: resolve the data folder, set the connection strings, create the
        /// tables, check and upgrade the schema version or quit, load settings, build the tabs,
        /// register hotkeys, offer autorun, then center the window and start the mouse hook.
        /// </summary>
        private void FrmRentaRel_Load(object sender, EventArgs e)
        {
            // Raises the minimum size from the designer's 160 by 60 to 400 by 200.
            this.MinimumSize = new Size(400, 200);
            // Centers the empty-list hint horizontally inside panelEx1; FrmRentaRel_Resize repeats
            // this on every resize.
            LblEmpty.Left = (panelEx1.Width - LblEmpty.Width) / 2;
            Soft_Info.UserDataFolder = RyFiles.GetRealPath(Soft_Info.UserDataFolder);
            // Connection strings are set here, after UserDataFolder is resolved. The SQLConnStr
            // field was copied from Obvitec_Db when the form was constructed, so it takes the new
            // value too.
            Obvitec_Db.SQLConnStr = Soft_Info.UserDataFolder + "\\Softs.dat|";
            Obvitec_Db.SQLConnStr_Logs = Soft_Info.UserDataFolder + "\\logs.dat|";
            SQLConnStr = Obvitec_Db.SQLConnStr;
            // Tables are created before the version is read, so a new data file already has its
            // schema when GetDbVer runs.
            Obvitec_Db.CreateTable();

            int ver = Obvitec_Db.GetDbVer();

            // Version 2 is the current layout, version 1 is upgraded in place, and any other value
            // shows a message and quits.
            if (ver == 2)
            {
                //版本没有变动,延用
            }
            else
            {
                DataProvider dP = new DataProvider();
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    // Upgrade from 1 to 2. Each top-level column gets a new child category, and
                    // every Softs row pointing at the column is moved to that category. For
                    // example, column 3 gets a new category, say id 10, with parentId 3, and
                    // entries with ColumnId 3 then have ColumnId 10.
                    if (ver == 1)
                    {
                        //1 升级到2
                        //字段说明:栏目ColumnId;栏目分1级,目前已取消,栏目都在一级栏目下即parentId=0的栏目自动进行处理
                        DataSet df = db.ReadData("select * from Columns where parentId=0 order by sortindex asc");

                        for (int i = 0; i < df.Tables[0].Rows.Count; i++)
                        {
                            DataRow dr = df.Tables[0].Rows[i];
                            RyQuickSQL rsql = new RyQuickSQL("Columns");
                            rsql.AddField("Name", "默认分类");
                            rsql.AddField("Des", "");
                            rsql.AddField("editTime", DateTime.Now);
                            rsql.AddField("sortindex", Obvitec_Db.GetColumnCount(db, dr["id"].ToInt()) + 1);
                            rsql.AddField("parentId", dr["id"].ToInt());
                            rsql.AddField("addTime", DateTime.Now);

                            // Insert and last_insert_rowid() run in one batch so the new category
                            // id is read on the same connection.
                            DataSet dd = db.ReadData(rsql.GetInsertSQL() + ";select last_insert_rowid();", rsql);
                            int newColumnId = dP.GetValue(dd);

                            RyQuickSQL rsql2 = new RyQuickSQL("Softs");
                            rsql2.AddField("ColumnId", newColumnId);
                            db.ExecuteNonQuery(rsql2.GetUpdateSQL() + " where ColumnId=" + dr["id"].ToInt(), rsql2);
                        }
                        df.Dispose();

                        // Set after all columns are processed, so later starts take the ver == 2
                        // path and do not create another set of categories.
                        Obvitec_Db.SetDbVer(2);
                    }
                    else
                    {
                        db.Free();
                        Msg.ShowMsg("不支持当前数据库版本,这可能是以下原因导致的:\r\n1.数据库已损坏;'\r\n2.当前数据库是由新版软件创建的(请更新软件后重试)。"
                            , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Application.Exit does not stop this method, so the return is what
                        // prevents LoadColumn, hotkey registration and the mouse hook from running
                        // against an unsupported file.
                        Application.Exit();
                        return;
                    }
                }
                db.Free();
            }

            // Settings must be loaded before RegisterHotkey, which reads
            // Soft_Config.ShowMainHotKey, and before the mouse hook starts, because
            // Mouse_OnMouseActivity reads Soft_Config.
            Soft_Config.LoadSetting();
            LoadColumn();

            // The hotkey object is bound to this window's handle, so it can only be built once the
            // form has one; RegisterHotkey runs right after because it calls hotkey.UnHotKey on
            // this object.
            hotkey = new SysFuns.WinHotReg(this.Handle);
            hotkey.OnHotkey += new SysFuns.WinHotReg.HotkeyEventHandler(Hotkey_OnHotkey);
            RegisterHotkey();

            //开机启动
            RyRegedit.RegRoot = Microsoft.Win32.RegistryHive.CurrentUser;
            // Autorun is checked under the current user's registry hive with the quoted executable
            // path, using backslashes, plus " q". That argument makes an autostarted instance hide
            // itself in FrmRentaRel_Shown. The prompt defaults to No.
            if (!RyRegedit.IsAutoRun("RentaRel", "\"" + Application.ExecutablePath.Replace("/", "\\") + "\" q"))
            {
                DialogResult result = Msg.ShowMsg("您暂未设置开机启动,下次开机后软件将无法自动运行。\r\n设置过程中可能会遇到安全软件提示,请选择允许。\r\n\r\n是否要设置开机启动？", "开机启动", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                    RyRegedit.SetAutoRun(true, "RentaRel", "\"" + Application.ExecutablePath.Replace("/", "\\") + "\" q");
            }

            ShowInCenter();
            // The hook starts last, after settings are loaded.
            mouse.OnMouseActivity += new MouseEventHandler(Mouse_OnMouseActivity);
            mouse.Start();
        }

        /// <summary>
        /// Id 100 toggles the window. Other ids are mapped back to their tag: "type_&lt;id&gt;"
        /// selects the category's parent column and then the category, and shows the window;
        /// "soft_&lt;id&gt;" reads the entry and launches it without admin rights and without
        /// changing the window.
        /// </summary>
        void Hotkey_OnHotkey(int HotKeyID)
        {
            switch (HotKeyID)
            {
                case 100:
                    {
                        ShowOrHideUI();

                        return;
                    }
            }

            string tag = hotkey.GetTag(HotKeyID);

            if (tag.IndexOfEx("type_") == 0)
            {
                // Substring(5) removes the five-character prefix, so "type_12" gives 12; the
                // "soft_" branch below does the same.
                int id = tag.Substring(5).ToInt();
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    DataSet ds = db.ReadData("select * from Columns where id=" + id.ToString());
                    if (ds.HaveData())
                    {
                        DataRow dr = ds.GetFirstRowData();
                        int parentId = dr["parentId"].ToInt();

                        // Only rows with a parent, meaning categories, are handled; a top-level
                        // column's hotkey reaches this point and does nothing.
                        if (parentId > 0)
                        {
                            for (int i = 0; i < TabList_Column.Items.Count; i++)
                            {
                                if (TabList_Column.Items[i].Tag.ToInt() == parentId)
                                {
                                    // Selecting the column raises
                                    // TabList_Column_ItemSelectionChanged, which reloads
                                    // TabList_Type, so the inner loop searches the new column's
                                    // categories. If that column was already selected, no event
                                    // fires and TabList_Type keeps its current tabs.
                                    TabList_Column.Items[i].Selected = true;
                                    for (int j = 0; j < TabList_Type.Items.Count; j++)
                                    {
                                        if (TabList_Type.Items[j].Tag.ToInt() == dr["id"].ToInt())
                                        {
                                            TabList_Type.Items[j].Selected = true;
                                            // ForceShow makes sure the window is shown even when
                                            // it is already active, rather than hidden.
                                            ShowOrHideUI(true);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    db.Free();
                }
                db.Free();
            }
            else if (tag.IndexOfEx("soft_") == 0)
            {
                int id = tag.Substring(5).ToInt();
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    DataSet ds = db.ReadData("select * from Softs where id=" + id.ToString());
                    if (ds.HaveData())
                    {
                        DataRow dr = ds.GetFirstRowData();
                        SoftInfo info = new SoftInfo();
                        info.Id = dr["id"].ToInt();
                        info.SoftType = dr["SoftType"].ToInt();
                        info.ColumnId = dr["ColumnId"].ToInt();
                        info.Name = dr["Name"].ToString();
                        info.Path = dr["Path"].ToString();
                        info.RunPram = dr["RunPram"].ToString();
                        info.SetJson = dr["SetJson"].ToString();
                        info.StartPath = dr["StartPath"].ToString();
                        info.IconPath = dr["IconPath"].ToString();

                        // Launches with RunasAdmin false and does not apply
                        // Soft_Config.HideAfterRun, unlike RunByListSelected.
                        Run.Open(info, false);
                    }

                    db.Free();
                }
                db.Free();
            }
        }

        /// <summary>
        /// Hides the window when it is visible, active and not forced. Otherwise it restores the
        /// window, shows it with TopMost temporarily on, and focuses the search box. About 100 ms
        /// later a BackgroundWorker completion puts TopMost back and calls SetForegroundWindow.
        /// </summary>
        void ShowOrHideUI(bool ForceShow = false)
        {
            //不可见时.需要强制一次显示
            if (this.Visible && RyForm.GetActiveWindow() == this.Handle && !ForceShow)
            {
                this.Hide();
            }
            else
            {
                this.WindowState = FormWindowState.Normal;

                // The current TopMost value is saved so the delayed step can restore it, keeping a
                // TopMost window TopMost.
                bool istop = this.TopMost;
                this.TopMost = true;
                this.Show();
                this.BringToFront();
                this.Select();
                this.Focus();

                RyForm.SetActiveWindow(this.Handle);
                rySearch1.Focus();

                //这种情况下线程执行时间决定了运行效果.这里使用异步
                using (BackgroundWorker wk = new BackgroundWorker())
                {
                    wk.DoWork += delegate(object sender1, DoWorkEventArgs e1)
                    {
                        System.Threading.Thread.Sleep(100);
                    };

                    // The completion handler marshals back with Invoke before touching TopMost and
                    // calling SetF on the handle.
                    wk.RunWorkerCompleted += delegate(object sender1, RunWorkerCompletedEventArgs e1)
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.TopMost = istop;
                            SetF(this.Handle);
                        }));
                    };
                    wk.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Handles the custom message WM_SHOWMAIN. When both WParam and LParam are 100, it shows
        /// the window, restores it and centers it on the primary screen's working area.
        /// FrmRentaRel_Shown writes this window's handle to Win.dat under "hwnd".
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            const int WM_SHOWMAIN = 0x4325;

            switch (msg.Msg)
            {
                case WM_SHOWMAIN:
                    switch (msg.WParam.ToInt32())
                    {
                        case 100:
                            {
                                // With any other LParam, or any other WParam, the message is still
                                // consumed by the return below and never reaches base.WndProc.
                                if (msg.LParam.ToInt32() != 100) break;

                                this.Show();
                                this.WindowState = FormWindowState.Normal;
                                // Integer centering: a working area 1040 pixels high and the
                                // designer height of 543 give Top = (1040 - 543) / 2 = 248.
                                this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
                                this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;

                                RyForm.BringToTop(this.Handle);
                                // Runs 显示主窗体ToolStripMenuItem_Click, which briefly sets TopMost
                                // around Show.
                                显示主窗体ToolStripMenuItem.PerformClick();
                                this.BringToFront();
                                this.Select();
                                this.Focus();

                                RyForm.BringToTop(this.Handle);
                                rySearch1.Focus();

                                break;
                            }
                    }
                    return;
            }
            base.WndProc(ref msg);
        }

        /// <summary>
        /// An empty box only shows a message; otherwise LoadDb(true) searches across all
        /// categories. Because LoadDb always applies rySearch1.Text, browsing after a search stays
        /// filtered by that text until the box changes.
        /// </summary>
        private void rySearch1_OnSearch(object sender, EventArgs e)
        {
            if (rySearch1.Text.Length == 0)
            {
                Msg.ShowMsg("请输入内容。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                LoadDb(true);
        }

        /// <summary>
        /// Refreshes the text of the column tab at index from the Columns row with the given id,
        /// after the edit dialog has saved it.
        /// </summary>
        void SetColumnRow(int id, int index)
        {
            DataProvider dP = new DataProvider();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

            if (db.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData("select * from Columns where id=" + id.ToString());

                if (dP.HaveData(ds))
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    ListViewItem lvitem = TabList_Column.Items[index];
                    lvitem.Text = dr["Name"].ToString();
                }
                db.Free();
            }
        }

        /// <summary>
        /// After the dialog returns OK, appends as a tab the top-level column with the largest
        /// sortindex, which is taken to be the one just added. The new tab is not selected, so the
        /// categories and tiles stay as they were.
        /// </summary>
        private void BtnAddColumn_Click(object sender, EventArgs e)
        {
            FrmAddColumn frm = new FrmAddColumn();
            frm.TopMost = this.TopMost;
            frm.ShowInCenter(this);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    DataSet ds = db.ReadData("select * from Columns where parentId=0 order by sortindex desc limit 1");

                    TabList_Column.BeginUpdate();

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        //新增加默认显示当前栏目
                        DataRow dr = ds.Tables[0].Rows[0];
                        TabList_Column.Items.Add(dr["Name"].ToString()).Tag = dr["id"].ToInt();
                    }

                    TabList_Column.EndUpdate();
                    db.Free();
                }
            }

            frm.Dispose();
        }

        /// <summary>
        /// Opens FrmAddColumn in edit mode (IsAdd = 0) for the selected tab's id, then refreshes
        /// only that tab's text.
        /// </summary>
        private void 修改栏目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TabList_Column.SelectedItems.Count == 0) return;
            FrmAddColumn frm = new FrmAddColumn();
            frm.TopMost = this.TopMost;
            frm.IsAdd = 0;
            frm.GetInfo(TabList_Column.SelectedItems[0].Tag.ToInt());
            frm.ShowInCenter(this);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                SetColumnRow(TabList_Column.SelectedItems[0].Tag.ToInt(), TabList_Column.SelectedItems[0].Index);
            }

            frm.Dispose();
        }

        /// <summary>
        /// Deletes the selected column after confirmation. It refuses when only one tab is left or
        /// when the column still has child categories. It then deletes the row, removes the tab and
        /// renumbers the remaining columns.
        /// </summary>
        private void 删除栏目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TabList_Column.SelectedItems.Count == 0) return;

            if (Msg.ShowMsg("确定要删除选定项吗？一旦删除将不可恢复。"
                 , "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                return;
            }

            // Counts the tabs, not the rows, and the check runs after the confirmation prompt.
            if (TabList_Column.Items.Count == 1)
            {
                Msg.ShowMsg("请至少保留一个栏目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DataProvider dP = new DataProvider();
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

                if (db.ConnDb(SQLConnStr) == 1)
                {
                    int cid = TabList_Column.SelectedItems[0].Tag.ToInt();
                    //栏目下还有分类时不允许删除
                    DataSet ds_column = db.ReadData("select count(*) from Columns where parentId=" + cid.ToString());
                    // A count(*) query returns one row, so GetValue reads the number of child
                    // categories; any value above 0 blocks the delete.
                    if (dP.HaveData(ds_column))
                    {
                        if (dP.GetValue(ds_column) > 0)
                        {
                            ds_column.Dispose();
                            Msg.ShowMsg("当前栏目下还有分类,请先移除再删除栏目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            db.Free();
                            return;
                        }
                    }
                    ds_column.Dispose();

                    // The row is deleted before the tab is removed; the renumbering below reads
                    // ids from the remaining tabs.
                    db.DelById("Columns", cid.ToString());
                    TabList_Column.SelectedItems[0].Remove();

                    db.BeginTransaction();
                    // The remaining tabs get sortindex 1..n in list order. For example, three
                    // remaining tabs give 1, 2 and 3.
                    for (int i = 0; i < TabList_Column.Items.Count; i++)
                    {
                        int id = TabList_Column.Items[i].Tag.ToInt();
                        RyQuickSQL rsql = new RyQuickSQL("Columns");
                        rsql.AddField("sortindex", i + 1);
                        db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where id=" + id, rsql);
                    }
                    db.Commit();
                }
                db.Free();
            }
        }

        /// <summary>
        /// Refreshes the text of the category tab at index from the Columns row with the given id.
        /// </summary>
        void SetTypeRow(int id, int index)
        {
            DataProvider dP = new DataProvider();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

            if (db.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData("select * from Columns where id=" + id.ToString());

                if (dP.HaveData(ds))
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    ListViewItem lvitem = TabList_Type.Items[index];
                    lvitem.Text = dr["Name"].ToString();
                }
                db.Free();
            }
        }

        /// <summary>
        /// Adds a category under the selected column through FrmAddType. After OK, it registers a
        /// hotkey from the dialog's hotkeyTextBox1 under the next hot_index with the tag "type_"
        /// plus the dialog's Op_Id. It then appends as a tab the child of that column with the
        /// largest sortindex.
        /// </summary>
        private void 新增分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TabList_Column.SelectedItems.Count == 0)
            {
                Msg.ShowMsg("请先选择一个栏目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            int parentId = TabList_Column.SelectedItems[0].Tag.ToInt();

            FrmAddType frm = new FrmAddType();
            frm.TopMost = this.TopMost;
            frm.ParentId = parentId;
            frm.ShowInCenter(this);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    //注册热键
                    hot_index += 1;
                    HotkeyValue hotkeyInfo = new HotkeyValue(frm.hotkeyTextBox1.HotKey);
                    hotkey.RegHotKey(hot_index, "type_" + frm.Op_Id.ToString(), hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);

                    //加载数据
                    DataSet ds = db.ReadData("select * from Columns where parentId=" + parentId + " order by sortindex desc limit 1");
                    TabList_Type.BeginUpdate();

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        //新增加默认显示当前栏目
                        DataRow dr = ds.Tables[0].Rows[0];
                        TabList_Type.Items.Add(dr["Name"].ToString()).Tag = dr["id"].ToInt();
                    }
                    ds.Dispose();
                    TabList_Type.EndUpdate();
                    db.Free();
                }
            }

            frm.Dispose();
        }

        /// <summary>
        /// Edits the selected category. Placeholder tab 0 is refused. After OK, it refreshes the
        /// tab text and updates the hotkey: an existing binding for "type_&lt;id&gt;" is removed
        /// and registered again under the same id only if the dialog still has a hotkey; with no
        /// binding, a new one takes the next hot_index. For example, hot_index 103 gives id 104.
        /// </summary>
        private void Menu修改分类_Click(object sender, EventArgs e)
        {
            if (TabList_Column.SelectedItems.Count == 0)
            {
                Msg.ShowMsg("请先选择一个栏目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (TabList_Type.SelectedItems.Count == 0)
            {
                Msg.ShowMsg("请先选择一个分类。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            int id = TabList_Type.SelectedItems[0].Tag.ToInt();
            if (id == 0)
            {
                Msg.ShowMsg("默认分类不支持修改", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FrmAddType frm = new FrmAddType();
            frm.TopMost = this.TopMost;
            frm.IsAdd = 0;
            frm.GetInfo(id);
            frm.ShowInCenter(this);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                SetTypeRow(id, TabList_Type.SelectedItems[0].Index);

                HotkeyValue hotkeyInfo = new HotkeyValue(frm.hotkeyTextBox1.HotKey);

                int hId = hotkey.GetHotId("type_" + frm.Op_Id.ToString());
                if (hId >= 0)
                {
                    hotkey.UnHotKey(hId);
                    if (frm.hotkeyTextBox1.HaveHotKey)
                    {
                        hotkey.RegHotKey(hId, "type_" + frm.Op_Id.ToString(), hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);
                    }
                }
                else
                {
                    if (frm.hotkeyTextBox1.HaveHotKey)
                    {
                        hot_index += 1;
                        hotkey.RegHotKey(hot_index, "type_" + frm.Op_Id.ToString(), hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);
                    }
                }
            }

            frm.Dispose();
        }

        /// <summary>
        /// Deletes the selected category after confirmation. Placeholder tab 0 is refused, as is a
        /// category that Softs rows still point to. Otherwise it removes the category's hotkey,
        /// deletes the row, removes the tab and renumbers the remaining categories.
        /// </summary>
        private void Menu删除分类_Click(object sender, EventArgs e)
        {
            if (TabList_Type.SelectedItems.Count == 0) return;

            if (Msg.ShowMsg("确定要删除选定项吗？一旦删除将不可恢复。"
                  , "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                return;
            }

            if (TabList_Type.SelectedItems.Count == 0)
            {
                return;
            }

            int id = TabList_Type.SelectedItems[0].Tag.ToInt();
            if (id == 0)
            {
                Msg.ShowMsg("默认分类不支持删除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DataProvider dp = new DataProvider();
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

                if (db.ConnDb(SQLConnStr) == 1)
                {
                    //删除类型时,需要判断该类型下有没软件.
                    DataSet df = db.ReadData("select count(*) from Softs where ColumnId=" + id.ToString());
                    if (dp.HaveData(df))
                    {
                        if (dp.GetValue(df) > 0)
                        {
                            df.Dispose();
                            Msg.ShowMsg("当前分类下还有软件,请先移除再删除分类。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            db.Free();
                            return;
                        }
                    }
                    df.Dispose();
                    //先删除热键
                    int hotid = hotkey.GetHotId("type_" + id.ToString());
                    if (hotid >= 0)
                    {
                        hotkey.UnHotKey(hotid);
                    }

                    db.DelById("Columns", id.ToString());
                    TabList_Type.SelectedItems[0].Remove();

                    db.BeginTransaction();
                    // Here the remaining categories are numbered from i, giving sortindex 0 to n-1
                    // in list order.
                    for (int i = 0; i < TabList_Type.Items.Count; i++)
                    {
                        int id2 = TabList_Type.Items[i].Tag.ToInt();
                        RyQuickSQL rsql = new RyQuickSQL("Columns");
                        rsql.AddField("sortindex", i);
                        db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where id=" + id2, rsql);
                    }
                    db.Commit();
                }
                db.Free();
            }
        }

        /// <summary>
        /// Reloads one Softs row into the SoftInfo already stored in the tile's Tag, so the tile
        /// and any code holding that object see the new values. It also refreshes the icon and the
        /// tile text. ColumnId is not reloaded.
        /// </summary>
        void SetSoftRow(int id, int index)
        {
            DataProvider dP = new DataProvider();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

            if (db.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData("select * from Softs where id=" + id.ToString());

                if (dP.HaveData(ds))
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    ListViewItem lvitem = IconViewEx1.Items[index];
                    SoftInfo info = (SoftInfo)lvitem.Tag;

                    info.Id = dr["id"].ToInt();
                    info.Name = dr["Name"].ToString();
                    info.Path = dr["Path"].ToString();
                    info.RunPram = dr["RunPram"].ToString();
                    info.SetJson = dr["SetJson"].ToString();
                    info.StartPath = dr["StartPath"].ToString();
                    info.IconPath = dr["IconPath"].ToString();
                    info.SoftType = dr["SoftType"].ToInt();

                    // The icon is fetched directly with API.GetImg rather than through
                    // dictCacheImg, so a changed icon shows even if the old path is cached; the
                    // cache itself is not updated.
                    if (info.IconPath.Length == 0)
                    {
                        info.Image = API.GetImg(info.TruePath, 128);
                    }
                    else
                    {
                        info.Image = API.GetImg(RyFiles.GetRealPath(dr["IconPath"].ToString()), 128);
                    }

                    lvitem.Text = dr["Name"].ToString();
                }
                db.Free();
            }
        }

        /// <summary>
        /// Returns the selected category's tag if it is non-zero, otherwise the selected column's
        /// tag, otherwise 0. For example, category 7 gives 7. In search mode, with the placeholder
        /// tag 0 selected and no column selected, it gives 0.
        /// </summary>
        int GetCurColumnId()
        {
            int cid = 0;

            if (TabList_Type.SelectedItems.Count > 0)
            {
                cid = TabList_Type.SelectedItems[0].Tag.ToInt();
            }

            if (cid == 0)
            {
                if (TabList_Column.SelectedItems.Count > 0)
                {
                    cid = TabList_Column.SelectedItems[0].Tag.ToInt();
                }
            }

            return cid;
        }

        /// <summary>
        /// Adds an entry to the id from GetCurColumnId, which falls back to the column id when no
        /// category is selected. After OK, it registers the dialog's hotkey under the next
        /// hot_index with the tag "soft_" plus Op_Id, and reloads the tiles.
        /// </summary>
        private void 新增软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int cid = GetCurColumnId();
            if (cid == 0)
            {
                Msg.ShowMsg("当前模式下不支持添加软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FrmAddSoft frm = new FrmAddSoft();
            frm.TopMost = this.TopMost;
            frm.ColumnId = cid;
            frm.ShowInCenter(this);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                //注册热键
                hot_index += 1;
                HotkeyValue hotkeyInfo = new HotkeyValue(frm.hotkeyTextBox1.HotKey);
                hotkey.RegHotKey(hot_index, "soft_" + frm.Op_Id.ToString(), hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);
                LoadDb();
            }

            frm.Dispose();
        }

        /// <summary>
        /// Edits the selected entry, then updates its hotkey the same way Menu修改分类_Click does for
        /// categories: re-register under the same id, drop the binding, or take the next hot_index.
        /// It finishes with SetSoftRow on the selected tile.
        /// </summary>
        private void 修改软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IconViewEx1.SelectedItems.Count == 0) return;
            SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[0].Tag;
            FrmAddSoft frm = new FrmAddSoft();
            frm.TopMost = this.TopMost;
            frm.SelectId = info.Id;

            frm.IsAdd = 0;
            frm.GetInfo(info.Id);
            frm.ShowInCenter(this);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                //设置热键
                HotkeyValue hotkeyInfo = new HotkeyValue(frm.hotkeyTextBox1.HotKey);

                int hId = hotkey.GetHotId("soft_" + frm.Op_Id.ToString());
                if (hId >= 0)
                {
                    hotkey.UnHotKey(hId);
                    if (frm.hotkeyTextBox1.HaveHotKey)
                    {
                        hotkey.RegHotKey(hId, "soft_" + frm.Op_Id.ToString(), hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);
                    }
                }
                else
                {
                    if (frm.hotkeyTextBox1.HaveHotKey)
                    {
                        hot_index += 1;
                        hotkey.RegHotKey(hot_index, "soft_" + frm.Op_Id.ToString(), hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);
                    }
                }

                SetSoftRow(info.Id, IconViewEx1.SelectedItems[0].Index);
            }

            frm.Dispose();
        }

        /// <summary>
        /// Deletes the selected entries after confirmation, then writes sortindex again for the
        /// tiles that remain.
        /// </summary>
        private void 从列表删除该软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IconViewEx1.SelectedItems.Count == 0) return;

            if (Msg.ShowMsg("确定要删除选定项吗？一旦删除将不可恢复。"
                  , "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                return;
            }

            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

            if (db.ConnDb(SQLConnStr) == 1)
            {
                //多选可操作
                for (int i = IconViewEx1.SelectedItems.Count - 1; i >= 0; i--)
                {
                    SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[i].Tag;

                    //移图片
                    if (info.IconPath.Length > 0 && info.IconPath.StartsWith(@"<app>\UserDb\SoftLogos", StringComparison.OrdinalIgnoreCase))
                    {
                        RyFiles.DeleteFile(RyFiles.GetRealPath(info.IconPath));
                    }

                    //取消热键
                    int hid = hotkey.GetHotId("soft_" + info.Id.ToString());
                    if (hid >= 0)
                    {
                        hotkey.UnHotKey(hid);
                    }

                    // Each entry's hotkey is removed before its row is deleted and its tile
                    // removed.
                    db.DelById("Softs", info.Id.ToString());
                    IconViewEx1.SelectedItems[i].Remove();

                    if (IconViewEx1.Items.Count == 0)
                    {
                        LblEmpty.Visible = true;
                    }
                    else
                    {
                        LblEmpty.Visible = false;
                    }
                }
                // One renumbering pass after all removals closes the gaps left in sortindex.
                ReSortSoftByList(db);
            }
            db.Free();
        }

        private void 以管理员方式启动ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunByListSelected(true);
        }

        /// <summary>
        /// Opens the folder of the selected entry with its file selected, using the resolved
        /// TruePath; it accepts a file or a directory, otherwise it shows a not-found message.
        /// </summary>
        private void 打开软件所在位置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IconViewEx1.SelectedItems.Count == 0) return;
            SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[0].Tag;

            string path = info.TruePath;

            if (File.Exists(path) || Directory.Exists(path))
            {
                RyFiles.OpenFolderGotoFile(path);
            }
            else
            {
                Msg.ShowMsg("没有找到文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Launches the first selected tile through Run.Open and hides the window only when the
        /// returned value is above 36 and Soft_Config.HideAfterRun is set.
        /// </summary>
        void RunByListSelected(bool RunasAdmin)
        {
            if (IconViewEx1.SelectedItems.Count == 0) return;
            SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[0].Tag;

            int ret = Run.Open(info, RunasAdmin);

            if (ret > 36 && Soft_Config.HideAfterRun)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Enter launches the selected tile. Up on the top row, or Left on the first tile or the
        /// leftmost column, clears the tile selection and moves focus to the column or category
        /// tabs, briefly showing the selected tab in light yellow.
        /// </summary>
        private void IconViewEx1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                RunByListSelected(false);
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (IconViewEx1.SelectedItems.Count == 0) return;
                ListViewItem lvitem = IconViewEx1.SelectedItems[0];
                // The top row is detected by comparing the tile's Y position with that of the
                // first tile.
                if (lvitem.Position.Y == IconViewEx1.Items[0].Position.Y)
                {
                    IconViewEx1.SelectedItems.Clear();
                    if (TabList_Column.SelectedItems.Count == 0)
                    {
                        TabList_Column.Items[0].Selected = true;
                    }
                    TabList_Column.Focus();
                    // The current highlight color is saved; a BackgroundWorker sleeps 500 ms and
                    // its completion puts the color back, giving a short flash on the tab that
                    // received focus.
                    Color c = TabList_Column.SelectedStartBackColor;
                    TabList_Column.SelectedStartBackColor = Color.LightYellow;

                    using (BackgroundWorker wk = new BackgroundWorker())
                    {
                        wk.DoWork += delegate(object sender1, DoWorkEventArgs e1)
                        {
                            System.Threading.Thread.Sleep(500);
                        };

                        wk.RunWorkerCompleted += delegate(object sender1, RunWorkerCompletedEventArgs e1)
                        {
                            this.Invoke(new Action(() =>
                            {
                                TabList_Column.SelectedStartBackColor = c;
                            }));
                        };
                        wk.RunWorkerAsync();
                    }
                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                if (IconViewEx1.SelectedItems.Count == 0) return;
                ListViewItem lvitem = IconViewEx1.SelectedItems[0];
                // The first tile, or any tile whose X position matches the first tile's, counts as
                // the leftmost column.
                if (lvitem.Index == 0 || lvitem.Position.X == IconViewEx1.Items[0].Position.X)
                {
                    IconViewEx1.SelectedItems.Clear();
                    if (TabList_Type.SelectedItems.Count == 0)
                    {
                        TabList_Type.Items[0].Selected = true;
                    }
                    TabList_Type.Focus();
                    Color c = TabList_Type.SelectedStartBackColor;
                    TabList_Type.SelectedStartBackColor = Color.LightYellow;

                    using (BackgroundWorker wk = new BackgroundWorker())
                    {
                        wk.DoWork += delegate(object sender1, DoWorkEventArgs e1)
                        {
                            System.Threading.Thread.Sleep(500);
                        };

                        wk.RunWorkerCompleted += delegate(object sender1, RunWorkerCompletedEventArgs e1)
                        {
                            this.Invoke(new Action(() =>
                            {
                                TabList_Type.SelectedStartBackColor = c;
                            }));
                        };
                        wk.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Double-click launches only when Soft_Config.OpenByClick is off; when it is on,
        /// IconViewEx1_MouseClick has already launched on the first click.
        /// </summary>
        private void IconViewEx1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (Soft_Config.OpenByClick) return;
                RunByListSelected(false);
            }
        }

        /// <summary>
        /// Starts a move drag carrying the ListViewItem itself; the drop handlers check
        /// item.ListView to tell which list it came from.
        /// </summary>
        private void IconViewEx1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Moves the LblDrag insertion marker into the tile list at tile height. A dragged
        /// ListViewItem from another list is refused; dropped files and tiles from this list are
        /// accepted as Move.
        /// </summary>
        private void IconViewEx1_DragEnter(object sender, DragEventArgs e)
        {
            LblDrag.Height = IconViewEx1.TileSize.Height;
            LblDrag.Parent = IconViewEx1;

            ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (item != null)
            {
                if (item.ListView != this.IconViewEx1)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Has two branches: dropped files become new entries in the current category, and a
        /// dropped tile is reordered within this list. Both end by persisting the result.
        /// </summary>
        private void IconViewEx1_DragDrop(object sender, DragEventArgs e)
        {
            LblDrag.Visible = false;
            object dataObject = e.Data.GetData(DataFormats.FileDrop);//拖到外部的文件列表

            if (dataObject != null)
            {
                // Target category: the selected category's tag, otherwise the first category of
                // the selected column from Obvitec_Db.GetFirstColumnId; 0 or less refuses the
                // drop, as in search mode.
                int ColumnId = 0;
                if (TabList_Type.SelectedItems.Count > 0)
                {
                    ColumnId = TabList_Type.SelectedItems[0].Tag.ToInt();
                }

                if (ColumnId == 0)
                {
                    if (TabList_Column.SelectedItems.Count > 0)
                    {
                        IDbInterface dbHelper2 = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                        if (dbHelper2.ConnDb(SQLConnStr) == 1)
                        {
                            ColumnId = Obvitec_Db.GetFirstColumnId(dbHelper2, TabList_Column.SelectedItems[0].Tag.ToInt());
                        }
                        dbHelper2.Free();
                    }
                }

                if (ColumnId <= 0)
                {
                    Msg.ShowMsg("当前模式下不支持添加软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                IDbInterface dbHelper = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (dbHelper.ConnDb(SQLConnStr) == 1)
                {
                    string[] dragFile = (string[])dataObject;
                    for (int i = 0; i < dragFile.Length; i++) //因为有多选  
                    {
                        string filePath = dragFile[i];
                        string RunPram = "";
                        string StartPath = "";
                        string Des = "";
                        string name = Path.GetFileNameWithoutExtension(filePath);

                        //解析链接
                        if (Path.GetExtension(filePath).ToLower() == ".lnk")
                        {
                            ShortcutDescription ret = API.ReadShortcut(filePath);
                            filePath = ret.TargetPath;
                            RunPram = ret.Arguments;
                            StartPath = ret.WorkDir;
                            Des = ret.Description;
                        }
                        else
                        {
                            filePath = RyFiles.GetRelativePath(filePath);
                        }

                        RyQuickSQL rsql = new RyQuickSQL("Softs");
                        rsql.AddField("Name", name);
                        rsql.AddField("CmdId", "");
                        rsql.AddField("Path", filePath);
                        rsql.AddField("RunPram", RunPram);
                        rsql.AddField("StartPath", StartPath);
                        rsql.AddField("IconPath", "");

                        // New entries get a SetJson object with RunAsAdmin set to false.
                        Json json_set = new Json("");
                        json_set.Add("RunAsAdmin", false);
                        rsql.AddField("SetJson", json_set.Text);

                        rsql.AddField("Des", Des);
                        // Pinyin holds the full pinyin and the first-letter form separated by
                        // CRLF, so LoadDb's LIKE on PinYin matches either spelling.
                        rsql.AddField("Pinyin", PinYin.Convert(name) + "\r\n" + PinYin.ConvertFirstPY(name));
                        rsql.AddField("editTime", DateTime.Now);
                        rsql.AddField("SoftType", 0);
                        rsql.AddField("ClickCount", 0);
                        rsql.AddField("ColumnId", ColumnId);
                        // sortindex is one more than the category's current entry count, computed
                        // for each file, which places the new entry after the existing ones.
                        rsql.AddField("sortindex", Obvitec_Db.GetSoftCount(dbHelper, ColumnId) + 1);
                        rsql.AddField("addTime", DateTime.Now);

                        // Insert and last_insert_rowid() run in one batch; the new id is read from
                        // the first cell of the result.
                        DataSet ds = dbHelper.ReadData(rsql.GetInsertSQL() + ";select last_insert_rowid();", rsql);
                        SoftInfo info = new SoftInfo();
                        info.Id = ds.Tables[0].Rows[0][0].ToInt();
                        info.SoftType = 0;
                        info.ColumnId = ColumnId;
                        info.Name = name;
                        info.Path = filePath;
                        info.RunPram = RunPram;
                        info.SetJson = json_set.Text;
                        info.StartPath = StartPath;
                        info.IconPath = "";

                        string key = info.TruePath;
                        if (dictCacheImg.ContainsKey(key))
                        {
                            info.Image = dictCacheImg[key];
                        }
                        else
                        {
                            info.Image = API.GetImg(key, 128);
                            dictCacheImg.Add(key, info.Image);
                        }

                        IconViewEx1.Items.Add(info.Name).Tag = info;
                    }
                }
                dbHelper.Free();
            }
            else
            {
                // The drop point arrives in screen coordinates and is converted to the tile list's
                // client coordinates before the hit test.
                Point point = IconViewEx1.PointToClient(new Point(e.X, e.Y));
                ListViewItem insertItem = IconViewEx1.GetItemAt(point.X, point.Y); //ListViewItem;//获得插入位置(新位置)的项  
                if (insertItem == null) return;

                ListViewItem dragItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));//ListViewItem;//被插入(原位置)的项  
                if (dragItem == null) return;

                if (dragItem.ListView != this.IconViewEx1) return;

                // Dropping a tile on itself is ignored.
                if (dragItem.Index == insertItem.Index) return;

                IconViewEx1.BeginUpdate();
                // The view is switched to List around the move and back to Tile, all inside
                // BeginUpdate and EndUpdate.
                IconViewEx1.View = System.Windows.Forms.View.List;
                // insertItem.Index is read after the removal. Dragging index 1 onto index 4 shifts
                // the target to 3, so the tile lands at 3, in front of it. Dragging index 4 onto
                // index 1 leaves the target at 1.
                IconViewEx1.Items.RemoveAt(dragItem.Index);
                IconViewEx1.Items.Insert(insertItem.Index, dragItem);
                IconViewEx1.View = System.Windows.Forms.View.Tile;
                IconViewEx1.EndUpdate();

                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

                if (db.ConnDb(SQLConnStr) == 1)
                {
                    // Writes sortindex 1 to n from the new tile order.
                    ReSortSoftByList(db);
                }
                db.Free();
            }
        }

        /// <summary>
        /// Shared DragOver handler for the tile list and both tab lists. It moves the LblDrag
        /// marker to the hovered item's Position, in the control that DragEnter made its parent.
        /// Over the tile list, the marker appears only for tiles dragged from this list and is
        /// hidden for files; over a tab list, any hovered tab shows it.
        /// </summary>
        private void IconViewEx1_DragOver(object sender, DragEventArgs e)
        {
            ListViewItem insertItem = null;
            if (sender is IconViewEx)
            {
                object obj1 = e.Data.GetData(DataFormats.FileDrop);//拖到外部的文件列表
                if (obj1 != null)
                {
                    if (LblDrag.Visible) LblDrag.Visible = false;
                    return;
                }

                object obj = e.Data.GetData(typeof(ListViewItem));//ListViewItem;//被插入(原位置)的项  
                if (obj == null)
                {
                    if (LblDrag.Visible) LblDrag.Visible = false;
                    return;
                }
                ListViewItem dragItem = (ListViewItem)obj;
                if (dragItem.ListView != this.IconViewEx1)
                {
                    if (LblDrag.Visible) LblDrag.Visible = false;
                    return;
                }

                IconViewEx theLv = (IconViewEx)sender;
                Point point = theLv.PointToClient(new Point(e.X, e.Y));
                insertItem = theLv.GetItemAt(point.X, point.Y); //ListViewItem;//获得插入位置(新位置)的项 
            }
            else if (sender is TabList)
            {
                TabList theLv = (TabList)sender;
                Point point = theLv.PointToClient(new Point(e.X, e.Y));
                insertItem = theLv.GetItemAt(point.X, point.Y); //ListViewItem;//获得插入位置(新位置)的项 
            }

            if (insertItem == null)
            {
                if (LblDrag.Visible) LblDrag.Visible = false;
                return;
            }

            if (!LblDrag.Visible) LblDrag.Visible = true;
            LblDrag.Location = insertItem.Position;
        }

        /// <summary>
        /// Accepts only ListViewItem drags, such as tiles or column tabs, and reparents the marker
        /// at tab height; for other data the Effect is left unchanged.
        /// </summary>
        private void TabList_Column_DragEnter(object sender, DragEventArgs e)
        {
            ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (item != null)
            {
                LblDrag.Height = TabList_Column.TileSize.Height;
                LblDrag.Parent = TabList_Column;
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Dropping a tile on a column tab moves the entry into that column's first category and
        /// places it at the end. Dropping a column tab on another tab reorders the columns and
        /// writes sortindex 1 to n in one transaction.
        /// </summary>
        private void TabList_Column_DragDrop(object sender, DragEventArgs e)
        {
            LblDrag.Visible = false;
            TabList theLv = (TabList)sender;
            Point point = theLv.PointToClient(new Point(e.X, e.Y));
            ListViewItem insertItem = TabList_Column.GetItemAt(point.X, point.Y); //ListViewItem;//获得插入位置(新位置)的项 
            if (insertItem == null)
            {
                return;
            }

            int CId = insertItem.Tag.ToInt();

            object obj = e.Data.GetData(typeof(ListViewItem));//ListViewItem;//被插入(原位置)的项  
            if (obj == null) return;
            ListViewItem dragItem = (ListViewItem)obj;

            if (dragItem.ListView == this.IconViewEx1)//从列表拖放
            {
                SoftInfo info = (SoftInfo)dragItem.Tag;

                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

                if (db.ConnDb(SQLConnStr) == 1)
                {
                    // The entry goes to the first category from Obvitec_Db.GetFirstColumnId; a
                    // result of 0 or less cancels the move.
                    int ColumnId = Obvitec_Db.GetFirstColumnId(db, CId);
                    if (ColumnId <= 0)
                    {
                        db.Free();
                        return;
                    }

                    RyQuickSQL rsql = new RyQuickSQL("Softs");
                    rsql.AddField("ColumnId", ColumnId);
                    rsql.AddField("editTime", DateTime.Now);
                    rsql.AddField("sortindex", Obvitec_Db.GetSoftCount(db, ColumnId) + 1);

                    db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where id=" + info.Id.ToString(), rsql);

                    // The tile leaves the visible list when a real category is selected that
                    // differs from the target, or when no column is selected, as in search mode.
                    // With only the placeholder or no category selected while a column is, it
                    // stays.
                    if (TabList_Column.SelectedItems.Count > 0)
                    {
                        if (TabList_Type.SelectedItems.Count > 0 && TabList_Type.SelectedItems[0].Tag.ToInt() > 0)
                        {
                            if (TabList_Type.SelectedItems[0].Tag.ToInt() != ColumnId)
                            {
                                dragItem.Remove();
                            }
                        }
                    }
                    else
                    {
                        dragItem.Remove();
                    }

                    // Renumbers whatever tiles remain visible.
                    ReSortSoftByList(db);
                }
                db.Free();
            }
            else if (dragItem.ListView == this.TabList_Column)
            {
                // Same remove-then-insert sequence and index shift as the tile reorder in
                // IconViewEx1_DragDrop.
                if (dragItem.Index == insertItem.Index) return;

                TabList_Column.BeginUpdate();
                TabList_Column.View = System.Windows.Forms.View.List;
                TabList_Column.Items.RemoveAt(dragItem.Index);
                TabList_Column.Items.Insert(insertItem.Index, dragItem);
                TabList_Column.View = System.Windows.Forms.View.Tile;
                TabList_Column.EndUpdate();

                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    db.BeginTransaction();
                    for (int i = 0; i < TabList_Column.Items.Count; i++)
                    {
                        int id = TabList_Column.Items[i].Tag.ToInt();
                        RyQuickSQL rsql = new RyQuickSQL("Columns");
                        rsql.AddField("sortindex", i + 1);
                        db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where id=" + id, rsql);
                    }
                    db.Commit();
                }
                db.Free();
            }
        }

        /// <summary>
        /// Starts a move drag carrying the column tab.
        /// </summary>
        private void TabList_Column_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Same as TabList_Column_DragEnter, with the marker placed in the category list.
        /// </summary>
        private void TabList_Type_DragEnter(object sender, DragEventArgs e)
        {
            ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (item != null)
            {
                LblDrag.Height = TabList_Type.TileSize.Height;
                LblDrag.Parent = TabList_Type;
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Dropping a tile on a category tab moves the entry there, at the end of that category.
        /// Dropping a category tab on another reorders the categories and writes sortindex 1 to n.
        /// Placeholder tab 0 is refused as a target, and a column tab dropped here is ignored by
        /// both branches.
        /// </summary>
        private void TabList_Type_DragDrop(object sender, DragEventArgs e)
        {
            LblDrag.Visible = false;
            TabList theLv = (TabList)sender;
            Point point = theLv.PointToClient(new Point(e.X, e.Y));
            ListViewItem insertItem = TabList_Type.GetItemAt(point.X, point.Y); //ListViewItem;//获得插入位置(新位置)的项 
            if (insertItem == null)
            {
                return;
            }

            int CId = insertItem.Tag.ToInt();
            if (CId == 0)
            {
                return;
            }

            object obj = e.Data.GetData(typeof(ListViewItem));//ListViewItem;//被插入(原位置)的项  
            if (obj == null) return;
            ListViewItem dragItem = (ListViewItem)obj;

            if (dragItem.ListView == this.IconViewEx1)//从列表拖放
            {
                SoftInfo info = (SoftInfo)dragItem.Tag;

                RyQuickSQL rsql = new RyQuickSQL("Softs");
                rsql.AddField("ColumnId", CId);
                rsql.AddField("editTime", DateTime.Now);

                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

                if (db.ConnDb(SQLConnStr) == 1)
                {
                    rsql.AddField("sortindex", Obvitec_Db.GetSoftCount(db, CId) + 1);

                    db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where id=" + info.Id.ToString(), rsql);

                    // The tile stays visible only when the category it was moved to is the
                    // selected one; if no category is selected, it is removed.
                    if (TabList_Type.SelectedItems.Count > 0)
                    {
                        if (TabList_Type.SelectedItems[0].Tag.ToInt() != CId)
                        {
                            dragItem.Remove();
                        }
                    }
                    else
                    {
                        dragItem.Remove();
                    }

                    ReSortSoftByList(db);
                }
                db.Free();
            }
            else if (dragItem.ListView == this.TabList_Type)
            {
                // Same remove-then-insert index shift as the other reorders.
                if (dragItem.Index == insertItem.Index) return;

                TabList_Type.BeginUpdate();
                TabList_Type.View = System.Windows.Forms.View.List;
                TabList_Type.Items.RemoveAt(dragItem.Index);
                TabList_Type.Items.Insert(insertItem.Index, dragItem);
                TabList_Type.View = System.Windows.Forms.View.Tile;

                TabList_Type.EndUpdate();

                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    db.BeginTransaction();
                    for (int i = 0; i < TabList_Type.Items.Count; i++)
                    {
                        int id = TabList_Type.Items[i].Tag.ToInt();
                        RyQuickSQL rsql = new RyQuickSQL("Columns");
                        rsql.AddField("sortindex", i + 1);
                        db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where id=" + id, rsql);
                    }
                    db.Commit();
                }
                db.Free();
            }
        }

        private void TabList_Type_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Any category selection change reloads the tiles, unless IsProcUse is set during a
        /// search.
        /// </summary>
        private void TabList_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsProcUse) return;
            LoadDb();
        }

        /// <summary>
        /// ItemSelectionChanged fires on deselection as well as selection; whichever state
        /// SelectedItems has at that moment decides whether the categories are reloaded for a
        /// column or cleared through LoadTypeColumn(-1).
        /// </summary>
        private void TabList_Column_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (IsProcUse) return;
            if (TabList_Column.SelectedItems.Count > 0)
            {
                LoadTypeColumn(TabList_Column.SelectedItems[0].Tag.ToInt());
            }
            else
            {
                LoadTypeColumn(-1);
            }
        }

        /// <summary>
        /// Writes sortindex 1 to n in the current tile order in one transaction; for example, tiles
        /// A, B and C get 1, 2 and 3. After a search the visible tiles can come from several
        /// categories, and they are numbered together.
        /// </summary>
        private void ReSortSoftByList(IDbInterface db)
        {
            db.BeginTransaction();
            for (int i = 0; i < IconViewEx1.Items.Count; i++)
            {
                SoftInfo info = (SoftInfo)IconViewEx1.Items[i].Tag;
                RyQuickSQL rsql = new RyQuickSQL("Softs");
                rsql.AddField("sortindex", i + 1);
                db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where id=" + info.Id.ToString(), rsql);
            }
            db.Commit();
        }

        /// <summary>
        /// Shared with the tray icon's double-click. TopMost is switched on only around Show to
        /// raise the window, then the previous value is restored.
        /// </summary>
        private void 显示主窗体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;

            bool istop = this.TopMost;
            this.TopMost = true;
            this.Show();
            this.TopMost = istop;
        }

        /// <summary>
        /// Application.Exit raises FormClosing with CloseReason.ApplicationExitCall rather than
        /// UserClosing, so FrmRentaRel_FormClosing does not turn this into a hide.
        /// </summary>
        private void 退出软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void 打开官网ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RyFiles.OpenUrl("http://www.quicklaunch.example");
        }

        private void 捐助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fills the #softname# and #ver# placeholders with the program title and "V" plus
            // RySoft.VersionStr.
            Msg.ShowMsg("#softname# #ver# 是一款完全免费的快速启动软件。".Replace("#softname#", "RentaRel 快速启动").Replace("#ver#", "V" + RySoft.VersionStr), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens FrmSetting with hotkeys disabled and enables them again afterwards, whatever the
        /// result. On OK it reloads the settings and re-registers only the show/hide key, id 100;
        /// category and entry hotkeys are left as they are. A true argument skips centering on this
        /// form.
        /// </summary>
        void ShowSetting(bool ShowInScreenCenter)
        {
            hotkey.Enabled = false;
            FrmSetting frm = new FrmSetting();
            frm.TopMost = this.TopMost;

            if (!ShowInScreenCenter)
            {
                frm.ShowInCenter(this);
            }

            if (frm.ShowDialog() == DialogResult.OK)
            {
                Soft_Config.LoadSetting();

                //重新注册主界面热键
                hotkey.UnHotKey(100);
                HotkeyValue hotkeyInfo = new HotkeyValue(Soft_Config.ShowMainHotKey);
                hotkey.RegHotKey(100, hotkeyInfo.Modifiers_Int, hotkeyInfo.KeyCode);
            }

            frm.Dispose();
            hotkey.Enabled = true;
        }

        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSetting(true);
        }

        /// <summary>
        /// Counts hides by the close button so the tray balloon is shown only for the first two;
        /// the third and later hides return before it.
        /// </summary>
        int hideCount = 0;
        /// <summary>
        /// When the tray icon is enabled and Soft_Config.HideByCloseBtn is set, a user close is
        /// cancelled and the window is hidden instead. Other close reasons go through.
        /// </summary>
        private void FrmRentaRel_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Soft_Info.ShowTray && Soft_Config.HideByCloseBtn)
            {
                // Cancel the Closing event from closing the form.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    this.Hide();
                    hideCount++;
                    if (hideCount > 2) return;
                    notifyIcon1.ShowBalloonTip(3000
                        , "RentaRel 快速启动"
                        , "软件已经最小化到此处,请右击托盘图标进行关闭。"
                        , ToolTipIcon.Info);
                }
            }
        }

        /// <summary>
        /// Down moves focus from the column tabs to the tiles, selecting the first tile if none is
        /// selected; Up moves to the search box.
        /// </summary>
        private void TabList_Column_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (IconViewEx1.Items.Count > 0)
                {
                    if (IconViewEx1.SelectedItems.Count == 0)
                    {
                        IconViewEx1.Items[0].Selected = true;
                    }
                    IconViewEx1.Focus();
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                rySearch1.Focus();
            }
        }

        /// <summary>
        /// Right moves focus from the category tabs to the tiles, selecting the first tile if none
        /// is selected.
        /// </summary>
        private void TabList_Type_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                if (IconViewEx1.Items.Count > 0)
                {
                    if (IconViewEx1.SelectedItems.Count == 0)
                    {
                        IconViewEx1.Items[0].Selected = true;
                    }
                    IconViewEx1.Focus();
                }
            }
        }

        /// <summary>
        /// Down from the search box goes to the tiles when no column is selected, as after a
        /// search, and there are tiles. Otherwise it selects the first column if needed and focuses
        /// the column tabs with the same 500 ms yellow flash used in IconViewEx1_KeyDown.
        /// </summary>
        private void rySearch1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (TabList_Column.SelectedItems.Count == 0)
                {
                    if (IconViewEx1.Items.Count > 0)
                    {
                        if (IconViewEx1.SelectedItems.Count == 0)
                        {
                            IconViewEx1.Items[0].Selected = true;
                        }
                        IconViewEx1.Focus();
                        return;
                    }

                    // Selecting a column here raises TabList_Column_ItemSelectionChanged, so the
                    // tabs and tiles reload and the search results are replaced.
                    TabList_Column.Items[0].Selected = true;
                }

                TabList_Column.Focus();
                Color c = TabList_Column.SelectedStartBackColor;
                TabList_Column.SelectedStartBackColor = Color.LightYellow;
                using (BackgroundWorker wk = new BackgroundWorker())
                {
                    wk.DoWork += delegate(object sender1, DoWorkEventArgs e1)
                    {
                        System.Threading.Thread.Sleep(500);
                    };

                    wk.RunWorkerCompleted += delegate(object sender1, RunWorkerCompletedEventArgs e1)
                    {
                        this.Invoke(new Action(() =>
                        {
                            TabList_Column.SelectedStartBackColor = c;
                        }));
                    };

                    wk.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Single-click launch, active only when Soft_Config.OpenByClick is on; the double-click
        /// handler skips launching in that case.
        /// </summary>
        private void IconViewEx1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!Soft_Config.OpenByClick) return;
                RunByListSelected(false);
            }
        }

        /// <summary>
        /// Adds a built-in function chosen in FrmInCMD. Unlike 新增软件ToolStripMenuItem_Click, there
        /// is no fallback to the column, so a category must be selected. The row is stored with
        /// SoftType 1, with Path taken from the dialog's SQLConnStr, and RunPram set to
        /// "cmdid=&lt;CmdId&gt;" when CmdId is set, otherwise "id=&lt;Id&gt;".
        /// </summary>
        private void 新增内置功能ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int cid = 0;

            if (TabList_Type.SelectedItems.Count > 0)
            {
                cid = TabList_Type.SelectedItems[0].Tag.ToInt();
            }

            if (cid == 0)
            {
                Msg.ShowMsg("当前模式下不支持添加软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FrmInCMD frm = new FrmInCMD();
            frm.TopMost = this.TopMost;
            frm.ShowInCenter(this);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                SoftInfo info = frm.SelectedInfo;

                RyQuickSQL rsql = new RyQuickSQL("Softs");
                rsql.AddField("Name", info.Name);
                rsql.AddField("SoftType", 1);
                rsql.AddField("Path", frm.SQLConnStr);

                if (info.CmdId.Length > 0)
                {
                    rsql.AddField("RunPram", "cmdid=" + info.CmdId);
                }
                else
                {
                    rsql.AddField("RunPram", "id=" + info.Id.ToString());
                }
                rsql.AddField("StartPath", "");
                // The icon comes from the chosen item's IconPath, or its Path when IconPath is
                // empty.
                rsql.AddField("IconPath", info.IconPath.Length > 0 ? info.IconPath : info.Path);
                rsql.AddField("SetJson", "");
                rsql.AddField("Des", info.Des);
                rsql.AddField("Pinyin", PinYin.Convert(info.Name) + "\r\n" + PinYin.ConvertFirstPY(info.Name));
                rsql.AddField("editTime", DateTime.Now);

                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    rsql.AddField("ClickCount", 0);
                    rsql.AddField("ColumnId", cid);
                    rsql.AddField("sortindex", Obvitec_Db.GetSoftCount(db, cid) + 1);
                    rsql.AddField("addTime", DateTime.Now);

                    db.ExecuteNonQuery(rsql.GetInsertSQL(), rsql);
                    LoadDb();
                }
                db.Free();
            }

            frm.Dispose();
        }

        /// <summary>
        /// Saves the window size to Win.dat after a resize, but only when both dimensions are above
        /// 200, so a collapsed or minimized size is not written.
        /// </summary>
        private void FrmRentaRel_ResizeEnd(object sender, EventArgs e)
        {
            if (this.Width > 200 && this.Height > 200)
            {
                //禁止最小化时保存
                Ini ini = new Ini(Soft_Info.UserDataFolder + "\\Win.dat");
                ini.WriteIni("RentaRel", "width", this.Width);
                ini.WriteIni("RentaRel", "height", this.Height);
            }
        }

        /// <summary>
        /// Reuses the add-column button's handler.
        /// </summary>
        private void 添加栏目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BtnAddColumn.PerformClick();
        }

        /// <summary>
        /// Enables the edit and delete category items only when a category tab is selected; the
        /// handlers check again for the placeholder tab 0.
        /// </summary>
        private void MenuTabType_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (TabList_Type.SelectedItems.Count == 0)
            {
                Menu修改分类.Enabled = false;
                Menu删除分类.Enabled = false;
            }
            else
            {
                Menu修改分类.Enabled = true;
                Menu删除分类.Enabled = true;
            }
        }

        /// <summary>
        /// Enables the edit and delete column items only when a column tab is selected.
        /// </summary>
        private void MenuTabColumn_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (TabList_Column.SelectedItems.Count == 0)
            {
                修改栏目ToolStripMenuItem.Enabled = false;
                删除栏目ToolStripMenuItem.Enabled = false;
            }
            else
            {
                修改栏目ToolStripMenuItem.Enabled = true;
                删除栏目ToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Enables the run-as-admin, edit, delete and open-location items only when a tile is
        /// selected; the add items stay enabled.
        /// </summary>
        private void MenuList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool enab = IconViewEx1.SelectedItems.Count > 0;

            以管理员方式启动ToolStripMenuItem.Enabled = enab;
            修改软件ToolStripMenuItem.Enabled = enab;
            从列表删除该软件ToolStripMenuItem.Enabled = enab;
            打开软件所在位置ToolStripMenuItem.Enabled = enab;
        }

        private void IconViewEx1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the empty-list hint centered: a panel 656 wide and a hint 456 wide give Left =
        /// 100.
        /// </summary>
        private void FrmRentaRel_Resize(object sender, EventArgs e)
        {
            LblEmpty.Left = (panelEx1.Width - LblEmpty.Width) / 2;
        }

        private void panelEx1_Resize(object sender, EventArgs e)
        {
        }

        private void LblSetting_Click(object sender, EventArgs e)
        {
            ShowSetting(false);
        }

        /// <summary>
        /// Writes this window's handle as an int to Win.dat under "hwnd" each time the form is
        /// first shown. When the first argument is "q", as in the autorun command, it then hides
        /// the window, leaving only the tray icon and hotkeys.
        /// </summary>
        private void FrmRentaRel_Shown(object sender, EventArgs e)
        {
            //记录句柄
            Ini ini = new Ini(Soft_Info.UserDataFolder + "\\Win.dat");
            ini.WriteIni("RentaRel", "hwnd", this.Handle.ToInt32());

            if (prog_args != null)
            {
                if (prog_args.Length >= 1 && prog_args[0] == "q")
                {
                    // 后台启动
                    this.Hide();
                    return;
                }
            }
        }

        /// <summary>
        /// Starts as a blank item that is not in the list, so the first hover over any tile counts
        /// as a new item.
        /// </summary>
        ListViewItem currentItem = new ListViewItem();
        //item超出时自动现实提示
        private void IconViewEx1_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is shown or hidden only when the pointer moves onto a different tile. A
            // name longer than 10 characters is shown in the tooltip, a shorter one hides it, and
            // empty space hides it too.
            ListViewItem LVItem = IconViewEx1.GetItemAt(e.X, e.Y);
            if (LVItem != null && LVItem != currentItem)
            {
                currentItem = LVItem;
                if (LVItem.Text.Length > 10)
                {
                    lvTp.Show(LVItem.Text, IconViewEx1, e.Location);
                }
                else
                {
                    lvTp.Hide(IconViewEx1);
                }
            }
            else if (LVItem == null)
            {
                lvTp.Hide(IconViewEx1);
            }

            // Updated on every move, including to null over empty space, so returning to the same
            // tile counts as new and shows its tooltip again.
            currentItem = LVItem;
        }
    }
}
