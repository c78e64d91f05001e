/*
 * Presents a picker in which top-level columns (Columns rows with parentId 0) hold child
 * categories (rows whose parentId is a column id), and Softs rows point at either one through
 * ColumnId. Load reads the columns and selects the first, and the selection events then load that
 * column's categories, select the default category at index 0 and fill the icon list through
 * LoadDb. IsProcUse stops those events from firing while LoadDb rebuilds the tab lists.
 * Drag-and-drop reorders the lists or moves an entry to another column or category, and sortindex
 * is rewritten from the order on screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RentaRel.Config;
using RentaRel.Prams;
using FennoNo;
using talveVik;
using galreNo;
using quadaDex;

using Msg = RentaRel.Prams.Msg;
namespace RentaRel
{
    public partial class FrmInCMD : SKinForm
    {
        /// <summary>
        /// Read once when the form is built and then passed to every child dialog and used for
        /// every connection this form opens. Changes that Load later makes to other Obvitec_Db
        /// connection strings do not reach this field.
        /// </summary>
        public string SQLConnStr = Obvitec_Db.SQLConnStr_SysDb;
        /// <summary>
        /// Stays null until a left double-click on an icon sets it. A caller that opened the form
        /// with ShowDialog and got OK reads the chosen entry from here.
        /// </summary>
        public SoftInfo SelectedInfo { get; set; } = null;
        /// <summary>
        /// 只读模式
        /// </summary>
        bool ReadOnly { get; set; } = true;

        /// <summary>
        /// ReadOnly starts as true and nothing in this form changes it, so this block runs on every
        /// construction.
        /// </summary>
        public FrmInCMD()
        {
            InitializeComponent();
            // In read-only mode the three context menus are detached and the add-column button is
            // hidden. Together with the ReadOnly checks in the drag handlers, this leaves
            // browsing, launching and picking as the only actions.
            if (ReadOnly)
            {
                this.IconViewEx1.ContextMenuStrip = null;
                this.TabList_Column.ContextMenuStrip = null;
                this.TabList_Type.ContextMenuStrip = null;

                BtnAddColumn.Visible = false;
            }
        }

        /// <summary>
        /// Gives the id that the icon list is filtered by and that new entries are filed under. A
        /// selected category with a non-zero Id wins. Otherwise the selected column's Id is used.
        /// Example: category 7 selected gives 7; default category (Id 0) with column 3 gives 3;
        /// nothing selected gives 0.
        /// </summary>
        int GetCurColumnId()
        {
            // Zero is the result when nothing is selected. The add and drop handlers treat 0 as
            // "no place to add software".
            int ColumnId = 0;
            //如果有分类 使用分类ID
            if (TabList_Type.SelectedItems.Count > 0)
            {
                // Only the first selected item is read. Both tab lists are built with MultiSelect
                // off, so there is at most one.
                ColumnInfo Info = (ColumnInfo)TabList_Type.SelectedItems[0].Tag;
                ColumnId = Info.Id;
            }
            //如果没有分类
            if (ColumnId == 0)
            {
                //使用栏目ID
                if (TabList_Column.SelectedItems.Count > 0)
                {
                    ColumnInfo Info = (ColumnInfo)TabList_Column.SelectedItems[0].Tag;
                    ColumnId = Info.Id;
                }
            }

            return ColumnId;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private void LoadDb()
        {
            // The normal refresh path, filtered by the current column or category. Search mode is
            // used only from rySearch1_OnSearch.
            LoadDb(false);
        }
        /// <summary>
        /// Rebuilds the icon list from the Softs table. The search text always feeds the LIKE
        /// filter, and isSearch decides whether the result is also limited to the current place.
        /// With isSearch true, the search runs across every column and category.
        /// </summary>
        private void LoadDb(bool isSearch)
        {
            // The list is emptied before the connection is tried, so a failed ConnDb leaves the
            // list blank rather than stale.
            IconViewEx1.Items.Clear();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            // ConnDb returning 1 is taken as success throughout this form. Every other value skips
            // the work silently.
            if (db.ConnDb(SQLConnStr) == 1)
            {
                // Read before the search branch clears the selections, although only the
                // non-search branch uses it.
                int ColumnId = GetCurColumnId();
                RyQuickSQL rs = new RyQuickSQL("Softs");
                // The text is wrapped for a contains-match, so "note" becomes "%note%". It is
                // matched against Name, Path, Des and PinYin through one parameter.
                rs.AddField("SearchText", "%" + rySearch1.Text + "%");
                string SelectSql = "select * from Softs where (Name like @SearchText or Path like @SearchText or Des like @SearchText or PinYin like @SearchText)";
                //选中所有栏目分类后搜索
                if (isSearch)
                {
                    // IsProcUse stays true while the column selection is cleared and the category
                    // list is replaced. Without it, ItemSelectionChanged and SelectedIndexChanged
                    // would call LoadTypeColumn and LoadDb again in the middle of this load.
                    IsProcUse = true;
                    for (int i = 0; i < TabList_Column.SelectedItems.Count; i++)
                    {
                        TabList_Column.SelectedItems.Clear();
                    }
                    // The description banner belongs to a selected column, so it is hidden once no
                    // column is selected.
                    panel1.Visible = false;
                    // Only the default category is left in the list, and it is not selected, so
                    // the view shows search results and not a place.
                    TabList_Type.Items.Clear();
                    TabList_Type.Items.Add("默认分类").Tag = new ColumnInfo();
                    IsProcUse = false;
                }
                else
                {
                    // A real place filters to exactly that ColumnId. Example: column 3 selected
                    // with the default category gives "and ColumnId=3".
                    if (ColumnId > 0)
                    {
                        SelectSql = SelectSql + " and ColumnId=" + ColumnId.ToString();
                    }
                    else
                    {
                        // With no place selected, only entries with a zero or negative ColumnId
                        // are shown.
                        SelectSql += " and ColumnId<=0";
                    }
                }
                // sortindex gives the user's drag order. Entries with equal sortindex fall back to
                // newest AddTime first.
                DataSet ds = db.ReadData(SelectSql + " order by sortindex asc,AddTime desc",rs);
                // BeginUpdate and EndUpdate bracket the inserts so the tiles are redrawn once
                // rather than once per row.
                IconViewEx1.BeginUpdate();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    SoftInfo info = new SoftInfo();
                    info.Id = dr["id"].ToInt();
                    info.ColumnId = dr["ColumnId"].ToInt();
                    info.Name = dr["Name"].ToString();
                    info.Path = dr["Path"].ToString();
                    info.RunPram = dr["RunPram"].ToString();
                    info.SetJson = dr["SetJson"].ToString();
                    info.StartPath = dr["StartPath"].ToString();
                    info.IconPath = dr["IconPath"].ToString();
                    info.CmdId = dr["CmdId"].ToString();
                    info.Des = dr["Des"].ToString();

                    // An empty IconPath takes the icon from the entry's resolved target path.
                    // Otherwise the stored icon path is resolved through RyFiles.GetRealPath
                    // first. Both are requested at size 128.
                    if (info.IconPath.Length == 0)
                    {
                        info.Image = API.GetImg(info.TruePath, 128);
                    }
                    else
                    {
                        info.Image = API.GetImg(RyFiles.GetRealPath(dr["IconPath"].ToString()), 128);
                    }

                    // The SoftInfo travels in the item's Tag, and every other handler reads the
                    // entry back from there.
                    IconViewEx1.Items.Add(info.Name).Tag = info;

                }
                IconViewEx1.EndUpdate();
                // The connection is released only inside the success branch, after the data has
                // been copied into the list.
                db.Free();
            }
        }


        /// <summary>
        /// 读取栏目
        /// </summary>
        void LoadColumn()
        {
            // Rebuilds the top-level column tabs and always ends by selecting the first one, if
            // any. That selection starts the chain that loads categories and then software.
            TabList_Column.Items.Clear();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                TabList_Column.BeginUpdate();
                // parentId 0 marks a top-level column, and sortindex gives the tab order.
                DataSet ds = db.ReadData("select * from Columns where parentId=0 order by sortindex asc");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    ColumnInfo info = new ColumnInfo();
                    info.Id = dr["id"].ToInt();
                    info.Name = dr["Name"].ToString();
                    info.Des = dr["Des"].ToString();
                    TabList_Column.Items.Add(dr["Name"].ToString()).Tag = info;
                }
                // An empty table gets one default column inserted with sortindex 1 and parentId 0.
                // The table is then read again so the new row's generated id ends up in the tab's
                // tag.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    RyQuickSQL rs = new RyQuickSQL("Columns");
                    rs.AddField("Name", "默认栏目");
                    rs.AddField("editTime", DateTime.Now);
                    rs.AddField("sortindex", 1);
                    rs.AddField("parentId", 0);
                    rs.AddField("addTime", DateTime.Now);

                    db.ExecuteNonQuery(rs.GetInsertSQL(), rs);
                    DataSet ds2 = db.ReadData("select * from Columns where parentId=0 order by sortindex asc");
                    for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = ds2.Tables[0].Rows[i];
                        ColumnInfo info = new ColumnInfo();
                        info.Id = dr["id"].ToInt();
                        info.Name = dr["Name"].ToString();
                        info.Des = dr["Des"].ToString();
                        TabList_Column.Items.Add(dr["Name"].ToString()).Tag = info;
                    }
                    ds2.Dispose();
                }
                ds.Dispose();
                TabList_Column.EndUpdate();
                db.Free();
            }
            // Selecting index 0 raises ItemSelectionChanged, which calls LoadTypeColumn for this
            // column. That in turn selects the default category and reloads the icon list.
            if (TabList_Column.Items.Count > 0)
            {
                TabList_Column.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 读取类型
        /// </summary>
        void LoadTypeColumn(int id)
        {
            TabList_Type.Items.Clear();
            // The default category is added before the connection is tried, so it is present even
            // if ConnDb fails. The reorder and renumber code depends on it being at index 0.
            TabList_Type.Items.Add("默认分类").Tag = new ColumnInfo();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                // Called with -1 when no column is selected, in which case only rows whose
                // parentId is -1 would match.
                DataSet ds = db.ReadData("select * from Columns where parentId=" + id.ToString() + " order by sortindex asc");
                TabList_Type.BeginUpdate();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    ColumnInfo info = new ColumnInfo();
                    info.Id = dr["id"].ToInt();
                    info.Name = dr["Name"].ToString();
                    info.Des = dr["Des"].ToString();
                    TabList_Type.Items.Add(dr["Name"].ToString()).Tag = info;
                }
                ds.Dispose();
                TabList_Type.EndUpdate();
                db.Free();
            }
            // The count is at least 1 because of the default category, so index 0 is always
            // selected. That raises SelectedIndexChanged and so LoadDb.
            if (TabList_Type.Items.Count > 0)
            {
                TabList_Type.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRentaRel_Load(object sender, EventArgs e)
        {
            // The data folder is resolved to a real path before the connection strings are built
            // from it.
            Soft_Info.UserDataFolder = RyFiles.GetRealPath(Soft_Info.UserDataFolder);
            Obvitec_Db.SQLConnStr = Soft_Info.UserDataFolder + "\\Softs.dat|";
            Obvitec_Db.SQLConnStr_Logs = Soft_Info.UserDataFolder + "\\logs.dat|";

            // Tables are created before LoadColumn below reads or inserts into Columns.
            Obvitec_Db.CreateTable();

            Soft_Config.LoadSetting();

            LoadColumn();
        }


        private void rySearch1_OnSearch(object sender, EventArgs e)
        {
            LoadDb(true);
        }

        /// <summary>
        /// 设置栏目失效指定行
        /// </summary>
        /// <param name="id"></param>
        /// <param name="index"></param>
        void SetColumnRow(int id, int index)
        {
            DataProvider dp = new DataProvider();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData("select * from Columns where id=" + id.ToString());
                if (dp.HaveData(ds))
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    // index is the tab's position captured when the edit dialog returned, so it
                    // must still point at the edited column.
                    ListViewItem item = TabList_Column.Items[index];
                    ColumnInfo info = (ColumnInfo)item.Tag;
                    info.Name = dr["Name"].ToString();
                    info.Des = dr["Des"].ToString();
                    item.Text = dr["Name"].ToString();
                    // An empty description hides the banner, the same rule used in
                    // TabList_Column_ItemSelectionChanged.
                    if (info.Des.Length > 0)
                    {
                        LblDes.Text = info.Des;
                        panel1.Visible = true;
                    }
                    else
                    {
                        panel1.Visible = false;
                    }
                }
                db.Free();
            }
        }

        /// <summary>
        /// 新增栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddColumn_Click(object sender, EventArgs e)
        {
            // The column is added by FrmAddColumn. This handler only appends the resulting tab.
            FrmAddColumn frmAC = new FrmAddColumn();
            frmAC.TopMost = this.TopMost;
            frmAC.SQLConnStr = SQLConnStr;
            if (frmAC.ShowDialog() == DialogResult.OK)
            {
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    // The top-level column with the largest sortindex is taken as the one just
                    // added, and only that row becomes a new tab at the end. No tab is selected,
                    // so the current view stays as it is.
                    DataSet ds = db.ReadData("select * from Columns where parentId=0 order by sortindex desc limit 1");
                    TabList_Column.BeginUpdate();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        ColumnInfo info = new ColumnInfo();
                        info.Id = dr["id"].ToInt();
                        info.Name = dr["Name"].ToString();
                        info.Des = dr["Des"].ToString();
                        TabList_Column.Items.Add(dr["Name"].ToString()).Tag = info;
                    }
                    TabList_Column.EndUpdate();
                    db.Free();
                }
            }
            // The dialog is disposed whatever the dialog result was.
            frmAC.Dispose();
        }

        /// <summary>
        /// 修改栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改栏目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TabList_Column.SelectedItems.Count == 0)
            {
                return;
            }
            // The selected column's tag gives the id that FrmAddColumn loads with GetInfo, with
            // IsAdd set to 0 for editing.
            ColumnInfo info = (ColumnInfo)TabList_Column.SelectedItems[0].Tag;
            FrmAddColumn frmAC = new FrmAddColumn();
            frmAC.TopMost = this.TopMost;
            frmAC.SQLConnStr = SQLConnStr;
            frmAC.IsAdd = 0;
            frmAC.GetInfo(info.Id);
            if (frmAC.ShowDialog() == DialogResult.OK)
            {
                // On OK only this one tab is refreshed from the database, not the whole list.
                SetColumnRow(info.Id, TabList_Column.SelectedItems[0].Index);
            }
            frmAC.Dispose();
        }

        /// <summary>
        /// 删除栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除栏目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TabList_Column.SelectedItems.Count == 0)
            {
                return;
            }
            // The confirmation is asked before the single-column check below, so the user may
            // confirm and still be refused.
            if (Msg.ShowMsg("确定要删除选定项吗？一旦删除将不可恢复。", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }
            // At least one column must remain. LoadColumn would otherwise insert a new default
            // column on the next load.
            if (TabList_Column.Items.Count == 1)
            {
                Msg.ShowMsg("请至少保留一个栏目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataProvider dp = new DataProvider();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                ColumnInfo info = (ColumnInfo)TabList_Column.SelectedItems[0].Tag;
                int id = info.Id;

                // A column that still has categories under it is refused. Its software entries,
                // unlike its categories, are deleted along with it.
                DataSet ds = db.ReadData("select count(*) from Columns where parentId=" + id.ToString());
                if (dp.HaveData(ds))
                {
                    if (dp.GetValue(ds) > 0)
                    {
                        ds.Dispose();
                        Msg.ShowMsg("当前栏目下还有分类,请先移除再删除栏目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        db.Free();
                        return;
                    }
                }
                ds.Dispose();

                // The column row and every Softs row whose ColumnId is this column are removed.
                // Entries filed under its categories are not touched here, because the check above
                // already requires there to be none.
                db.DelById("Columns", id.ToString());
                db.ExecuteNonQuery("delete from Softs where ColumnId=" + id.ToString());

                // The tab is removed before renumbering so the loop below sees only the remaining
                // columns.
                TabList_Column.SelectedItems[0].Remove();

                //更新排序
                db.BeginTransaction();
                // Remaining columns are renumbered 1..n in tab order inside one transaction.
                // Example: A(1), B(2), C(3), delete B, gives A=1, C=2.
                for (int i = 0; i < TabList_Column.Items.Count; i++)
                {
                    ColumnInfo info2 = ((ColumnInfo)TabList_Column.Items[i].Tag);
                    RyQuickSQL rs = new RyQuickSQL("Columns");
                    rs.AddField("sortindex", i + 1);
                    db.ExecuteNonQuery(rs.GetUpdateSQL() + " where id=" + info2.Id.ToString(),rs);
                }
                db.Commit();
            }
            // The connection is released whether or not ConnDb succeeded.
            db.Free();
        }

        /// <summary>
        /// 设置分类
        /// </summary>
        /// <param name="id"></param>
        /// <param name="index"></param>
        void SetTypeRow(int id, int index)
        {
            DataProvider dp = new DataProvider();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData("select * from Columns where id=" + id.ToString());
                if (dp.HaveData(ds))
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    ListViewItem item = TabList_Type.Items[index];
                    ColumnInfo info = (ColumnInfo)item.Tag;
                    info.Name = dr["Name"].ToString();
                    info.Des = dr["Des"].ToString();
                    item.Text = dr["Name"].ToString();
                }
                db.Free();
            }
        }

        /// <summary>
        /// 增加分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 新增分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A category needs a parent column, so nothing is opened without a selected column.
            if (TabList_Column.SelectedItems.Count == 0)
            {
                Msg.ShowMsg("请先选择一个栏目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The new category's parentId is the selected column's Id, which is passed to
                // FrmAddType.
                int ParentId = ((ColumnInfo)TabList_Column.SelectedItems[0].Tag).Id;

                FrmAddType frmAT = new FrmAddType();
                frmAT.ParentId = ParentId;
                frmAT.SQLConnStr = SQLConnStr;
                frmAT.TopMost = this.TopMost;
                if (frmAT.ShowDialog() == DialogResult.OK)
                {
                    IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                    if (db.ConnDb(SQLConnStr) == 1)
                    {
                        // The child of this column with the largest sortindex is taken as the one
                        // just added and appended as the last category tab.
                        DataSet ds = db.ReadData("select * from Columns where parentId=" + ParentId.ToString() + " order by sortindex desc limit 1");
                        TabList_Type.BeginUpdate();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables[0].Rows[0];
                            ColumnInfo info = new ColumnInfo();
                            info.Id = dr["id"].ToInt();
                            info.Name = dr["Name"].ToString();
                            info.Des = dr["Des"].ToString();
                            TabList_Type.Items.Add(dr["Name"].ToString()).Tag = info;
                        }
                        TabList_Type.EndUpdate();
                        db.Free();
                    }
                }
                frmAT.Dispose();
            }
        }

        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu修改分类_Click(object sender, EventArgs e)
        {
            if (TabList_Column.SelectedItems.Count == 0)
            {
                Msg.ShowMsg("请先选择一个栏目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (TabList_Type.SelectedItems.Count == 0)
            {
                Msg.ShowMsg("请先选择一个分类。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ColumnInfo info = (ColumnInfo)TabList_Type.SelectedItems[0].Tag;
            // The default category has no database row, so editing it is refused.
            if(info.Id == 0)
            {
                Msg.ShowMsg("默认分类不支持修改", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FrmAddType frmAT = new FrmAddType();

            frmAT.IsAdd = 0;
            frmAT.SQLConnStr = SQLConnStr;
            frmAT.TopMost = this.TopMost;
            frmAT.GetInfo(info.Id);
            if (frmAT.ShowDialog() == DialogResult.OK)
            {
                // The index is read after the dialog closes, so it assumes the category selection
                // did not change while the dialog was open.
                SetTypeRow(info.Id, TabList_Type.SelectedItems[0].Index);
            }
            frmAT.Dispose();
        }

        /// <summary>
        /// 删除分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu删除分类_Click(object sender, EventArgs e)
        {
            if (TabList_Type.SelectedItems.Count == 0)
            {
                return;
            }
            // The modal confirmation gives the selection a chance to change, which is why the
            // selection is checked again right after.
            if (Msg.ShowMsg("确定要删除选定项吗？一旦删除将不可恢复。", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }
            //当前可能在编辑栏目那边，这就删除了
            if (TabList_Type.SelectedItems.Count == 0)
            {
                return;
            }
            ColumnInfo info = (ColumnInfo)TabList_Type.SelectedItems[0].Tag;
            int id = info.Id;
            // The default category has no row of its own and cannot be deleted.
            if(id == 0)
            {
                Msg.ShowMsg("默认分类不支持删除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataProvider dp = new DataProvider();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                // A category that still has software with this ColumnId is refused, so no entry is
                // left pointing at a deleted row.
                DataSet ds = db.ReadData("select count(*) from Softs where ColumnId=" + id.ToString());
                if (dp.HaveData(ds))
                {
                    if (dp.GetValue(ds) > 0)
                    {
                        ds.Dispose();
                        Msg.ShowMsg("当前分类下还有软件,请先移除再删除分类。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        db.Free();
                        return;
                    }
                }
                ds.Dispose();

                // Only the category row is deleted, because the check above found no software
                // under it.
                db.DelById("Columns", id.ToString());

                TabList_Type.SelectedItems[0].Remove();

                //更新排序
                db.BeginTransaction();
                // The loop starts at 1 so the default category at index 0 gets no sortindex, and
                // item i gets sortindex i. Example: [default, X, Y, Z], delete Y, gives X=1, Z=2.
                for (int i = 1; i < TabList_Type.Items.Count; i++)
                {
                    ColumnInfo info2 = ((ColumnInfo)TabList_Type.Items[i].Tag);
                    RyQuickSQL rs = new RyQuickSQL("Columns");
                    rs.AddField("sortindex", i);
                    db.ExecuteNonQuery(rs.GetUpdateSQL() + " where id=" + info2.Id.ToString(), rs);
                }
                db.Commit();
            }
            db.Free();
        }

        /// <summary>
        /// 设置软件
        /// </summary>
        /// <param name="id"></param>
        /// <param name="index"></param>
        void SetSoftRow(int id, int index)
        {
            DataProvider dp = new DataProvider();
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData("select * from Softs where id=" + id.ToString());
                if (dp.HaveData(ds))
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    // The existing tag object is changed in place instead of being replaced, so
                    // the item keeps its position and selection.
                    ListViewItem item = IconViewEx1.Items[index];
                    SoftInfo info = (SoftInfo)item.Tag;
                    info.Id = dr["id"].ToInt();
                    info.Name = dr["Name"].ToString();
                    info.Path = dr["Path"].ToString();
                    info.RunPram = dr["RunPram"].ToString();
                    info.SetJson = dr["SetJson"].ToString();
                    info.StartPath = dr["StartPath"].ToString();
                    info.IconPath = dr["IconPath"].ToString();
                    info.CmdId = dr["CmdId"].ToString();
                    info.Des = dr["Des"].ToString();
                    if (info.IconPath.Length == 0)
                    {
                        info.Image = API.GetImg(info.TruePath, 128);
                    }
                    else
                    {
                        info.Image = API.GetImg(RyFiles.GetRealPath(dr["IconPath"].ToString()), 128);
                    }
                    item.Text = dr["Name"].ToString();
                }
                db.Free();
            }
        }

        /// <summary>
        /// 增加软件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 新增软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int ColumnId = GetCurColumnId();
            // With nothing selected, GetCurColumnId gives 0 and there is nowhere to file a new
            // entry, so the add is refused.
            if (ColumnId == 0)
            {
                Msg.ShowMsg("当前模式下不支持添加软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FrmAddSoft frmAS = new FrmAddSoft();
            frmAS.SQLConnStr = SQLConnStr;
            frmAS.ColumnId = ColumnId;
            frmAS.TopMost = this.TopMost;
            // The dialog is positioned over this form before being shown modally.
            frmAS.ShowInCenter(this);
            if (frmAS.ShowDialog() == DialogResult.OK)
            {
                // A full reload picks up the new entry in its sorted position.
                LoadDb();
            }
            frmAS.Dispose();
        }

        /// <summary>
        /// 修改软件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IconViewEx1.SelectedItems.Count == 0)
            {
                return;
            }
            SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[0].Tag;
            FrmAddSoft frmAS = new FrmAddSoft();
            // SelectId and IsAdd 0, together with GetInfo, put FrmAddSoft into editing this entry.
            frmAS.SelectId = info.Id;
            frmAS.SQLConnStr = SQLConnStr;
            frmAS.IsAdd = 0;
            frmAS.TopMost = this.TopMost;
            frmAS.GetInfo(info.Id);

            frmAS.ShowInCenter(this);
            if (frmAS.ShowDialog() == DialogResult.OK)
            {
                // On OK only the edited item is refreshed from the database, using the index of
                // the item that is still selected.
                SetSoftRow(info.Id, IconViewEx1.SelectedItems[0].Index);
            }
            frmAS.Dispose();
        }

        /// <summary>
        /// 从列表删除该软件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 从列表删除该软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IconViewEx1.SelectedItems.Count == 0)
            {
                return;
            }
            if (Msg.ShowMsg("确定要删除选定项吗？一旦删除将不可恢复。", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                // The loop runs backwards so that removing an item does not shift the selected
                // items that are still to be visited.
                for (int i = IconViewEx1.SelectedItems.Count - 1; i >= 0; i--)
                {
                    SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[i].Tag;

                    //删除图标
                    if (info.IconPath.Length > 0 && info.IconPath.StartsWith(@"<app>\UserDb\SoftLogos", StringComparison.OrdinalIgnoreCase))
                    {
                        RyFiles.DeleteFile(RyFiles.GetRealPath(info.IconPath));
                    }
                    // The database row is deleted before the list item, so a failing delete leaves
                    // the item still showing.
                    db.DelById("Softs", info.Id.ToString());
                    IconViewEx1.SelectedItems[i].Remove();
                }
                //更新排序
                ReSortSoftByList(db);
            }
            db.Free();
        }

        /// <summary>
        /// 启动软件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 以管理员方式启动ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IconViewEx1.SelectedItems.Count == 0)
            {
                return;
            }
            SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[0].Tag;
            // The selected entry is handed to Run.Open with false as the second argument, the same
            // call used by the Enter key.
            Run.Open(info, false);
        }
        /// <summary>
        /// 打开软件所在位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 打开软件所在位置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IconViewEx1.SelectedItems.Count == 0)
            {
                return;
            }
            SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[0].Tag;
            // The target may be a file or a folder, and either one is opened in its containing
            // folder.
            if (File.Exists(info.TruePath) || Directory.Exists(info.TruePath))
            {
                RyFiles.OpenFolderGotoFile(info.TruePath);
            }
            else
            {
                Msg.ShowMsg("没有找到文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 键盘按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconViewEx1_KeyDown(object sender, KeyEventArgs e)
        {
            //回车启动
            if (e.KeyCode == Keys.Enter)
            {
                if (IconViewEx1.SelectedItems.Count == 0)
                {
                    return;
                }
                SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[0].Tag;
                Run.Open(info, false);
            }
            else if (e.KeyCode == Keys.Up)
            {
                //选中第一行，向上时跳转至栏目tab页
                if (IconViewEx1.SelectedItems.Count == 0)
                {
                    return;
                }
                ListViewItem item = IconViewEx1.SelectedItems[0];
                // "Top row" means the same Y position as the first item, so with tiled items any
                // item on the first visual row qualifies.
                if (item.Position.Y == IconViewEx1.Items[0].Position.Y)
                {
                    IconViewEx1.SelectedItems.Clear();
                    if (TabList_Column.SelectedItems.Count == 0)
                    {
                        // Index 0 is used with no check for an empty list, so this relies on the
                        // column list holding at least one tab, as LoadColumn ensures.
                        TabList_Column.Items[0].Selected = true;
                    }
                    TabList_Column.Focus();
                    //闪动背景
                    Color color = TabList_Column.SelectedStartBackColor;

                    // The selected tab is shown in LightYellow as a flash. The saved colour is put
                    // back after 0.5 s.
                    TabList_Column.SelectedStartBackColor = Color.LightYellow;
                    // The sleep runs on a worker thread so the UI keeps responding. The colour is
                    // restored through Invoke so the control is changed on the UI thread.
                    using (System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker())
                    {
                        //后台工作内容
                        worker.DoWork += (object s, DoWorkEventArgs args) =>
                        {
                            //休眠0.5秒
                            Thread.Sleep(500);
                        };
                        //完成时执行的动作
                        worker.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs args) =>
                        {
                            this.Invoke(new Action(() =>
                            {
                                TabList_Column.SelectedStartBackColor = color;
                            }));
                        };
                        worker.RunWorkerAsync();       //启动
                    }

                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                //选中第一列，向左时跳转至分类tab页
                if (IconViewEx1.SelectedItems.Count == 0)
                {
                    return;
                }
                ListViewItem item = IconViewEx1.SelectedItems[0];
                // Index 0 is accepted as the first column even when its X position has not been
                // compared.
                if (item.Index == 0 || item.Position.X == IconViewEx1.Items[0].Position.X)
                {
                    IconViewEx1.SelectedItems.Clear();
                    if (TabList_Type.SelectedItems.Count == 0)
                    {
                        // Index 0 is the default category, which LoadTypeColumn always adds.
                        TabList_Type.Items[0].Selected = true;//默认分类
                    }
                    TabList_Type.Focus();

                    //闪动背景
                    Color color = TabList_Type.SelectedStartBackColor;

                    TabList_Type.SelectedStartBackColor = Color.LightYellow;
                    using (System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker())
                    {
                        //后台工作内容
                        worker.DoWork += (object s, DoWorkEventArgs args) =>
                        {
                            //休眠0.5秒
                            Thread.Sleep(500);
                        };
                        //完成时执行的动作
                        worker.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs args) =>
                        {
                            this.Invoke(new Action(() =>
                            {
                                TabList_Type.SelectedStartBackColor = color;
                            }));
                        };
                        worker.RunWorkerAsync();       //启动
                    }
                }
            }
        }
        /// <summary>
        /// 双击打开软件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconViewEx1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only the left button picks. Setting DialogResult closes a form shown with ShowDialog
            // and returns OK to the caller, who reads SelectedInfo.
            if (e.Button == MouseButtons.Left)
            {
                if (IconViewEx1.SelectedItems.Count == 0)
                {
                    return;
                }

                SelectedInfo = (SoftInfo)IconViewEx1.SelectedItems[0].Tag;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 列表开始拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconViewEx1_ItemDrag(object sender, ItemDragEventArgs e)
        {

            // In read-only mode no drag starts, so no reorder or move can happen.
            if (ReadOnly)
            {
                return;
            }
            // The dragged ListViewItem itself is the drag data. The drop handlers read it back and
            // compare its ListView to tell where it came from.
            DoDragDrop(e.Item, DragDropEffects.Move);
            
        }


        /// <summary>
        /// File drops and icons from this same list are accepted. Items dragged from either tab
        /// list are refused here.
        /// </summary>
        private void IconViewEx1_DragEnter(object sender, DragEventArgs e)
        {
            if (ReadOnly)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // The insertion marker is moved into this list and sized to one tile, so DragOver can
            // place it using item positions in this list's coordinates.
            LblDrag.Height = IconViewEx1.TileSize.Height;
            LblDrag.Parent = IconViewEx1;

            ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (item != null)
            {
                if (item.ListView != IconViewEx1)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }
            // Reached for file drops too, where the data holds no ListViewItem and item is null.
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// 列表拖放操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IconViewEx1_DragDrop(object sender, DragEventArgs e)
        {
            // The marker is hidden first so that it is gone on every exit path below.
            LblDrag.Visible = false;
            object FileList = e.Data.GetData(DataFormats.FileDrop);
            if (FileList != null)
            {
                // Only the first dropped path is used. Any others are ignored.
                string[] files = (string[])FileList;
                
                int ColumnId = GetCurColumnId();
                // Files cannot be added without a place to file them, which is the same rule as
                // the Add menu item.
                if (ColumnId == 0)
                {
                    Msg.ShowMsg("当前模式下不支持添加软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string path = files[0];
                // The thread only posts the dialog back to the UI thread with BeginInvoke, so this
                // drop handler returns before the modal FrmAddSoft opens for the dropped path.
                Thread thread = new Thread(
                    delegate()
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            FrmAddSoft frmAS = new FrmAddSoft(path);
                            frmAS.ColumnId = ColumnId;
                            frmAS.SQLConnStr = SQLConnStr;
                            if (frmAS.ShowDialog() == DialogResult.OK)
                            {
                                LoadDb();
                            }
                            frmAS.Dispose();
                        }));
                    }
                );

                thread.Start();

            }
            else
            {
                //拖放点
                Point p = ((IconViewEx)sender).PointToClient(new Point(e.X, e.Y));
                // A drop on empty space between tiles does nothing.
                ListViewItem itemDest = IconViewEx1.GetItemAt(p.X, p.Y);
                if (itemDest == null)
                {
                    return;
                }

                ListViewItem itemDragged = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                if (itemDragged == null)
                {
                    return;
                }

                // 拖放之处是否在软件列表中
                if (itemDragged.ListView != this.IconViewEx1)
                {
                    // 如果不在软件列表框之内 则返回
                    return;
                }
                // 如果拖放目标为自身 则什么都不做
                if (itemDragged.Index == itemDest.Index) return;

                // 交换图标所在的位置
                IconViewEx1.BeginUpdate();

                // The item is moved while the view is temporarily List and then set back to Tile.
                // itemDest.Index is read after the removal. Example: [A,B,C,D], drag A onto C,
                // gives [B,A,C,D]; drag D onto B gives [A,D,B,C].
                IconViewEx1.View = View.List;
                IconViewEx1.Items.RemoveAt(itemDragged.Index);
                IconViewEx1.Items.Insert(itemDest.Index, itemDragged);
                IconViewEx1.View = View.Tile;

                IconViewEx1.EndUpdate();

                //更新排序
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                // The new visual order is saved as sortindex 1..n for the entries shown.
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    ReSortSoftByList(db);
                }
                db.Free();

            }

        }


        /// <summary>
        /// DragOver for the icon list and for both tab lists. It moves the LblDrag marker to the
        /// left edge of the item under the cursor and hides it when there is nothing to mark.
        /// </summary>
        private void IconViewEx1_DragOver(object sender, DragEventArgs e)
        {
            ListViewItem hilightItem = null;
            if (sender is IconViewEx)
            {
                //如果是文件拖入
                object FileList = e.Data.GetData(DataFormats.FileDrop);
                // Dropped files have no insertion point, so the marker is hidden.
                if (FileList != null)
                {
                    //判断如果文件拖入
                    if (LblDrag.Visible)
                    {
                        LblDrag.Visible = false;
                    }
                    return;
                }

                object item = e.Data.GetData(typeof(ListViewItem));
                if (item == null)
                {
                    //判断如果文件拖入
                    if (LblDrag.Visible)
                    {
                        LblDrag.Visible = false;
                    }
                    return;
                }

                ListViewItem dragItem = (ListViewItem)item;
                // 拖放之处是否在软件列表中
                if (dragItem.ListView != this.IconViewEx1)
                {
                    if (LblDrag.Visible)
                    {
                        LblDrag.Visible = false;
                    }
                    return;
                }

                //文件位置
                IconViewEx lsv = (IconViewEx)sender;
                Point p = lsv.PointToClient(new Point(e.X, e.Y));
                hilightItem = lsv.GetItemAt(p.X, p.Y);
            }
            else if (sender is TabList)
            {
                // Over a tab list the data type is not checked here. The matching DragEnter has
                // already set the effect.
                TabList lsv = (TabList)sender;
                Point p = lsv.PointToClient(new Point(e.X, e.Y));
                hilightItem = lsv.GetItemAt(p.X, p.Y);
            }
            if(hilightItem == null)
            {
                if (LblDrag.Visible)
                {
                    LblDrag.Visible = false;
                }
                return;
            }

            if (!LblDrag.Visible)
            {
                LblDrag.Visible = true;
            }

            // Position is in the list's own client coordinates, which works because DragEnter made
            // that list the marker's parent.
            LblDrag.Location = hilightItem.Position;
        }

        /// <summary>
        /// Only ListViewItem drags are accepted, either icons to move into a column or column tabs
        /// to reorder.
        /// </summary>
        private void TabList_Column_DragEnter(object sender, DragEventArgs e)
        {
            if (ReadOnly)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (item != null)
            {
                // The marker is moved onto the column strip and sized to one tab height.
                LblDrag.Height = TabList_Column.TileSize.Height;
                LblDrag.Parent = TabList_Column;
                e.Effect = DragDropEffects.Move;
            }
        }

        private void TabList_Column_DragDrop(object sender, DragEventArgs e)
        {
            LblDrag.Visible = false;
            //拖放点
            Point p = ((TabList)sender).PointToClient(new Point(e.X, e.Y));
            ListViewItem itemDest = TabList_Column.GetItemAt(p.X, p.Y);
            if (itemDest == null)
            {
                return;
            }
            // The target column's Id becomes the entry's new ColumnId when an icon is dropped
            // here.
            int itemId = ((ColumnInfo)itemDest.Tag).Id;

            object item = e.Data.GetData(typeof(ListViewItem));
            if (item == null)
            {
                return;
            }

            ListViewItem itemDragged = (ListViewItem)item;
            // 拖放来源是软件列表
            if (itemDragged.ListView == this.IconViewEx1)
            {
                SoftInfo info = (SoftInfo)itemDragged.Tag;
                RyQuickSQL rs = new RyQuickSQL("Softs");
                // The entry is moved directly under the column, not under any of its categories,
                // and its editTime is stamped.
                rs.AddField("ColumnId", itemId);
                rs.AddField("editTime", DateTime.Now);
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    // The moved entry is placed last in its new column by taking one past the
                    // count GetSoftCount returns for that column.
                    rs.AddField("sortindex", Obvitec_Db.GetSoftCount(db, itemId) + 1);
                    db.ExecuteNonQuery(rs.GetUpdateSQL() + " where id=" + info.Id.ToString(),rs);
                    // The icon stays visible only if the current view still shows its new
                    // ColumnId. A different column removes it.
                    if (TabList_Column.SelectedItems.Count > 0)
                    {
                        ColumnInfo info2 = (ColumnInfo)TabList_Column.SelectedItems[0].Tag;
                        if(info2.Id != itemId)
                        {
                            itemDragged.Remove();
                        }
                        else
                        {
                            //添加分类下还要再操作一次
                            if (TabList_Type.SelectedItems.Count > 0 && ((ColumnInfo)TabList_Type.SelectedItems[0].Tag).Id >0)
                            {
                                itemDragged.Remove();
                            }
                        }
                    }
                    else
                    {
                        // With no column selected, the view does not show this column, so the icon
                        // is removed.
                        itemDragged.Remove();
                    }

                    // Renumbers what is left in the current view so its sortindex stays 1..n.
                    ReSortSoftByList(db);
                }
                db.Free();
            }
            //拖放来源是栏目列表
            else if (itemDragged.ListView == this.TabList_Column)
            {
                // 如果拖放目标为自身 则什么都不做
                if (itemDragged.Index == itemDest.Index) return;

                // 交换图标所在的位置
                TabList_Column.BeginUpdate();

                // The same List-then-Tile move as in the icon list, followed by renumbering every
                // column 1..n in a single transaction.
                TabList_Column.View = View.List;
                TabList_Column.Items.RemoveAt(itemDragged.Index);
                TabList_Column.Items.Insert(itemDest.Index, itemDragged);
                TabList_Column.View = View.Tile;

                TabList_Column.EndUpdate();

                //更新排序
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    db.BeginTransaction();
                    for (int i = 0; i < TabList_Column.Items.Count; i++)
                    {
                        int id = ((ColumnInfo)TabList_Column.Items[i].Tag).Id;
                        RyQuickSQL rs = new RyQuickSQL("Columns");
                        rs.AddField("sortindex", i + 1);
                        db.ExecuteNonQuery(rs.GetUpdateSQL() + " where id=" + id.ToString(),rs);
                    }
                    db.Commit();
                }
                db.Free();
            }
        }

        private void TabList_Column_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }
            // Column tabs start a drag like icons do, unless the form is read-only.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Only ListViewItem drags are accepted here: icons to file under a category, or category
        /// tabs to reorder.
        /// </summary>
        private void TabList_Type_DragEnter(object sender, DragEventArgs e)
        {
            if (ReadOnly)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (item != null)
            {
                LblDrag.Height = TabList_Type.TileSize.Height;
                LblDrag.Parent = TabList_Type;
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// A drop on the category tabs either moves an entry into the target category or reorders
        /// categories.
        /// </summary>
        private void TabList_Type_DragDrop(object sender, DragEventArgs e)
        {
            LblDrag.Visible = false;
            //拖放点
            Point p = ((TabList)sender).PointToClient(new Point(e.X, e.Y));
            ListViewItem itemDest = TabList_Type.GetItemAt(p.X, p.Y);
            if (itemDest == null)
            {
                return;
            }
            //默认分类时，中移动软件时移动到栏目视图
            int itemId = ((ColumnInfo)itemDest.Tag).Id;
            // Dropping an icon on the default category files it directly under the selected
            // column. With no column selected, itemId stays 0.
            if (itemId == 0)
            {
                if (TabList_Column.SelectedItems.Count > 0)
                {
                    itemId = ((ColumnInfo)TabList_Column.SelectedItems[0].Tag).Id;
                }
            }

            object item = e.Data.GetData(typeof(ListViewItem));
            if (item == null)
            {
                return;
            }

            ListViewItem itemDragged = (ListViewItem)item;
            // 拖放来源是软件列表
            if (itemDragged.ListView == this.IconViewEx1)
            {
                SoftInfo info = (SoftInfo)itemDragged.Tag;
                RyQuickSQL rs = new RyQuickSQL("Softs");
                rs.AddField("ColumnId", itemId);
                rs.AddField("editTime", DateTime.Now);
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    // As with columns, the entry goes to the end of its new place, one past the
                    // count returned for itemId.
                    rs.AddField("sortindex", Obvitec_Db.GetSoftCount(db, itemId) + 1);

                    db.ExecuteNonQuery(rs.GetUpdateSQL() + " where id=" + info.Id.ToString(),rs);
                    // The icon is removed when the selected category's own Id differs from the
                    // target id. The default category's tag has Id 0 here, so it is compared as 0,
                    // not as its column.
                    if (TabList_Type.SelectedItems.Count > 0)
                    {
                        ColumnInfo info2 = (ColumnInfo)TabList_Type.SelectedItems[0].Tag;
                        //包括栏目类型
                        if (info2.Id != itemId)
                        {
                            itemDragged.Remove();
                        }
                    }
                    else
                    {
                        itemDragged.Remove();
                    }

                    ReSortSoftByList(db);
                }
                db.Free();
            }
            //拖放来源是分类列表
            else if (itemDragged.ListView == this.TabList_Type)
            {
                // 如果拖放目标为自身或为默认分类 则什么都不做
                if (itemDragged.Index == itemDest.Index || (itemDest.Index == 0 && itemDragged.Index != 0)||itemDragged.Index==0) return;

                // 交换图标所在的位置
                TabList_Type.BeginUpdate();

                TabList_Type.View = View.List;
                TabList_Type.Items.RemoveAt(itemDragged.Index);
                TabList_Type.Items.Insert(itemDest.Index, itemDragged);
                TabList_Type.View = View.Tile;

                TabList_Type.EndUpdate();


                //更新排序
                IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
                if (db.ConnDb(SQLConnStr) == 1)
                {
                    db.BeginTransaction();
                    // The renumbering skips index 0, so the default category gets no row, and
                    // category i gets sortindex i.
                    for (int i = 1; i < TabList_Type.Items.Count; i++)
                    {
                        int id = ((ColumnInfo)TabList_Type.Items[i].Tag).Id;
                        RyQuickSQL rs = new RyQuickSQL("Columns");
                        rs.AddField("sortindex", i);
                        db.ExecuteNonQuery(rs.GetUpdateSQL() + " where id=" + id.ToString(), rs);
                    }
                    db.Commit();
                }
                db.Free();
            }
        }

        private void TabList_Type_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }
            // Category tabs start a drag like the other lists, unless the form is read-only.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void FrmRentaRel_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Set only by LoadDb's search branch while it rebuilds the tab lists. Both selection
        /// handlers return early while it is true.
        /// </summary>
        bool IsProcUse = false;
        private void TabList_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsProcUse)
            {
                return;
            }
            // Also fires when the selection is cleared. LoadDb then falls back to the selected
            // column, or to ColumnId <= 0 if there is none.
            LoadDb();
        }

        /// <summary>
        /// Fires for both deselection and selection, so each column switch can reach this code
        /// twice. The branch on SelectedItems.Count covers both cases.
        /// </summary>
        private void TabList_Column_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (IsProcUse)
            {
                return;
            }

            if (TabList_Column.SelectedItems.Count > 0)
            {
                ColumnInfo info = (ColumnInfo)TabList_Column.SelectedItems[0].Tag;
                // Non-empty column descriptions are shown in the banner above the icons.
                if (info.Des.Length > 0)
                {
                    LblDes.Text = info.Des;
                    panel1.Visible = true;
                }
                else
                {
                    panel1.Visible = false;
                }
                // Loading the categories selects the default category, which triggers LoadDb for
                // this column.
                LoadTypeColumn(info.Id);
            }
            else
            {
                panel1.Visible = false;
                // With no column selected, -1 is passed so no real categories are listed and only
                // the default category remains.
                LoadTypeColumn(-1);
            }

        }

        //根据list来排序
        void ReSortSoftByList(IDbInterface db)
        {
            db.BeginTransaction();
            for (int i = 0; i < IconViewEx1.Items.Count; i++)
            {
                SoftInfo info = (SoftInfo)IconViewEx1.Items[i].Tag;
                RyQuickSQL rs = new RyQuickSQL("Softs");
                rs.AddField("sortindex", i + 1);
                db.ExecuteNonQuery(rs.GetUpdateSQL() + " where id=" + info.Id.ToString(),rs);
            }
            db.Commit();
        }

        private void FrmRentaRel_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        //tab栏按下键后转到列表
        private void TabList_Column_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the icon list and selects the first icon when none is selected. An
            // empty icon list keeps the focus on the column strip.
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
                // Up from the column strip returns to the search box, which is the reverse of
                // rySearch1_KeyDown.
                rySearch1.Focus();
            }
        }

        private void TabList_Type_KeyDown(object sender, KeyEventArgs e)
        {
            // Right from the category strip enters the icon list, which is the reverse of Left in
            // IconViewEx1_KeyDown.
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

        private void rySearch1_KeyDown(object sender, KeyEventArgs e)
        {
            //向下时转到列表
            if (e.KeyCode == Keys.Down)
            {
                // After a search no column is selected. Down then goes straight into the results
                // if there are any, and otherwise to the column strip.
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
                }
                // The column strip gets the focus and the same 0.5 s LightYellow flash used by
                // IconViewEx1_KeyDown.
                TabList_Column.Focus();
                //闪动背景
                Color color = TabList_Column.SelectedStartBackColor;

                TabList_Column.SelectedStartBackColor = Color.LightYellow;
                using (System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker())
                {
                    //后台工作内容
                    worker.DoWork += (object s, DoWorkEventArgs args) =>
                    {
                        //休眠0.5秒
                        Thread.Sleep(500);
                    };
                    //完成时执行的动作
                    worker.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs args) =>
                    {
                        this.Invoke(new Action(() =>
                        {
                            TabList_Column.SelectedStartBackColor = color;
                        }));
                    };
                    worker.RunWorkerAsync();       //启动
                }
            }
        }

        //复制并新增软件
        private void 复制并新增软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IconViewEx1.SelectedItems.Count == 0)
            {
                return;
            }
            SoftInfo info = (SoftInfo)IconViewEx1.SelectedItems[0].Tag;
            // The copy is filed under the current place, not the source entry's ColumnId.
            int ColumnId = GetCurColumnId();
            if (ColumnId == 0)
            {
                Msg.ShowMsg("当前模式下不支持添加软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FrmAddSoft frmAS = new FrmAddSoft();
            frmAS.SQLConnStr = SQLConnStr;
            frmAS.ColumnId = ColumnId;
            frmAS.TopMost = this.TopMost;
            // The source entry's fields are preloaded into the dialog. SelectId is then set to -1,
            // unlike the edit path, which sets it to the entry's Id. IsAdd is left at its default.
            frmAS.GetInfo(info.Id);
            frmAS.Text = "复制并新增软件";
            frmAS.SelectId = -1;
            if (frmAS.ShowDialog() == DialogResult.OK)
            {
                // A full reload shows the new copy in its sorted position.
                LoadDb();
            }
            frmAS.Dispose();
        }
    }
}
