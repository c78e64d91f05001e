using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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
    /// Edit and launch tests for the main launcher form. They run against the database named by
    /// Obvitec_Db.SQLConnStr.
    /// </summary>
    public class RentaRelEditTests
    {
        /// <summary>
        /// Opens its own connection for a single statement and returns last_insert_rowid. The
        /// result only means something when the statement is an insert.
        /// </summary>
        static int Exec(string sql)
        {
            IDbInterface db = new SQLiteDataProvider();
            db.ConnDb(Obvitec_Db.SQLConnStr);
            db.ExecuteNonQuery(sql);
            int id = db.ReadData("select last_insert_rowid()").GetFirstRowCellValue();
            db.Free();
            return id;
        }

        /// <summary>
        /// Pumping after the click lets the menu handler and any dialog it opens finish.
        /// </summary>
        static void Click(Form frm, string item)
        {
            Ui.Get<ToolStripMenuItem>(frm, item).PerformClick();
            Ui.Pump();
        }

        /// <summary>
        /// A script that leaves a marker file when it runs.
        /// </summary>
        static string Script(string folder, out string marker)
        {
            // The script appends a line each time it runs, so the marker's existence shows that at
            // least one launch happened. It needs sh and chmod.
            marker = Path.Combine(folder, "ran.txt");
            string path = Path.Combine(folder, "tool.sh");
            File.WriteAllText(path, "#!/bin/sh\necho ran >> \"" + marker + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        /// <summary>
        /// Polls up to 100 times at 20 ms, about 2 s, and returns whether the file appeared.
        /// </summary>
        static bool WaitFor(string file)
        {
            for (int i = 0; i < 100 && !File.Exists(file); i++) System.Threading.Thread.Sleep(20);
            return File.Exists(file);
        }

        [Fact]
        public void Columns_AddLast_Edit_AndDeleteRules() => Ui.Run(() =>
        {
            Ui.NewDataFolder();
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            var columns = Ui.Get<TabList>(frm, "TabList_Column");

            // New columns are added after the default column, in the order they were created.
            foreach (string name in new[] { "工具", "游戏" })
            {
                Ui.OnDialog<FrmAddColumn>(f => { Ui.Get<TextBoxEx2>(f, "TxtName").Text = name; Ui.Get<ButtonEx>(f, "BtnOK").PerformClick(); });
                Ui.Get<Button>(frm, "BtnAddColumn").PerformClick();
                Ui.Pump();
            }
            Assert.Equal(new[] { "默认栏目", "工具", "游戏" }, new[] { columns.Items[0].Text, columns.Items[1].Text, columns.Items[2].Text });

            // Selecting a column before the edit is what makes the dialog open prefilled with that
            // column's name.
            columns.Items[1].Selected = true;
            Ui.OnDialog<FrmAddColumn>(f =>
            {
                Assert.Equal("工具", Ui.Get<TextBoxEx2>(f, "TxtName").Text);
                Ui.Get<TextBoxEx2>(f, "TxtName").Text = "常用";
                Ui.Get<ButtonEx>(f, "BtnOK").PerformClick();
            });
            Click(frm, "修改栏目ToolStripMenuItem");
            Assert.Equal("常用", columns.Items[1].Text);

            columns.Items[0].Selected = true;
            // The default column still holds a category, so deleting it is refused and all three
            // columns stay.
            Ui.Answer(texts, true);
            Ui.Answer(texts, true);
            Click(frm, "删除栏目ToolStripMenuItem");
            Assert.Equal("当前栏目下还有分类,请先移除再删除栏目。", texts[2]);
            Assert.Equal(3, columns.Items.Count);

            // Column 1 has no categories, so its delete goes through.
            columns.Items[1].Selected = true;
            Ui.Answer(texts, true);
            Click(frm, "删除栏目ToolStripMenuItem");
            Assert.Equal(new[] { "默认栏目", "游戏" }, new[] { columns.Items[0].Text, columns.Items[1].Text });
            // The remaining top-level columns (parentId 0) keep their order in the database.
            DataSet ds = Ui.Read("select Name from Columns where parentId=0 order by sortindex");
            Assert.Equal("默认栏目", ds.GetRow(0)["Name"]);
            Assert.Equal("游戏", ds.GetRow(1)["Name"]);

            // Once 游戏 is gone, deleting the only column left is refused.
            columns.Items[1].Selected = true;
            Ui.Answer(texts, true);
            Click(frm, "删除栏目ToolStripMenuItem");
            columns.Items[0].Selected = true;
            Ui.Answer(texts, true);
            Ui.Answer(texts, true);
            Click(frm, "删除栏目ToolStripMenuItem");
            Assert.Equal("请至少保留一个栏目。", texts[texts.Count - 1]);
            Assert.Single(columns.Items);
        });

        [Fact]
        public void Categories_AddWithHotkey_Edit_DeleteRules_AndPlaceholder() => Ui.Run(() =>
        {
            Ui.NewDataFolder();
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            var types = Ui.Get<TabList>(frm, "TabList_Type");
            var hotkey = Ui.Get<SysFuns.WinHotReg>(frm, "hotkey");

            Ui.OnDialog<FrmAddType>(f =>
            {
                Ui.Get<TextBoxEx2>(f, "TxtName").Text = "游戏";
                // The hotkey is stored on the category's Columns row and registered under the key
                // "type_" + id.
                f.hotkeyTextBox1.HotKey = "Ctrl+Alt+G";
                Ui.Get<ButtonEx>(f, "BtnOK").PerformClick();
            });
            Click(frm, "新增分类ToolStripMenuItem");
            Assert.Equal("游戏", types.Items[1].Text);
            int id = types.Items[1].Tag.ToInt();
            Assert.Equal("Ctrl+Alt+G", Ui.Read("select Hotkey from Columns where id=" + id).GetFirstRowData()[0]);
            // Ids above 100 are used for category and shortcut hotkeys. Id 100 is the one that
            // toggles the window, as the hotkey test shows.
            Assert.True(hotkey.GetHotId("type_" + id) > 100);

            types.Items[1].Selected = true;
            Ui.OnDialog<FrmAddType>(f =>
            {
                Assert.Equal("Ctrl+Alt+G", f.hotkeyTextBox1.HotKey);
                Ui.Get<TextBoxEx2>(f, "TxtName").Text = "娱乐";
                // Clearing the hotkey unregisters it, so GetHotId returns -1.
                f.hotkeyTextBox1.HotKey = "";
                Ui.Get<ButtonEx>(f, "BtnOK").PerformClick();
            });
            Click(frm, "Menu修改分类");
            Assert.Equal("娱乐", types.Items[1].Text);
            Assert.Equal(-1, hotkey.GetHotId("type_" + id));

            // A category that still holds a shortcut can't be deleted until the shortcut row is
            // removed.
            Exec("insert into Softs (Name,Path,ColumnId,sortindex) values ('扫雷','mine.exe'," + id + ",1)");
            Ui.Answer(texts, true);
            Ui.Answer(texts, true);
            Click(frm, "Menu删除分类");
            Assert.Equal("当前分类下还有软件,请先移除再删除分类。", texts[2]);
            Exec("delete from Softs");
            Ui.Answer(texts, true);
            Click(frm, "Menu删除分类");
            Assert.Single(types.Items);

            var search = Ui.Get<rySearch>(frm, "rySearch1");
            search.Text = "x";
            search.PerformClick();
            types.Items[0].Selected = true;
            Ui.Answer(texts, true);
            Click(frm, "Menu修改分类");
            Ui.Answer(texts, true);
            Ui.Answer(texts, true);
            Click(frm, "Menu删除分类");
            // In search mode no column is selected, so editing stops before the placeholder check.
            Assert.Contains("请先选择一个栏目。", texts);
            Assert.Equal("默认分类不支持删除", texts[texts.Count - 1]);
        });

        [Fact]
        public void Shortcut_AddChecksEditDelete_WithCustomIconAndPinyin() => Ui.Run(() =>
        {
            // The app-relative UserDb folder is used so that the stored icon path keeps its
            // "<app>" prefix, as checked below. Deleting the folder first leaves no earlier rows
            // or logos.
            string folder = RyFiles.GetRealPath(@"<app>\UserDb");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            Soft_Info.UserDataFolder = folder;
            Obvitec_Db.SQLConnStr = folder + "\\Softs.dat|";
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            var tiles = Ui.Get<IconViewEx>(frm, "IconViewEx1");
            string icon = Path.Combine(Path.GetTempPath(), "logo_" + Guid.NewGuid().ToString("N") + ".png");
            // A blank 16×16 PNG stands in as the custom icon.
            using (var bmp = new Bitmap(16, 16)) bmp.Save(icon);

            Action<FrmAddSoft, string, string, string> fill = (f, name, cmd, key) =>
            {
                Ui.Get<TextBoxEx2>(f, "TxtName").Text = name;
                Ui.Get<TextBoxEx2>(f, "TxtPath").Text = "/usr/bin/env";
                Ui.Get<TextBoxEx2>(f, "TxtRunPram").Text = "-i";
                Ui.Get<TextBoxEx2>(f, "TxtStartPath").Text = "/tmp";
                Ui.Get<TextBoxEx2>(f, "TxtDes").Text = "说明";
                Ui.Get<TextBoxEx2>(f, "TxtCmdId").Text = cmd;
                Ui.Get<CheckBox>(f, "ChkRunAsAdmin").Checked = true;
                f.hotkeyTextBox1.HotKey = key;
                // IconPath is non-public, so it is set through reflection.
                f.GetType().GetProperty("IconPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, icon);
                Ui.Get<ButtonEx>(f, "BtnOK").PerformClick();
            };
            // Each refused save shows its message and keeps the dialog open.
            var refused = new[] { new[] { "", "", "" }, new[] { "记事本", "a-b", "" }, new[] { "记事本", "", Soft_Config.ShowMainHotKey } };
            foreach (var input in refused)
            {
                // The answer is queued before fill, because fill clicks OK, which shows the
                // message. The dialog is closed by hand because a refused save leaves it open.
                Ui.OnDialog<FrmAddSoft>(f => { Ui.Answer(texts, true); fill(f, input[0], input[1], input[2]); Ui.Pump(); f.Close(); });
                Click(frm, "新增软件ToolStripMenuItem");
            }
            Assert.Equal(new[] { "名称不能为空。", "命令ID只支持英文和数字字符。", "当前热键已经存在,请更换热键。" }, texts.GetRange(1, 3).ToArray());

            Ui.OnDialog<FrmAddSoft>(f => fill(f, "记事本", "note_1", "Ctrl+Alt+N"));
            Click(frm, "新增软件ToolStripMenuItem");
            DataRow dr = Ui.Read("select * from Softs").GetFirstRowData();
            Assert.Equal("记事本", tiles.Items[0].Text);
            // PinYin holds the full spelling and the initials, separated by CRLF.
            Assert.Equal("jishiben\r\njsb", dr["PinYin"]);
            Assert.Equal("note_1", dr["CmdId"]);
            Assert.Equal("-i", dr["RunPram"]);
            Assert.True(new Json(dr["SetJson"].ToString()).GetJsonValue("RunAsAdmin", false));
            string iconPath = dr["IconPath"].ToString();
            // The chosen icon is copied under SoftLogos in the user folder. The stored path keeps
            // the <app> prefix.
            Assert.StartsWith(@"<app>\UserDb\SoftLogos", iconPath);
            Assert.True(File.Exists(RyFiles.GetRealPath(iconPath)));
            Assert.True(Ui.Get<SysFuns.WinHotReg>(frm, "hotkey").GetHotId("soft_" + dr["id"]) > 100);

            // A second shortcut with the same command id is refused.
            Ui.OnDialog<FrmAddSoft>(f => { Ui.Answer(texts, true); fill(f, "记事本2", "note_1", ""); Ui.Pump(); f.Close(); });
            Click(frm, "新增软件ToolStripMenuItem");
            Assert.Equal("当前命令ID已经存在,请更换命令ID。", texts[texts.Count - 1]);

            // An edit with another icon that is refused, or can't reach the database, keeps the old icon.
            Exec("insert into Softs (Name,CmdId,ColumnId) values ('其它','other',-1)");
            // GetTempFileName creates a file, so a path beneath it can never be opened as a
            // database.
            string noDb = Path.Combine(Path.GetTempFileName(), "x.dat|");
            var result = DialogResult.OK;
            tiles.Items[0].Selected = true;
            Ui.OnDialog<FrmAddSoft>(f =>
            {
                Ui.Answer(texts, true);
                fill(f, "记事本", "other", "");
                Ui.Pump();
                // The first OK inside fill is refused because of the duplicate command id. The
                // second OK runs against the unreachable database. Neither sets a dialog result,
                // and the old icon file stays.
                f.SQLConnStr = noDb;
                Ui.Get<ButtonEx>(f, "BtnOK").PerformClick();
                result = f.DialogResult;
                f.Close();
            });
            Click(frm, "修改软件ToolStripMenuItem");
            Assert.Equal("当前命令ID已经存在,请更换命令ID。", texts[texts.Count - 1]);
            Assert.Equal(DialogResult.None, result);
            Assert.True(File.Exists(RyFiles.GetRealPath(iconPath)));
            // Removing the row that holds "other" lets the following edit keep note_1 without a
            // clash.
            Exec("delete from Softs where CmdId='other'");

            tiles.Items[0].Selected = true;
            Ui.OnDialog<FrmAddSoft>(f =>
            {
                Assert.Equal("note_1", Ui.Get<TextBoxEx2>(f, "TxtCmdId").Text);
                Ui.Get<TextBoxEx2>(f, "TxtName").Text = "写字板";
                Ui.Get<ButtonEx>(f, "BtnOK").PerformClick();
            });
            Click(frm, "修改软件ToolStripMenuItem");
            Assert.Equal("写字板", tiles.Items[0].Text);
            // After a rename, the PinYin is rebuilt. With the CRLF removed it reads "xiezibanxzb".
            Assert.Equal("xiezibanxzb", Ui.Read("select PinYin from Softs").GetFirstRowData()[0].ToString().Replace("\r\n", ""));

            tiles.Items[0].Selected = true;
            Ui.Answer(texts, true);
            Click(frm, "从列表删除该软件ToolStripMenuItem");
            Assert.Empty(tiles.Items);
            Assert.False(Ui.Read("select * from Softs").HaveData());
            // Removing a shortcut also deletes its copied icon file.
            Assert.False(File.Exists(RyFiles.GetRealPath(iconPath)));
        });

        [Fact]
        public void Launch_ByDoubleClickEnterSingleClickAndAdmin_HidesAfterRun_MissingFileMessage() => Ui.Run(() =>
        {
            string folder = Ui.NewDataFolder();
            string marker;
            string tool = Script(folder, out marker);
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            var types = Ui.Get<TabList>(frm, "TabList_Type");
            // The row is inserted straight into the database, so LoadDb is called to rebuild the
            // tiles from it.
            Exec("insert into Softs (Name,Path,RunPram,StartPath,SetJson,IconPath,ColumnId,sortindex) values ('工具','" + tool + "','','','','', " + types.Items[0].Tag + ",1)");
            Ui.Call(frm, "LoadDb");
            var tiles = Ui.Get<IconViewEx>(frm, "IconViewEx1");
            tiles.Items[0].Selected = true;
            var left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

            // With OpenByClick off, a single click must not launch. The 300 ms sleep gives a
            // launch time to show up.
            Soft_Config.OpenByClick = false;
            Soft_Config.HideAfterRun = false;
            Ui.Call(frm, "IconViewEx1_MouseClick", tiles, left);
            System.Threading.Thread.Sleep(300);
            Assert.False(File.Exists(marker));

            Ui.Call(frm, "IconViewEx1_MouseDoubleClick", tiles, left);
            Assert.True(WaitFor(marker));
            Assert.True(frm.Visible);

            File.Delete(marker);
            Soft_Config.HideAfterRun = true;
            // Enter launches the selected tile. With HideAfterRun on, the form hides afterwards.
            Ui.Call(frm, "IconViewEx1_KeyDown", tiles, new KeyEventArgs(Keys.Enter));
            Assert.True(WaitFor(marker));
            Assert.False(frm.Visible);

            frm.Show();
            File.Delete(marker);
            Soft_Config.OpenByClick = true;
            Ui.Call(frm, "IconViewEx1_MouseClick", tiles, left);
            Assert.True(WaitFor(marker));

            File.Delete(marker);
            // Launching through the admin menu item still runs the script here, as the marker
            // shows.
            Click(frm, "以管理员方式启动ToolStripMenuItem");
            Assert.True(WaitFor(marker));

            // With the script deleted, "open location" reports that the file was not found.
            File.Delete(tool);
            Ui.Answer(texts, true);
            Click(frm, "打开软件所在位置ToolStripMenuItem");
            Assert.Equal("没有找到文件。", texts[texts.Count - 1]);
            // These are static settings, so they are reset for later tests.
            Soft_Config.OpenByClick = false;
            Soft_Config.HideAfterRun = false;
        });

        [Fact]
        public void BuiltInFunction_IsAddedFromSysConfig_AndRunsByCmdIdOrId() => Ui.Run(() =>
        {
            Ui.NewDataFolder();
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            var types = Ui.Get<TabList>(frm, "TabList_Type");
            types.Items[0].Selected = true;
            Ui.OnDialog<FrmInCMD>(f =>
            {
                var list = Ui.Get<IconViewEx>(f, "IconViewEx1");
                Assert.Equal("内置功能", Ui.Get<TabList>(f, "TabList_Column").Items[0].Text);
                Assert.Null(list.ContextMenuStrip);
                Assert.Equal("清空回收站", list.Items[0].Text);
                list.Items[0].Selected = true;
                Ui.Call(f, "IconViewEx1_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            });
            Click(frm, "新增内置功能ToolStripMenuItem");
            DataRow dr = Ui.Read("select * from Softs").GetFirstRowData();
            // A built-in function is stored with SoftType 1, the command in RunPram as "cmdid=…",
            // and the system database string as its Path.
            Assert.Equal(1, dr["SoftType"].ToInt());
            Assert.Equal("cmdid=EmptyRecycleBin", dr["RunPram"]);
            Assert.Equal(Obvitec_Db.SQLConnStr_SysDb, dr["Path"]);

            var tiles = Ui.Get<IconViewEx>(frm, "IconViewEx1");
            SoftInfo info = (SoftInfo)tiles.Items[0].Tag;
            Ui.Answer(texts, true);
            // Run.Open asks for confirmation first. Answered yes, it returns 1.
            Assert.Equal(1, Run.Open(info, false));
            Ui.Pump();
            Assert.StartsWith("是否确认要清空回收站?", texts[texts.Count - 1]);

            info.RunPram = "id=1";
            Ui.Answer(texts, false);
            // Answered no for id=1, it returns 0. An unknown id such as 999 returns -1.
            Assert.Equal(0, Run.Open(info, false));
            info.RunPram = "id=999";
            Assert.Equal(-1, Run.Open(info, false));
        });

        /// <summary>
        /// The drop point is 5 px inside the target item, or 5 px inside the list when there is no
        /// target, in screen coordinates. Data that isn't already an IDataObject gets wrapped in a
        /// DataObject.
        /// </summary>
        static DragEventArgs Drop(Control list, ListViewItem target, object data)
        {
            Point p = list.PointToScreen(target == null ? new Point(5, 5) : new Point(target.Position.X + 5, target.Position.Y + 5));
            IDataObject obj = data as IDataObject ?? new DataObject(data);
            return new DragEventArgs(obj, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move);
        }

        [Fact]
        public void DragDrop_AddsFiles_ReordersTiles_MovesToCategory_ReordersColumns() => Ui.Run(() =>
        {
            string folder = Ui.NewDataFolder();
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            var columns = Ui.Get<TabList>(frm, "TabList_Column");
            var types = Ui.Get<TabList>(frm, "TabList_Type");
            var tiles = Ui.Get<IconViewEx>(frm, "IconViewEx1");
            int firstType = types.Items[0].Tag.ToInt();

            string a = Path.Combine(folder, "甲.txt"), b = Path.Combine(folder, "乙.txt");
            File.WriteAllText(a, ""); File.WriteAllText(b, "");
            var files = new DataObject(DataFormats.FileDrop, new[] { a, b });
            // Dropped files become tiles named without their extension, in drop order.
            Ui.Call(frm, "IconViewEx1_DragDrop", tiles, Drop(tiles, null, files));
            Assert.Equal(new[] { "甲", "乙" }, new[] { tiles.Items[0].Text, tiles.Items[1].Text });

            // Dropping tile 1 onto tile 0 moves it to the front, and the new order is saved to
            // sortindex.
            Ui.Call(frm, "IconViewEx1_DragDrop", tiles, Drop(tiles, tiles.Items[0], tiles.Items[1]));
            Assert.Equal(new[] { "乙", "甲" }, new[] { tiles.Items[0].Text, tiles.Items[1].Text });
            Assert.Equal("乙", Ui.Read("select Name from Softs order by sortindex").GetFirstRowData()[0]);

            // Exec returns the id of the new category, which is compared with the shortcut's
            // ColumnId below.
            int other = Exec("insert into Columns (Name,sortindex,parentId) values ('其它',2," + columns.Items[0].Tag + ")");
            Ui.Call(frm, "LoadTypeColumn", columns.Items[0].Tag.ToInt());
            types.Items[0].Selected = true;
            // Dropping a tile onto another category moves it there, so it leaves the current view.
            Ui.Call(frm, "TabList_Type_DragDrop", types, Drop(types, types.Items[1], tiles.Items[0]));
            Assert.Equal(other, Ui.Read("select ColumnId from Softs where Name='乙'").GetFirstRowCellValue());
            Assert.Single(tiles.Items);

            // Dropping a category onto the first one puts it first, in the list and in sortindex.
            Ui.Call(frm, "TabList_Type_DragDrop", types, Drop(types, types.Items[0], types.Items[1]));
            Assert.Equal("其它", types.Items[0].Text);
            Assert.Equal(other, Ui.Read("select id from Columns where parentId=" + columns.Items[0].Tag + " order by sortindex").GetFirstRowCellValue());

            // The category inserted right after this column gets id second + 1, which is what the
            // last assert expects.
            int second = Exec("insert into Columns (Name,sortindex,parentId) values ('第二',2,0)");
            Exec("insert into Columns (Name,sortindex,parentId) values ('第二分类',1," + second + ")");
            Ui.Call(frm, "LoadColumn");
            Ui.Call(frm, "TabList_Column_DragDrop", columns, Drop(columns, columns.Items[0], columns.Items[1]));
            Assert.Equal("第二", columns.Items[0].Text);
            Assert.Equal(second, Ui.Read("select id from Columns where parentId=0 order by sortindex").GetFirstRowCellValue());

            columns.Items[1].Selected = true;
            types.Items[0].Selected = true;
            // Dropping a tile onto a column moves it into that column's category.
            Ui.Call(frm, "TabList_Column_DragDrop", columns, Drop(columns, columns.Items[0], tiles.Items[0]));
            Assert.Equal(second + 1, Ui.Read("select ColumnId from Softs where Name='乙'").GetFirstRowCellValue());
            Assert.Empty(tiles.Items);
        });

        [Fact]
        public void Settings_AreSavedAndLoaded_AndHotkeyListIsChecked() => Ui.Run(() =>
        {
            Ui.NewDataFolder();
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            Ui.OnDialog<FrmSetting>(f =>
            {
                f.hotkeyTextBox1.HotKey = "Ctrl+Shift+F1";
                Ui.Get<CheckBox>(f, "ChkMouseKeyOn").Checked = true;
                Ui.Get<ComboBox>(f, "CbbMouseKey").SelectedIndex = 2;
                Ui.Get<CheckBox>(f, "ChkHideAfterRun").Checked = true;
                Ui.Get<CheckBox>(f, "ChkOpenByClick").Checked = true;
                Ui.Get<CheckBox>(f, "ChkHideByCloseBtn").Checked = false;
                Ui.Get<ButtonEx>(f, "BtnOK").PerformClick();
            });
            Click(frm, "设置ToolStripMenuItem");
            Assert.Equal("Ctrl+Shift+F1", Soft_Config.ShowMainHotKey);
            // The lookup ignores case. It returns 0 for the show-main hotkey and -1 when the key
            // is absent.
            Assert.Equal(0, Soft_Config.IsHotKeyExistInList("ctrl+shift+f1"));
            Assert.Equal(-1, Soft_Config.IsHotKeyExistInList("Ctrl+Alt+Q"));
            Assert.True(Ui.Get<SysFuns.WinHotReg>(frm, "hotkey").Enabled);

            // The in-memory values are cleared first, so LoadSetting can only restore them from
            // what was saved.
            Soft_Config.ShowMainHotKey = "";
            Soft_Config.ShowMainMouseKeyOn = Soft_Config.HideAfterRun = Soft_Config.OpenByClick = false;
            Soft_Config.HideByCloseBtn = true;
            Soft_Config.LoadSetting();
            Assert.Equal("Ctrl+Shift+F1", Soft_Config.ShowMainHotKey);
            Assert.True(Soft_Config.ShowMainMouseKeyOn && Soft_Config.HideAfterRun && Soft_Config.OpenByClick);
            Assert.Equal(2, Soft_Config.ShowMainMouseKey);
            Assert.False(Soft_Config.HideByCloseBtn);

            Ui.OnDialog<FrmSetting>(f =>
            {
                Assert.True(Ui.Get<CheckBox>(f, "ChkOpenByClick").Checked);
                f.Close();
            });
            Click(frm, "设置ToolStripMenuItem");
            // The settings are written back to their defaults for the tests that follow.
            Obvitec_Db.SetSetting("ShowMainHotKey", "Ctrl+Alt+Q");
            Obvitec_Db.SetSetting("ShowMainMouseKeyOn", "False");
            Obvitec_Db.SetSetting("HideAfterRun", "False");
            Obvitec_Db.SetSetting("OpenByClick", "False");
            Obvitec_Db.SetSetting("HideByCloseBtn", "True");
            Soft_Config.LoadSetting();
        });
        /// <summary>
        /// Sends WM_HOTKEY with the hotkey id as wParam straight to WndProc, without a real key
        /// press.
        /// </summary>
        static void PressHotkey(SysFuns.WinHotReg hotkey, int id)
        {
            Message m = Message.Create(hotkey.Handle, SysFuns.WinHotReg.WM_HOTKEY, (IntPtr)id, IntPtr.Zero);
            Ui.Call(hotkey, "WndProc", m);
            Ui.Pump();
        }

        [Fact]
        public void Hotkeys_JumpToCategory_LaunchShortcut_ToggleWindow_AndMouseDoublePress() => Ui.Run(() =>
        {
            string folder = Ui.NewDataFolder();
            string marker;
            string tool = Script(folder, out marker);
            // The tables and the database version are set up before the inserts, so the rows are
            // already there when the main form starts.
            Obvitec_Db.CreateTable();
            Obvitec_Db.SetDbVer(2);
            int column = Exec("insert into Columns (Name,sortindex,parentId,Hotkey) values ('栏目',1,0,'')");
            Exec("insert into Columns (Name,sortindex,parentId,Hotkey) values ('甲',1," + column + ",'')");
            int category = Exec("insert into Columns (Name,sortindex,parentId,Hotkey) values ('乙',2," + column + ",'Ctrl+Alt+1')");
            int soft = Exec("insert into Softs (Name,Path,RunPram,StartPath,SetJson,IconPath,ColumnId,sortindex,Hotkey) values ('工具','" + tool + "','','','','', " + category + ",1,'Ctrl+Alt+2')");
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            var hotkey = Ui.Get<SysFuns.WinHotReg>(frm, "hotkey");
            var types = Ui.Get<TabList>(frm, "TabList_Type");
            // Registration ids start at 101 and follow load order: the category hotkey first, then
            // the shortcut.
            Assert.Equal(101, hotkey.GetHotId("type_" + category));
            Assert.Equal(102, hotkey.GetHotId("soft_" + soft));

            // On start, the first category of the first column is selected.
            Assert.Equal("甲", types.SelectedItems[0].Text);
            frm.Hide();
            PressHotkey(hotkey, 101);
            Assert.Equal("乙", types.SelectedItems[0].Text);
            Assert.True(frm.Visible);

            PressHotkey(hotkey, 102);
            Assert.True(WaitFor(marker));

            frm.Hide();
            // While the hotkey object is disabled, id 100 is ignored and the window stays hidden.
            hotkey.Enabled = false;
            PressHotkey(hotkey, 100);
            Assert.False(frm.Visible);
            hotkey.Enabled = true;
            PressHotkey(hotkey, 100);
            Assert.True(frm.Visible);

            frm.Hide();
            Soft_Config.ShowMainMouseKeyOn = true;
            Soft_Config.ShowMainMouseKey = 0;
            var mouse = Ui.Get<SysFuns.MouseHook>(frm, "mouse");
            // 64 zeroed bytes stand in for the hook's info struct.
            IntPtr info = System.Runtime.InteropServices.Marshal.AllocHGlobal(64);
            for (int i = 0; i < 64; i++) System.Runtime.InteropServices.Marshal.WriteByte(info, i, 0);
            const int WM_MBUTTONDOWN = 0x0207;
            // A press counts as the second of a pair within 500 ms of the last one (or of the start).
            System.Threading.Thread.Sleep(600);
            Ui.Call(mouse, "HookCallback", 0, (IntPtr)WM_MBUTTONDOWN, info);
            Assert.False(frm.Visible);
            Ui.Call(mouse, "HookCallback", 0, (IntPtr)WM_MBUTTONDOWN, info);
            Assert.True(frm.Visible);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(info);
            Soft_Config.ShowMainMouseKeyOn = false;
        });

        [Fact]
        public void CloseButton_HidesToTrayWhenSet_ElseCloses() => Ui.Run(() =>
        {
            Ui.NewDataFolder();
            var texts = new List<string>();
            FrmRentaRel frm = Ui.StartMain(texts);
            Soft_Config.HideByCloseBtn = true;
            frm.Close();
            Assert.False(frm.Visible);
            Assert.False(frm.IsDisposed);
            // hideCount counts the hides done in place of a close.
            Assert.Equal(1, Ui.Get<int>(frm, "hideCount"));

            frm.Show();
            Soft_Config.HideByCloseBtn = false;
            frm.Close();
            Assert.True(frm.IsDisposed);
            // HideByCloseBtn is static, so it is set back for later tests.
            Soft_Config.HideByCloseBtn = true;
        });
    }
}
