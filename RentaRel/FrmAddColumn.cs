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
    /// 新增或修改栏目(第一层)
    /// </summary>
    public partial class FrmAddColumn : SKinForm
    {
        /// <summary>
        /// Read once at construction; set it before GetInfo or a save to point at another database.
        /// </summary>
        public string SQLConnStr { get; set; } = Obvitec_Db.SQLConnStr;
        /// <summary>
        /// 1为新增，0为修改SelectId
        /// </summary>
        public int IsAdd { get; set; } = 1;
        /// <summary>
        /// Stays -1 until GetInfo runs; the update statement uses it as the row id.
        /// </summary>
        public int SelectId { get; set; } = -1;

        public FrmAddColumn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 读取要修改的栏目
        /// </summary>
        public void GetInfo(int id)
        {
            // SelectId and the title change before connecting, so both stay set even when the row
            // cannot be read.
            SelectId = id;
            Text = "修改栏目";
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData("Columns", id.ToString());
                if (ds.HaveData())
                {
                    DataRow dr = ds.GetFirstRowData();
                    TxtName.Text = dr["Name"].ToString();
                    TxtDes.Text = dr["Des"].ToString();
                }
            }
            db.Free();
        }

        /// <summary>
        /// 新增的栏目排在最后(sortindex最大)
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Only an empty name is refused; a name made only of spaces passes.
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
                rsql.AddField("editTime", DateTime.Now);
                // An IsAdd of 1 or more inserts a row; 0 or less updates the row with id SelectId.
                if (IsAdd >= 1)
                {
                    DataSet ds = db.ReadData("select max(sortindex) from Columns where parentId=0");
                    // The new column goes after the highest top-level sortindex: with a maximum of
                    // 7 it gets 8.
                    rsql.AddField("sortindex", ds.GetFirstRowCellValue() + 1);
                    // New columns are always top level, with depth 0, parentId 0 and no hotkey.
                    rsql.AddField("depth", 0);
                    rsql.AddField("parentId", 0);
                    rsql.AddField("Hotkey", "");
                    rsql.AddField("addTime", DateTime.Now);
                    db.ExecuteNonQuery(rsql.GetInsertSQL(), rsql);
                }
                else
                {
                    db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where id=" + SelectId, rsql);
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
