using System.Drawing;

namespace galreNo
{
    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum RoundStyle
    {
        None
    }
}

namespace galreNo.Skin
{
    /// <summary>
    /// 按钮皮肤：ButtonEx 未设置自己的颜色时使用
    /// </summary>
    public class ButtonSkinInfo
    {
        public Color BackColor { get; set; } = Color.FromArgb(51, 76, 95);
        public bool ColorGradient { get; set; }
    }

    /// <summary>
    /// 全局皮肤设置
    /// </summary>
    public static class SkinCommon
    {
        /// <summary>
        /// One shared instance, so changes reach every ButtonEx without its own BaseColor at its
        /// next paint.
        /// </summary>
        public static ButtonSkinInfo ButtonSkin { get; } = new ButtonSkinInfo();
    }
}
