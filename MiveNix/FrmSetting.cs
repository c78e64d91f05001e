using System;
using System.IO;
using System.Windows.Forms;
using FennoNo;
using quadaDex;

namespace MiveNix
{
    /// <summary>
    /// 选项：保存到 UserDb\Setting.dat，Public_Config.LoadSetting 读取
    /// </summary>
    public partial class FrmSetting : SKinForm
    {
        public FrmSetting()
        {
            InitializeComponent();
            ChkHideByCloseBtn.Checked = Public_Config.HideByCloseBtn;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string path = Soft_ConstInfo.UserDataFolder + "\\Setting.dat";
            Storage fs = new Storage();
            // The existing file is loaded first, so saving rewrites it with this one attribute
            // changed.
            fs.LoadFromFile(path);
            fs.SelectNodeBySet();
            fs.SetAttrValue("HideByCloseBtn", ChkHideByCloseBtn.Checked);
            // The folder is created before saving, so the first save works when the data folder
            // doesn't exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(RyFiles.GetRealPath(path)));
            fs.SaveToFile(path);
            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
