using System;
using System.Windows.Forms;

namespace MiveNix.DbOp
{
    /// <summary>
    /// 在所属窗体上以模式对话框显示子窗体，关闭后通过OnDialogResult返回结果
    /// </summary>
    public class ModalForm
    {
        public delegate void DialogResultHandler(object sender, DialogResult dialogResult);

        /// <summary>
        /// 子窗体关闭时发生
        /// </summary>
        public event DialogResultHandler OnDialogResult;

        private readonly Form owner;
        private readonly Form child;

        public ModalForm(Form owner, Form child)
        {
            this.owner = owner;
            this.child = child;
        }

        public void ShowModal()
        {
            // Blocks until the child closes, and the owner stays disabled meanwhile.
            DialogResult dr = child.ShowDialog(owner);
            // Raised before Dispose, so handlers can still read the child's controls.
            OnDialogResult?.Invoke(child, dr);
            // The child cannot be shown again, so each ModalForm supports a single ShowModal.
            child.Dispose();
        }
    }
}
