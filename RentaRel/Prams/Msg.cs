/*
 * Shows the program's own FrmMessageBox in place of MessageBox.Show and returns the DialogResult
 * the dialog ends with. The shorter overloads fill in OK and the Asterisk icon and forward to the
 * four-argument form. That form sets the title and text, lays out one or two buttons by button
 * set, and centres the dialog over the matching open form of this program, or on screen when none
 * matches. A new form is built per call and disposed once ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace RentaRel.Prams
{
    public static class Msg
    {
        #region ShowMsg

        public static DialogResult ShowMsg(string msgText, string title)
        {
            return ShowMsg(msgText, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static DialogResult ShowMsg(string msgText, string title, MessageBoxButtons button)
        {
            return ShowMsg(msgText, title, button, MessageBoxIcon.Asterisk);
        }
        public static DialogResult ShowMsg(string msgText, string title, MessageBoxButtons button, MessageBoxIcon Icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowMsg(msgText, title, button, Icon);
        }
        public static DialogResult ShowMsg(string msgText, string title, MessageBoxButtons button, MessageBoxIcon Icon)
        {
            FennoNo.FrmMessageBox frm = new FennoNo.FrmMessageBox() { Text = title };
            frm.lblMsg.Text = msgText;
            frm.lblMsg.UpdateInfo();

            frm.ResultDg = button;

            switch (button)
            {
                case MessageBoxButtons.OK:
                    // One button is pinned 8 pixels in from the bottom-right corner of the client
                    // area, and Cancel is hidden.
                    frm.btnYes.Location = new System.Drawing.Point(frm.ClientSize.Width - frm.btnYes.Width - 8, frm.ClientSize.Height - frm.btnYes.Height - 8);
                    frm.btnCancel.Visible = false;
                    break;
                case MessageBoxButtons.YesNo:
                case MessageBoxButtons.OKCancel:
                    // With two buttons, Cancel takes the corner slot (measured with btnYes's size)
                    // and Yes sits 8 pixels to its left on the same row; YesNo and OKCancel share
                    // this layout.
                    frm.btnCancel.Location = new System.Drawing.Point(frm.ClientSize.Width - frm.btnYes.Width - 8, frm.ClientSize.Height - frm.btnYes.Height - 8);
                    frm.btnYes.Location = new System.Drawing.Point(frm.btnCancel.Left - frm.btnYes.Width - 8, frm.btnCancel.Top);
                    break;
                case MessageBoxButtons.RetryCancel:
                    frm.btnCancel.Location = new System.Drawing.Point(frm.ClientSize.Width - frm.btnYes.Width - 8, frm.ClientSize.Height - frm.btnYes.Height - 8);
                    frm.btnYes.Location = new System.Drawing.Point(frm.btnCancel.Left - frm.btnYes.Width - 8, frm.btnCancel.Top);
                    // RetryCancel uses the two-button layout but relabels the first button as
                    // retry.
                    frm.btnYes.Text = "重试";
                    break;
                // Other button sets, such as YesNoCancel or AbortRetryIgnore, fall back to the
                // single-button layout.
                default:
                    frm.btnYes.Location = new System.Drawing.Point(frm.ClientSize.Width - frm.btnYes.Width - 8, frm.ClientSize.Height - frm.btnYes.Height - 8);
                    frm.btnCancel.Visible = false;
                    break;
            }

            frm.TopMost = true;
            // The active window handle is compared with every open form; on a match the dialog is
            // centred over it, e.g. an 800x600 form at (100,100) with a 300x150 dialog gives
            // (100+(800-300)/2, 100+(600-150)/2) = (350,325).
            IntPtr HandleThisForm = WinAPI.User32.GetActiveWindow();
            bool bFrmShow = false;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Handle == HandleThisForm)
                {
                    Form thFrm = Application.OpenForms[i];

                    frm.Location = new System.Drawing.Point(thFrm.Left + (thFrm.Width - frm.Width) / 2, thFrm.Top + (thFrm.Height - frm.Height) / 2);
                    bFrmShow = true;
                }
            }
            // When no open form matches, the dialog is centred on screen.
            if (!bFrmShow)
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
            }
            DialogResult result = frm.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is disposed here after
            // its result has been read.
            frm.Dispose();
            return result;
        }
        #endregion
    }
}
