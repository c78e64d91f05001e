using System;
using System.Data;
using System.Windows.Forms;
using quadaDex;
using talveVik;
using FennoNo;
using RentaRel.Prams;
using Msg = RentaRel.Prams.Msg;

namespace RentaRel
{
    /// <summary>
    /// 新增或修改分类(栏目ParentId下的第二层)，可设热键
    /// </summary>
    public partial class FrmAddType : SKinForm
    {
        public string SQLConnStr { get; set; } = Obvitec_Db.SQLConnStr;
        /// <summary>
        /// 1为新增，0为修改SelectId
        /// </summary>
        public int IsAdd { get; set; } = 1;
        public int SelectId { get; set; } = -1;
        /// <summary>
        /// 所属栏目
        /// </summary>
        public int ParentId { get; set; } = 0;
        /// <summary>
        /// 保存后的分类ID
        /// </summary>
        public int Op_Id { get; set; } = -1;

        public FrmAddType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 读取要修改的分类
        /// </summary>
        public void GetInfo(int id)
        {
            // This does not set IsAdd, so the caller must set it to 0 for an edit.
            SelectId = id;
            Text = "修改分类";
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData("Columns", id.ToString());
                if (ds.HaveData())
                {
                    DataRow dr = ds.GetFirstRowData();
                    TxtName.Text = dr["Name"].ToString();
                    TxtDes.Text = dr["Des"].ToString();
                    hotkeyTextBox1.HotKey = dr["Hotkey"].ToString();
                    ParentId = dr["parentId"].ToInt();
                }
            }
            db.Free();
        }

        /// <summary>
        /// 新增的分类排在该栏目的最后
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Only an empty name is rejected; a name of spaces is accepted.
            if (TxtName.Text.Length == 0)
            {
                Msg.ShowMsg("名称不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                RyQuickSQL rsql = new RyQuickSQL("Columns");
                rsql.AddField("Name", TxtName.Text);
                rsql.AddField("Des", TxtDes.Text);
                // Without a hotkey an empty string is stored, which clears an existing one on
                // edit.
                rsql.AddField("Hotkey", hotkeyTextBox1.HaveHotKey ? hotkeyTextBox1.HotKey : "");
                rsql.AddField("editTime", DateTime.Now);
                // Any value of 1 or more inserts; 0 or below updates the row SelectId.
                if (IsAdd >= 1)
                {
                    // The new type goes after the existing ones: if GetColumnCount returns 3,
                    // sortindex is 4.
                    rsql.AddField("sortindex", Obvitec_Db.GetColumnCount(db, ParentId) + 1);
                    rsql.AddField("depth", 1);
                    rsql.AddField("parentId", ParentId);
                    rsql.AddField("addTime", DateTime.Now);
                    // The new row's id is read back in the same batch, so Op_Id gets the id of
                    // this insert.
                    DataSet ds = db.ReadData(rsql.GetInsertSQL() + ";select last_insert_rowid();", rsql);
                    Op_Id = ds.GetFirstRowCellValue();
                }
                else
                {
                    // Only the fields added above are updated, so parentId, depth, sortindex and
                    // addTime keep their stored values.
                    db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where id=" + SelectId, rsql);
                    Op_Id = SelectId;
                }
                db.Free();
                DialogResult = DialogResult.OK;
            }
            db.Free();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
