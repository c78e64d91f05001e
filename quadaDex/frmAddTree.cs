using System;
using System.Windows.Forms;

namespace quadaDex
{
    /// <summary>
    /// 添加或修改分组：名称、关键字和图标；确定时返回DialogResult.Yes
    /// </summary>
    public partial class frmAddTree : Form
    {
        /// <summary>
        /// 1为添加，0为修改
        /// </summary>
        public int T_IsAdd { get; set; } = 1;
        public string T_SelectText { get; set; } = "";
        public string T_SelectTag { get; set; } = "";
        public int T_ImageIndex { get; set; } = 0;

        public frmAddTree()
        {
            InitializeComponent();
        }

        private void frmAddTree_Load(object sender, EventArgs e)
        {
            Text = T_IsAdd == 1 ? "添加分组" : "修改分组";
            TxtName.Text = T_SelectText;
            TxtKeys.Text = T_SelectTag;
            CbbImage.Items.Clear();
            // imageList1 is never created in InitializeComponent, so the caller must set it before
            // showing the form. Null gives an empty combo. Item i stands for imageList1.Images[i].
            int count = imageList1 == null ? 0 : imageList1.Images.Count;
            for (int i = 0; i < count; i++)
            {
                CbbImage.Items.Add(i);
            }
            // An index outside the list leaves nothing selected rather than throwing.
            if (T_ImageIndex >= 0 && T_ImageIndex < count) CbbImage.SelectedIndex = T_ImageIndex;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // A name of only spaces is refused. The stored name is trimmed, while the keywords are
            // kept as typed.
            if (TxtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("名称不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            T_SelectText = TxtName.Text.Trim();
            T_SelectTag = TxtKeys.Text;
            // With no selection, T_ImageIndex keeps the value the caller gave.
            if (CbbImage.SelectedIndex >= 0) T_ImageIndex = CbbImage.SelectedIndex;
            // Setting DialogResult closes the modal dialog, and callers test for Yes, not OK.
            DialogResult = DialogResult.Yes;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
