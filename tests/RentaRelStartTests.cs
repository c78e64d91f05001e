using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using galreNo;
using quadaDex;
using RentaRel;
using RentaRel.Config;
using RentaRel.Prams;
using talveVik;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test runs on its own UI thread against a fresh data folder.
    /// </summary>
    public class RentaRelStartTests
    {
        [Fact]
        public void Start_OnEmptyFolder_MakesDatabasesAndDefaultColumn_AfterAutorunPromptNo() => Ui.Run(() =>
        {
            string folder = Ui.NewDataFolder();
            // A connection string from before the data folder was set is replaced on load.
            Obvitec_Db.SQLConnStr = Path.Combine(folder, "old") + "\\Softs.dat|";
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);

            // Load must replace the stale connection string before any database is opened there.
            Assert.False(Directory.Exists(Path.Combine(folder, "old")));
            Assert.True(File.Exists(Path.Combine(folder, "Softs.dat")));
            Assert.True(File.Exists(Path.Combine(folder, "logs.dat")));
            Assert.True(File.Exists(RyFiles.GetRealPath(Obvitec_Db.SQLConnStr_SysDb.TrimEnd('|'))));
            // A newly made database starts at version 2.
            Assert.Equal(2, Obvitec_Db.GetDbVer());
            // texts[0] is the autorun prompt that StartMain answers with No.
            Assert.StartsWith("您暂未设置开机启动", texts[0]);
            // After No, no autorun entry exists for the quoted executable path followed by " q".
            Assert.False(RyRegedit.IsAutoRun("RentaRel", "\"" + Application.ExecutablePath.Replace("/", "\\") + "\" q"));

            var columns = Ui.Get<TabList>(frm, "TabList_Column");
            var types = Ui.Get<TabList>(frm, "TabList_Type");
            Assert.Equal("默认栏目", columns.Items[0].Text);
            Assert.Equal("默认分类", types.Items[0].Text);
            Assert.True(Ui.Get<Label>(frm, "LblEmpty").Visible);
            Assert.Equal(frm.CaptionHeight, Ui.Get<Panel>(frm, "PnlLeft").Top);
            frm.Dispose();
        });

        [Fact]
        public void Start_MigratesVersion1_AndRefusesUnknownVersion() => Ui.Run(() =>
        {
            string folder = Ui.NewDataFolder();
            Obvitec_Db.CreateTable();
            IDbInterface db = new SQLiteDataProvider();
            db.ConnDb(Obvitec_Db.SQLConnStr);
            // The soft is filed directly under column 1; after migration it sits in a new category
            // under that column.
            db.ExecuteNonQuery("insert into Columns (Name,sortindex,parentId) values ('工具',1,0)");
            db.ExecuteNonQuery("insert into Softs (Name,Path,ColumnId,sortindex) values ('记事本','notepad.exe',1,1)");
            db.Free();

            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            Assert.Equal(2, Obvitec_Db.GetDbVer());
            // Migration adds a 默认分类 category with parentId 1 and moves the soft into it.
            DataSet ds = Ui.Read("select id from Columns where parentId=1 and Name='默认分类'");
            int category = ds.GetFirstRowCellValue();
            Assert.Equal(category, Ui.Read("select ColumnId from Softs").GetFirstRowCellValue());
            Assert.Equal("记事本", Ui.Get<IconViewEx>(frm, "IconViewEx1").Items[0].Text);
            frm.Dispose();

            // A version newer than 2 is refused at load.
            Obvitec_Db.SetDbVer(3);
            texts.Clear();
            Ui.Answer(texts, true);
            // StartMain is not used, because its queued No would be taken by the version message
            // instead.
            frm = new FrmRentaRel(new string[0]);
            // Application.Exit closes the window during Load; Mono still raises Shown on it.
            Assert.Throws<System.ObjectDisposedException>(() => frm.Show());
            Assert.StartsWith("不支持当前数据库版本", texts[0]);
            Assert.True(frm.IsDisposed);
            // The columns were never loaded.
            Assert.Empty(Ui.Get<TabList>(frm, "TabList_Column").Items);
        });

        [Fact]
        public void Selecting_ColumnAndCategory_LoadsTheirTiles() => Ui.Run(() =>
        {
            Ui.NewDataFolder();
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            IDbInterface db = new SQLiteDataProvider();
            db.ConnDb(Obvitec_Db.SQLConnStr);
            db.ExecuteNonQuery("insert into Columns (Name,sortindex,parentId) values ('办公',2,0)");
            // last_insert_rowid is per connection, so it must be read on the connection that
            // inserted.
            int column = db.ReadData("select last_insert_rowid()").GetFirstRowCellValue();
            db.ExecuteNonQuery("insert into Columns (Name,sortindex,parentId) values ('文档',1," + column + ")");
            db.ExecuteNonQuery("insert into Columns (Name,sortindex,parentId) values ('表格',2," + column + ")");
            int category = db.ReadData("select last_insert_rowid()").GetFirstRowCellValue();
            db.ExecuteNonQuery("insert into Softs (Name,Path,ColumnId,sortindex,PinYin) values ('计算器','calc.exe'," + category + ",1,'jisuanqi')");
            db.Free();

            // The rows were added after start, so the lists are reloaded.
            Ui.Call(frm, "LoadColumn");
            var columns = Ui.Get<TabList>(frm, "TabList_Column");
            var types = Ui.Get<TabList>(frm, "TabList_Type");
            var tiles = Ui.Get<IconViewEx>(frm, "IconViewEx1");
            // Index 0 is the default column made at start.
            columns.Items[1].Selected = true;
            Assert.Equal(new[] { "文档", "表格" }, new[] { types.Items[0].Text, types.Items[1].Text });
            // The tiles stay empty and the empty label shows until a category with softs is
            // picked.
            Assert.Empty(tiles.Items);
            Assert.True(Ui.Get<Label>(frm, "LblEmpty").Visible);
            types.Items[1].Selected = true;
            Assert.Equal("计算器", tiles.Items[0].Text);
            Assert.Equal(category, ((SoftInfo)tiles.Items[0].Tag).ColumnId);
            Assert.False(Ui.Get<Label>(frm, "LblEmpty").Visible);
            frm.Dispose();
        });

        [Fact]
        public void Search_FindsByPinyinInitials_AndRefusesEmptyText() => Ui.Run(() =>
        {
            Ui.NewDataFolder();
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            IDbInterface db = new SQLiteDataProvider();
            db.ConnDb(Obvitec_Db.SQLConnStr);
            var rsql = new RyQuickSQL("Softs");
            rsql.AddField("Name", "记事本");
            rsql.AddField("Path", "notepad.exe");
            // Full spelling and initials go on separate lines; the search below matches the
            // initials.
            rsql.AddField("PinYin", PinYin.Convert("记事本") + "\r\n" + PinYin.ConvertFirstPY("记事本"));
            // No category has this id, so the hit can only come from the search.
            rsql.AddField("ColumnId", 999);
            db.Insert(rsql);
            db.Free();

            var search = Ui.Get<rySearch>(frm, "rySearch1");
            search.Text = "jsb";
            search.PerformClick();
            Assert.Equal("记事本", Ui.Get<IconViewEx>(frm, "IconViewEx1").Items[0].Text);
            Assert.Equal("默认分类", Ui.Get<TabList>(frm, "TabList_Type").Items[0].Text);

            search.Text = "";
            Ui.Answer(texts, true);
            search.PerformClick();
            Ui.Pump();
            // texts[0] holds the autorun prompt.
            Assert.Equal("请输入内容。", texts[1]);
            frm.Dispose();
        });

        [Fact]
        public void Window_SavesSizeAndHandle_StartsHiddenWithQ_AndTrayMenuWorks() => Ui.Run(() =>
        {
            string folder = Ui.NewDataFolder();
            var texts = new List<string>();
            // The "q" argument starts the program hidden.
            FrmRentaRel frm = Ui.StartMain(texts, "q");
            Assert.False(frm.Visible);
            var ini = new Ini(folder + "\\Win.dat");
            Assert.Equal(frm.Handle.ToInt32(), ini.ReadIni("RentaRel", "hwnd", 0));

            Ui.Get<ToolStripMenuItem>(frm, "显示主窗体ToolStripMenuItem").PerformClick();
            Assert.True(frm.Visible);
            frm.Size = new System.Drawing.Size(640, 480);
            // Setting Size in code does not raise ResizeEnd, so the handler is called directly.
            Ui.Call(frm, "OnResizeEnd", System.EventArgs.Empty);
            Assert.Equal(640, ini.ReadIni("RentaRel", "width", 0));
            Assert.Equal(480, ini.ReadIni("RentaRel", "height", 0));

            Ui.Answer(texts, true);
            Ui.Get<ToolStripMenuItem>(frm, "捐助ToolStripMenuItem").PerformClick();
            Ui.Pump();
            Assert.Equal("RentaRel 快速启动 V" + RySoft.VersionStr + " 是一款完全免费的快速启动软件。", texts[1]);

            // The settings dialog is closed as soon as it shows, so PerformClick returns.
            Ui.OnDialog<FrmSetting>(f => f.Close());
            Ui.Get<ToolStripMenuItem>(frm, "设置ToolStripMenuItem").PerformClick();
            Ui.Pump();

            Ui.Get<ToolStripMenuItem>(frm, "退出软件ToolStripMenuItem").PerformClick();
            Application.DoEvents();
            Assert.False(frm.Visible);
            frm.Dispose();
        });
    }
}
