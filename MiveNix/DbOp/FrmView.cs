/*
 * Shows the rows of tableName in a paged, virtual-mode object list. LoadDb builds the count, the
 * parameters and the page SQL, hands them to the pager and asks it for page 1. When the pager
 * raises OnPageChange, the list is refilled from that page's query as ViewInfo objects. Add, edit
 * and copy open FrmAdd through ModalForm and refresh the list when the dialog returns OK. Delete
 * removes the selected row by id from both the table and the list. The context menu items only
 * forward to the matching buttons.
 */
using quadaDex;
using talveVik;
using galreNo;
using FennoNo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace MiveNix.DbOp
{
    public partial class FrmView : SKinForm
    {
        /// <summary>
        /// Passed to both page-SQL builders, so each page is sorted newest first by addTime.
        /// </summary>
        private string orderSQL = "order by addTime desc";
        /// <summary>
        /// Used for the record count, the page SQL, single-row reloads and delete by id.
        /// </summary>
        private string tableName = "MainTable1";
        /// <summary>
        /// Appended to the window, menu and child-dialog captions; for example "添加" + "数据" gives
        /// "添加数据".
        /// </summary>
        private string titleName = "数据";

        public FrmView()
        {
            InitializeComponent();

            // Each AspectGetter tells its column what to show for a model object. The cast assumes
            // every object added to the list is a ViewInfo.
            this.OlvName.AspectGetter = delegate (object x)
            {
                ViewInfo row = (ViewInfo)x;
                return row.Name;
            };
            this.OlvAddTime.AspectGetter = delegate (object x)
            {
                ViewInfo row = (ViewInfo)x;
                return row.AddTimeStr;
            };
        }

        private void RySearch1_OnSearch(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the list, then reads the current page using the SQL and parameters that LoadDb
        /// stored on the pager. If the connection fails, the list stays empty. Free runs whether or
        /// not ConnDb returned 1.
        /// </summary>
        private void CtlMyPage1_OnPageChange(object sender, EventArgs e)
        {
            this.LvCbResult.ClearObjects();
            DataProvider tools = new DataProvider();
            IDbInterface dataProvider = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);

            List<ViewInfo> items = new List<ViewInfo>();
            if (dataProvider.ConnDb(Obvitec_Db.SQLConnStr) == 1)
            {
                DataSet ds = dataProvider.ReadData(this.ctlMyPage1.GetSQLText, this.ctlMyPage1.T_Parameters);
                
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow row = ds.Tables[0].Rows[i];
                    // Only the id, Name and AddTime columns are mapped; any other columns in the
                    // result are ignored.
                    items.Add(new ViewInfo
                    {
                        Id = row["id"].ToInt(),
                        Name = row["Name"].ToString(),
                        AddTime = row["AddTime"].ToDateTime()
                    });
                }
            }
            dataProvider.Free();
            this.LvCbResult.AddObjects(items);
        }

        /// <summary>
        /// Reloads one record by id after an edit. Only Name is copied onto the model object at the
        /// given list index, and that row is then redrawn. If the query returns no row, the list is
        /// left as it was.
        /// </summary>
        private void GetRow(int id, int index)
        {
            DataProvider tools = new DataProvider();
            IDbInterface dataProvider = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (dataProvider.ConnDb(Obvitec_Db.SQLConnStr) == 1)
            {
                DataSet ds = dataProvider.ReadData("select * from " + tableName + " where id=" + id);
                if (tools.HaveData(ds))
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    ViewInfo info = (ViewInfo)this.LvCbResult.GetModelObject(index);
                    info.Name = row["Name"].ToString();

                    this.LvCbResult.UpdateObject(info);
                }
            }
            dataProvider.Free();
        }

        /// <summary>
        /// 载入数据
        /// </summary>
        /// <param name="whereSQL"></param>
        public void LoadDb(string whereSQL)
        {
            // whereSQL is used as the where clause for both the count and the page SQL. SearchText
            // wraps the search box text in %, so "abc" becomes "%abc%" and empty text becomes
            // "%%". The parameter must be added before GetCount and GetParameter so that both the
            // count and every later page read see it.
            string mySQL = whereSQL;
            DataProvider tools = new DataProvider();
            IDbInterface dataProvider = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (dataProvider.ConnDb(Obvitec_Db.SQLConnStr) == 1)
            {
                dataProvider.AddParameter("SearchText", "%" + this.rySearch1.Text + "%");
                this.ctlMyPage1.RecordCount = dataProvider.GetCount(this.tableName, mySQL);

                this.ctlMyPage1.T_Parameters = dataProvider.GetParameter();
                this.ctlMyPage1.SQLText = dataProvider.GetPageSQL(this.tableName, mySQL, orderSQL);
                this.ctlMyPage1.SQLText2 = dataProvider.GetPageSQL2(this.tableName, mySQL, orderSQL);
                this.ctlMyPage1.GotoPageIndex(1);
            }
            dataProvider.Free();
        }

        /// <summary>
        /// isAdd=1 opens an empty form for a new record.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            FrmAdd fChild = new FrmAdd();
            fChild.Text = "添加" + this.titleName;
            fChild.Icon = this.Icon;
            fChild.isAdd = 1;
            fChild.mr = new ModalForm(this, fChild);
            // ModalForm reports the result through this callback, so the reload runs here and not
            // after ShowModal.
            fChild.mr.OnDialogResult += delegate (object t, DialogResult dg)
            {
                if (dg == DialogResult.OK)
                {
                    this.rySearch1.PerformClick();
                }
            };
            fChild.mr.ShowModal();
        }

        /// <summary>
        /// isAdd=0 and GetInfo load the selected record for editing. On OK, only that row is
        /// refreshed through GetRow, not the whole page.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (this.LvCbResult.SelectedObject == null)
            {
                return;
            }

            ViewInfo info = (ViewInfo)this.LvCbResult.SelectedObject;
            int selectId = info.Id;

            FrmAdd fChild = new FrmAdd();
            fChild.Text = "修改" + this.titleName;
            fChild.Icon = this.Icon;
            fChild.isAdd = 0;
            fChild.GetInfo(selectId.ToString());

            fChild.mr = new ModalForm(this, fChild);
            fChild.mr.OnDialogResult += delegate (object t, DialogResult dg)
            {
                if (dg == DialogResult.OK)
                {
                    this.GetRow(selectId, this.LvCbResult.SelectedIndex);
                }
            };
            fChild.mr.ShowModal();
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            if (this.LvCbResult.SelectedObject == null)
            {
                MessageBox.Show("请先选择要删除的项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ViewInfo info = (ViewInfo)this.LvCbResult.SelectedObject;
            int id = info.Id;
            // Any answer other than No goes on to delete.
            DialogResult dr = Msg.ShowMsg("确定要删除该项吗？一旦删除将不可恢复。", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.No)
            {
                return;
            }

            IDbInterface dataProvider = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (dataProvider.ConnDb(Obvitec_Db.SQLConnStr) == 1)
            {
                dataProvider.DelById(this.tableName, id.ToString());
                // The list item is removed only when the connection opened.
                this.LvCbResult.RemoveObject(info);
            }
            dataProvider.Free();
        }

        /// <summary>
        /// Sets the captions from titleName, then clicks the search control to start the first
        /// load.
        /// </summary>
        private void FrmView_Load(object sender, EventArgs e)
        {
            this.Text = "浏览" + this.titleName;
            this.添加数据ToolStripMenuItem.Text = "添加" + this.titleName;
            this.修改数据ToolStripMenuItem.Text = "修改" + this.titleName;
            this.删除数据ToolStripMenuItem.Text = "删除" + this.titleName;
            this.rySearch1.PerformClick();
        }

        private void 添加数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnAdd.PerformClick();
        }

        private void 修改数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnEdit.PerformClick();
        }

        private void 删除数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnDel.PerformClick();
        }

        /// <summary>
        /// GetInfo prefills the form from the selected record, but isAdd=1 makes saving create a
        /// new record. The list is reloaded on OK.
        /// </summary>
        private void 复制并添加数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.LvCbResult.SelectedObject == null)
            {
                return;
            }

            ViewInfo info = (ViewInfo)this.LvCbResult.SelectedObject;
            int selectId = info.Id;

            FrmAdd fChild = new FrmAdd();
            fChild.Text = "添加" + this.titleName;
            fChild.Icon = this.Icon;
            fChild.isAdd = 1;
            fChild.GetInfo(selectId.ToString());

            fChild.mr = new ModalForm(this, fChild);
            fChild.mr.OnDialogResult += delegate (object t, DialogResult dg)
            {
                if (dg == DialogResult.OK)
                {
                    this.rySearch1.PerformClick();
                }
            };
            fChild.mr.ShowModal();
        }
    }

    /// <summary>
    /// One list row. AddTimeStr formats AddTime as year-month-day, then the full weekday name for
    /// the current culture, then the 24-hour time.
    /// </summary>
    class ViewInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime AddTime { get; set; }
        public string AddTimeStr { get { return AddTime.ToString("yyyy-MM-dd dddd HH:mm:ss"); } }
    }
}
