using System;
using System.Drawing;
using System.Windows.Forms;
using galreNo;
using quadaDex;
using WinAPI;

namespace FennoNo
{
    public partial class FrmMessageBox : SKinForm
    {
        /// <summary>
        /// Either button sets this, so FrmMessageBox_FormClosing keeps the result the button chose
        /// instead of forcing Cancel.
        /// </summary>
        private bool ProcUse = false;
        public FrmMessageBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only YesNo changes the mapping. Every other value, RetryCancel included, makes btnYes
        /// return OK and btnCancel return Cancel.
        /// </summary>
        public MessageBoxButtons ResultDg { get; set; } = MessageBoxButtons.OKCancel;

        private void BtnYes_Click(object sender, EventArgs e)
        {
            ProcUse = true;
            // In a modal dialog, assigning DialogResult ends ShowDialog and hides the form. When
            // the form is shown modelessly, it is closed directly instead.
            if (Modal)
            {
                switch (ResultDg)
                {
                    case MessageBoxButtons.YesNo:
                        DialogResult = DialogResult.Yes;
                        break;
                    default:
                        DialogResult = DialogResult.OK;
                        break;
                }
            }
            else
            {
                Close();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            ProcUse = true;
            switch (ResultDg)
            {
                case MessageBoxButtons.YesNo:
                    DialogResult = DialogResult.No;
                    break;
                default:
                    DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        private void LblMsg_TextChanged(object sender, EventArgs e)
        {
            // UpdateInfo runs before Refresh so that the immediate repaint, which Refresh forces
            // without waiting for a paint message, uses the new text.
            lblMsg.UpdateInfo();
            lblMsg.Refresh();
        }

        private void FrmMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            //close by alt+f4 or by system menu
            if (e.CloseReason == CloseReason.UserClosing && !ProcUse)
            {
                DialogResult = DialogResult.Cancel;
            }
        }
    }

    public static class Msg
    {
        public static DialogResult ShowMsg(string msgText, string title)
        {
            return ShowMsg(msgText, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static DialogResult ShowMsg(string msgText, string title, MessageBoxButtons button)
        {
            return ShowMsg(msgText, title, button, MessageBoxIcon.Information);
        }
        public static DialogResult ShowMsg(string msgText, string title, MessageBoxButtons button, MessageBoxIcon Icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowMsg(msgText, title, button, Icon);
        }
        public static DialogResult ShowMsg(string msgText, string title, MessageBoxButtons button,MessageBoxIcon Icon)
        {
            FrmMessageBox frm = new FrmMessageBox() { Text = title };
            frm.lblMsg.Text = msgText;
            frm.lblMsg.UpdateInfo();
            frm.ResultDg = button;
            // With the designed 382 by 211 client area and 65 by 27 buttons, the right-hand button
            // goes to (382-65-8, 211-27-8) = (309, 176). In two-button layouts btnYes sits 8
            // pixels to its left, at (236, 176). Button sets without a case here, such as
            // YesNoCancel, show only btnYes.
            switch (button)
            {
                case MessageBoxButtons.OK:
                    frm.btnYes.Location = new System.Drawing.Point(frm.ClientSize.Width - frm.btnYes.Width - 8, frm.ClientSize.Height - frm.btnYes.Height - 8);
                    frm.btnCancel.Visible = false;
                    break;
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.YesNo:
                    frm.btnCancel.Location = new System.Drawing.Point(frm.ClientSize.Width - frm.btnYes.Width - 8, frm.ClientSize.Height - frm.btnYes.Height - 8);
                    frm.btnYes.Location = new System.Drawing.Point(frm.btnCancel.Left - frm.btnYes.Width - 8, frm.btnCancel.Top);
                    break;
                case MessageBoxButtons.RetryCancel:
                    frm.btnCancel.Location = new System.Drawing.Point(frm.ClientSize.Width - frm.btnYes.Width - 8, frm.ClientSize.Height - frm.btnYes.Height - 8);
                    frm.btnYes.Location = new System.Drawing.Point(frm.btnCancel.Left - frm.btnYes.Width - 8, frm.btnCancel.Top);
                    frm.btnYes.Text = "重试";
                    break;
                default:
                    frm.btnYes.Location = new System.Drawing.Point(frm.ClientSize.Width - frm.btnYes.Width-8, frm.ClientSize.Height - frm.btnYes.Height-8);
                    frm.btnCancel.Visible = false;
                    break;
            }
            frm.TopMost = true;
            // Every open form's handle is compared with the active window, and on a match the box
            // is centred on that form. For example, a form at Left 100 that is 800 wide, with a
            // 400-wide box, gives Left 300. With no match, CenterScreen is used instead.
            IntPtr ActiveHandle = User32.GetActiveWindow();
            bool fSetCenter = false;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Handle == ActiveHandle)
                {
                    var pForm = Application.OpenForms[i];
                    frm.Location = new System.Drawing.Point(pForm.Left + (pForm.Width - frm.Width) / 2, pForm.Top + (pForm.Height - frm.Height) / 2);
                    fSetCenter = true;
                }
            }
            if(!fSetCenter)
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
            }
            // A form shown with ShowDialog is not disposed when it closes, so the result is read
            // first and the form is disposed here.
            DialogResult result = frm.ShowDialog();
            frm.Dispose();
            return result;
        }
    }

}
