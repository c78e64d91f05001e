using System.Drawing;
using System.Windows.Forms;

namespace galreNo
{
    /// <summary>
    /// 选项卡控件
    /// </summary>
    public class ChromeTabControl : TabControl
    {
        public bool AllowDragTab { get; set; }
        public Image BackTabPageImage { get; set; }
        public bool ShowAddButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public ContextMenuStrip TabContextMenuStrip { get; set; }
        public int TabMaxWidth { get; set; } = 100;
    }
}
