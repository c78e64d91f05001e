using System;
using System.Windows.Forms;
using FennoNo;
using RentaRel.Prams;

namespace RentaRel.Config
{
    /// <summary>
    /// 软件设置：保存到数据库的Setting表，Soft_Config.LoadSetting读取
    /// </summary>
    public partial class FrmSetting : SKinForm
    {
        public FrmSetting()
        {
            InitializeComponent();
            hotkeyTextBox1.HotKey = Soft_Config.ShowMainHotKey;
            ChkMouseKeyOn.Checked = Soft_Config.ShowMainMouseKeyOn;
            // Values outside 0 to 2 fall back to 0, since the list has three items and an
            // out-of-range SelectedIndex throws.
            CbbMouseKey.SelectedIndex = Soft_Config.ShowMainMouseKey >= 0 && Soft_Config.ShowMainMouseKey <= 2 ? Soft_Config.ShowMainMouseKey : 0;
            ChkHideAfterRun.Checked = Soft_Config.HideAfterRun;
            ChkOpenByClick.Checked = Soft_Config.OpenByClick;
            ChkHideByCloseBtn.Checked = Soft_Config.HideByCloseBtn;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Obvitec_Db.SetSetting("ShowMainHotKey", hotkeyTextBox1.HotKey);
            // Flags are saved as bool.ToString text, "True" or "False", which LoadSetting compares
            // against bool.TrueString.
            Obvitec_Db.SetSetting("ShowMainMouseKeyOn", ChkMouseKeyOn.Checked.ToString());
            Obvitec_Db.SetSetting("ShowMainMouseKey", CbbMouseKey.SelectedIndex.ToString());
            Obvitec_Db.SetSetting("HideAfterRun", ChkHideAfterRun.Checked.ToString());
            Obvitec_Db.SetSetting("OpenByClick", ChkOpenByClick.Checked.ToString());
            Obvitec_Db.SetSetting("HideByCloseBtn", ChkHideByCloseBtn.Checked.ToString());
            // Only the Setting table is written here; Soft_Config keeps its old values until
            // LoadSetting runs again.
            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
