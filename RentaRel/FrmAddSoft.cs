/*
 * Lets the user create or edit one launcher entry in the Softs table: its name, command ID, target
 * path, arguments, working folder, icon, run-as-admin flag and hotkey. The path constructor
 * prefills fields from a file or shortcut, while GetInfo loads an existing row and sets SelectId.
 * GetInfo does not touch IsAdd, so an edit also needs IsAdd set below 1, or OK inserts a new row.
 * IconPath and orgion_IconPath track the custom icon so that a replaced icon file can be removed
 * after saving. Op_Id hands the saved row id back.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using quadaDex;
using talveVik;
using galreNo;
using RentaRel.Config;
using FennoNo;
using static RentaRel.Prams.Obvitec_Db;
using static RentaRel.Prams.API;

#endregion

namespace RentaRel
{
    public partial class FrmAddSoft : SKinForm
    {
        /// <summary>
        /// The initializer reads the shared connection string once per instance, so a later change
        /// to Prams.Obvitec_Db.SQLConnStr does not reach an open dialog.
        /// </summary>
        public string SQLConnStr { get; set; } = Prams.Obvitec_Db.SQLConnStr;
        public string tableName = "Softs";

        /// <summary>
        /// Empty means no custom icon, so the picture follows TxtPath; any value stops
        /// TxtPath_TextChanged2 from replacing the picture.
        /// </summary>
        string IconPath { get; set; } = "";
        /// <summary>
        /// A value of 1 or more inserts a new row on OK; a lower value updates the row SelectId.
        /// </summary>
        public int IsAdd { get; set; } = 1;
        /// <summary>
        /// Used in the id&lt;&gt;SelectId filters of the duplicate checks so an edited entry does
        /// not clash with itself; at -1 those filters match every row.
        /// </summary>
        public int SelectId { get; set; } = -1;
        /// <summary>
        /// Only the insert branch uses it, both as the stored ColumnId and to count entries for
        /// sortindex.
        /// </summary>
        public int ColumnId { get; set; } = -1;
        /// <summary>
        /// The icon path as loaded by GetInfo; after saving it is compared with IconPath to decide
        /// whether the old icon file is deleted.
        /// </summary>
        string orgion_IconPath = "";
        /// <summary>
        /// Stays -1 if the insert returns no rows.
        /// </summary>
        public int Op_Id { get; set; } = -1;
        public FrmAddSoft()
        {
            InitializeComponent();
            LblCustomImg.Text = "自动获取";
        }

        public FrmAddSoft(string path)
        {
            InitializeComponent();
            // A shortcut is unpacked into its target, arguments, working folder and description
            // instead of being stored as the path itself.
            if (Path.GetExtension(path).ToLower() == ".lnk")
            {
                var mt = Prams.API.ReadShortcut(path);
                TxtPath.Text = mt.TargetPath;
                TxtRunPram.Text = mt.Arguments;
                TxtStartPath.Text = mt.WorkDir;
                TxtDes.Text = mt.Description;
            }
            else
            {
                // Stored through RyFiles.GetRelativePath, the same form that later reads pass back
                // through RyFiles.GetRealPath.
                TxtPath.Text = RyFiles.GetRelativePath(path);
            }

            // The name comes from the given path, so for "Editor.lnk" it is "Editor", the
            // shortcut's name rather than its target's.
            TxtName.Text = Path.GetFileNameWithoutExtension(path);
        }

        public void GetInfo(int id)
        {
            SelectId = id;
            Text = "修改软件";
            var dcom = new DataProvider();
            var dcon = Prams.Obvitec_Db.CreateDataProvider(Prams.Obvitec_Db.dataType);

            // Only a return of 1 counts as connected; otherwise the fields keep their current
            // text, but Free is still called.
            if (dcon.ConnDb(SQLConnStr) == 1)
            {
                var ds = dcon.ReadData(tableName, id.ToString());
                if (dcom.HaveData(ds))
                {
                    var dr = ds.Tables[0].Rows[0];
                    TxtName.Text = dr["Name"].ToString();
                    TxtCmdId.Text = dr["CmdId"].ToString();
                    TxtDes.Text = dr["Des"].ToString();
                    TxtPath.Text = dr["Path"].ToString();
                    TxtRunPram.Text = dr["RunPram"].ToString();
                    TxtStartPath.Text = dr["StartPath"].ToString();
                    hotkeyTextBox1.HotKey = dr["Hotkey"].ToString();
                    var setJson = new Json(dr["SetJson"].ToString());
                    // A missing RunAsAdmin key gives the default passed here, false.
                    ChkRunAsAdmin.Checked = setJson.GetJsonValue("RunAsAdmin", false);

                    string img = dr["IconPath"].ToString();
                    this.orgion_IconPath = img;
                    this.IconPath = img;
                    // With no stored icon the picture comes from the entry's Path; a stored icon
                    // marks the label as custom.
                    if (img.Length == 0)
                    {
                        img = dr["Path"].ToString();
                    }
                    else
                    {
                        LblCustomImg.Text = "自定义";
                    }

                    PicImg.Image = Prams.API.GetImg(RyFiles.GetRealPath(img));
                }
            }

            dcon.Free();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Each check shows a message and leaves the dialog open. Underscores are removed
            // before IsEngOrNum, so "run_2" is tested as "run2".
            if (TxtName.Text.Length == 0)
            {
                Prams.Msg.ShowMsg("名称不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (TxtCmdId.Text.Length>0 && !TxtCmdId.Text.Replace("_","").IsEngOrNum())
            {
                Prams.Msg.ShowMsg("命令ID只支持英文和数字字符。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The icon is copied into SoftLogos under the user data folder, except when it
                // begins with "<app>" (IndexOfEx returns 0) or equals the target path; IconPath
                // takes the copy's relative path only when isChange comes back true.
                if(IconPath.Length>0 && IconPath.IndexOfEx("<app>")!=0 && IconPath!=TxtPath.Text)
                {
                    bool isChange;
                    string iconPath= RyFiles.AddFileToFolder(RyFiles.GetRealPath(IconPath),Soft_Info.UserDataFolder + "\\SoftLogos",true, out isChange);
                    if(isChange)
                    {
                        IconPath = RyFiles.GetRelativePath(iconPath);
                    }
                }

                var dcom = new DataProvider();
                var dcon = Prams.Obvitec_Db.CreateDataProvider(Prams.Obvitec_Db.dataType);

                if (dcon.ConnDb(SQLConnStr) == 1)
                {
                    // Each early return disposes its datasets and frees the connection before
                    // leaving.
                    if(TxtCmdId.Text.Length>0)
                    {
                        var ds_cmdid = dcon.ReadData("select * from "+tableName+ " where CmdId='"+TxtCmdId.Text+ "' and id<>"+SelectId.ToString()+ " limit 1");
                        if(dcom.HaveData(ds_cmdid))
                        {
                            Prams.Msg.ShowMsg("当前命令ID已经存在,请更换命令ID。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ds_cmdid.Dispose();
                            dcon.Free();
                            return;
                        }
                        ds_cmdid.Dispose();
                    }

                    //检测热键是否已经存在
                    if (hotkeyTextBox1.HaveHotKey)
                    {
                        // A hotkey clashes if another Softs row, any Columns row, or
                        // Soft_Config.IsHotKeyExistInList (a result of 0 or more) already uses it;
                        // the Columns query has no id filter.
                        var ds_hot=dcon.ReadData("select * from " + tableName + " where Hotkey='" + hotkeyTextBox1.HotKey + "' and id<>" + SelectId.ToString() + " limit 1");
                        var ds_hot2 = dcon.ReadData("select * from Columns where Hotkey='" + hotkeyTextBox1.HotKey + "' limit 1");
                        if (dcom.HaveData(ds_hot) || ds_hot2.HaveData())
                        {
                            Prams.Msg.ShowMsg("当前热键已经存在,请更换热键。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ds_hot.Dispose();
                            ds_hot2.Dispose();
                            dcon.Free();
                            return;
                        }
                        else
                        {
                            if(Soft_Config.IsHotKeyExistInList(hotkeyTextBox1.HotKey)>=0)
                            {
                                Prams.Msg.ShowMsg("当前热键已经存在,请更换热键。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ds_hot.Dispose();
                                ds_hot2.Dispose();
                                dcon.Free();
                                return;
                            }
                        }
                        ds_hot.Dispose();
                        ds_hot2.Dispose();
                    }

                    var info = new RyQuickSQL(tableName);
                    info.AddField("Name", TxtName.Text);
                    info.AddField("CmdId", TxtCmdId.Text);
                    info.AddField("Path", TxtPath.Text);
                    info.AddField("RunPram", TxtRunPram.Text);
                    info.AddField("StartPath", TxtStartPath.Text);
                    info.AddField("IconPath", IconPath);
                    var setJson = new Json("");
                    setJson.Add("RunAsAdmin", ChkRunAsAdmin.Checked);
                    info.AddField("SetJson", setJson.Text);
                    info.AddField("Des", TxtDes.Text);
                    // An unset hotkey is saved as empty text.
                    info.AddField("Hotkey", hotkeyTextBox1.HaveHotKey? hotkeyTextBox1.HotKey : "");
                    // Stores the full pinyin and the first-letter form as two lines joined by
                    // CRLF.
                    info.AddField("Pinyin", PinYin.Convert(TxtName.Text) + "\r\n" + PinYin.ConvertFirstPY(TxtName.Text));
                    info.AddField("editTime", DateTime.Now);

                    // sortindex puts the entry after the column's current count, so a column
                    // holding 5 entries gives 6. The insert and last_insert_rowid() go in one
                    // ReadData call on the same connection, so the returned id is this row's.
                    if (IsAdd >= 1)
                    {
                        info.AddField("SoftType", 0);
                        info.AddField("ClickCount", 0);
                        info.AddField("ColumnId", ColumnId);
                        info.AddField("sortindex", Prams.Obvitec_Db.GetSoftCount(dcon,ColumnId) + 1);
                        info.AddField("addTime", DateTime.Now);
                        var ds = dcon.ReadData(info.GetInsertSQL() + ";select last_insert_rowid();", info);
                        if(ds.HaveData())
                        {
                            Op_Id = ds.GetFirstRowCellValue();
                        }
                        ds.Dispose();
                    }
                    else
                    {
                        // SoftType, ClickCount, ColumnId, sortindex and addTime are not in the
                        // update, so they keep their stored values.
                        dcon.ExecuteNonQuery(info.GetUpdateSQL() + " where id=" + SelectId.ToString(), info);
                        Op_Id = SelectId;
                    }
                    //判断图标是否修改。如果修改 则将原来的图片删除。
                    if (IconPath!=orgion_IconPath)
                    {
                        // Only an old icon under "<app>\UserDb\SoftLogos" is deleted; an icon outside
                        // that folder is left on disk. This runs once the row is saved, so a save
                        // that is refused or can't connect keeps the old file.
                        if (orgion_IconPath.Length > 0 && orgion_IconPath.StartsWith("<app>\\UserDb\\SoftLogos",StringComparison.OrdinalIgnoreCase))
                        {
                            RyFiles.DeleteFile(RyFiles.GetRealPath(orgion_IconPath));
                        }
                    }
                    // Reached only after saving; if ConnDb fails the dialog stays open with no
                    // message.
                    DialogResult = DialogResult.OK;
                }

                dcon.Free();
            }
        }

        /// <summary>
        /// 当路径发生变化时 自动获取图标
        /// </summary>
        private void TxtPath_TextChanged2(object sender, EventArgs e)
        {
            //如果是使用自定义图标
            if (IconPath.Length > 0)
                return;

            // The image size depends on what the path names: 128 for an existing file, 64 for an
            // existing folder, and none otherwise, such as while a path is half typed.
            string imgPath = RyFiles.GetRealPath(TxtPath.Text);
            if (File.Exists(imgPath))
            {
                PicImg.Image = Prams.API.GetImg(imgPath, 128);
            }
            else if (Directory.Exists(imgPath))
            {
                PicImg.Image = Prams.API.GetImg(imgPath, 64);
            }
            else
            {
                PicImg.Image = null;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clicking the picture opens the custom icon chooser, the same as its first menu item.
        /// </summary>
        private void PicImg_Click(object sender, EventArgs e)
        {
            选择图标ToolStripMenuItem.PerformClick();
        }

        private void FrmAddSoft_Load(object sender, EventArgs e)
        {
        }

        private void BtnBrowser_Click(object sender, EventArgs e)
        {
            if (of_File.ShowDialog() == DialogResult.OK)
            {
                // The chosen file name is stored as given, without the RyFiles.GetRelativePath
                // step that the path constructor applies.
                TxtPath.Text = of_File.FileName;
            }
        }

        private void 选择图标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Kept in relative form, while the preview loads from the absolute file name.
                IconPath = RyFiles.GetRelativePath(openFileDialog1.FileName);
                PicImg.Image = Prams.API.GetImg(openFileDialog1.FileName);
                LblCustomImg.Text = "自定义";
            }
        }

        private void 使用应用图标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing IconPath returns to the automatic icon. On OK the copy step is skipped, and
            // any loaded icon under SoftLogos is deleted after saving.
            IconPath = "";
            PicImg.Image = Prams.API.GetImg(RyFiles.GetRealPath(TxtPath.Text));
            LblCustomImg.Text = "自动获取";
        }
    }
}
