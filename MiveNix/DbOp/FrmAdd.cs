using System;
using System.Data;
using System.Windows.Forms;
using FennoNo;
using quadaDex;
using talveVik;

namespace MiveNix.DbOp
{
    /// <summary>
    /// 添加或修改一条数据(MainTable1表的Name)
    /// </summary>
    public partial class FrmAdd : SKinForm
    {
        private readonly string tableName = "MainTable1";
        /// <summary>
        /// 1为添加，0为修改
        /// </summary>
        public int isAdd = 1;
        public ModalForm mr;
        /// <summary>
        /// Stays empty until GetInfo runs, so GetInfo must come before an update.
        /// </summary>
        private string selectId = "";

        public FrmAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 读取一条数据
        /// </summary>
        public void GetInfo(string id)
        {
            selectId = id;
            // Free runs whether or not ConnDb returned 1.
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(Obvitec_Db.SQLConnStr) == 1)
            {
                DataSet ds = db.ReadData(tableName, id);
                if (ds.HaveData())
                {
                    TxtName.Text = ds.GetFirstRowData()["Name"].ToString();
                }
            }
            db.Free();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Only an empty name is rejected; a name of spaces passes.
            if (TxtName.Text.Length == 0)
            {
                Msg.ShowMsg("名称不能为空。", "提示");
                return;
            }
            IDbInterface db = Obvitec_Db.CreateDataProvider(Obvitec_Db.dataType);
            if (db.ConnDb(Obvitec_Db.SQLConnStr) == 1)
            {
                RyQuickSQL rsql = new RyQuickSQL(tableName);
                rsql.AddField("Name", TxtName.Text);
                rsql.AddField("editTime", DateTime.Now);
                if (isAdd == 1)
                {
                    // editTime is written on every save, addTime only on insert.
                    rsql.AddField("addTime", DateTime.Now);
                    db.Insert(rsql);
                }
                else
                {
                    db.Update(rsql, "id=" + selectId.ToInt());
                }
                // Set only after a successful connection; otherwise the form stays open with no
                // message.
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
