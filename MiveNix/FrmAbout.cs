using System;
using System.Windows.Forms;
using FennoNo;
using quadaDex;

namespace MiveNix
{
    /// <summary>
    /// 关于：软件名称、版本和官网
    /// </summary>
    public partial class FrmAbout : SKinForm
    {
        public FrmAbout()
        {
            InitializeComponent();
            // Reads the software name, then " V", then the version string.
            LblName.Text = Soft_ConstInfo.SoftName + " V" + RySoft.VersionStr;
            LnkWebSite.Text = Soft_ConstInfo.WebSite;
        }

        private void LnkWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RyFiles.OpenUrl(Soft_ConstInfo.WebSite);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Closes the form, which FrmScan opens with ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
