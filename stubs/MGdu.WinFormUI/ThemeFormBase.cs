// Stand-in for the outside form-skin library MGdu.WinFormUI (not available here): a theme keeps the
// skin properties the designers set; nothing is drawn from them but the caption colours and size.
using System.Drawing;
using System.Windows.Forms;

namespace MGdu.WinFormUI
{
    /// <summary>
    /// Skin settings of a GMForm.
    /// </summary>
    public class ThemeFormBase
    {
        public int BorderWidth { get; set; } = 2;
        public Color CaptionBackColorBottom { get; set; } = Color.White;
        public Color CaptionBackColorTop { get; set; } = Color.White;
        public int CaptionHeight { get; set; } = 30;
        public bool CaptionTextCenter { get; set; }
        public Color CaptionTextColor { get; set; } = Color.Black;
        public Image CloseBoxBackImageHover { get; set; }
        public Image CloseBoxBackImageNormal { get; set; }
        public Image CloseBoxBackImagePressed { get; set; }
        public ButtonColorTable CloseBoxColor { get; set; }
        public Size CloseBoxSize { get; set; } = new Size(30, 23);
        public Point ControlBoxOffset { get; set; } = new Point(4, 1);
        public int ControlBoxSpace { get; set; }
        public bool DrawCaptionIcon { get; set; }
        public bool DrawCaptionText { get; set; } = true;
        public Color FormBackColor { get; set; }
        public Color FormBorderInmostColor { get; set; }
        public Color FormBorderInnerColor { get; set; }
        public Color FormBorderOutterColor { get; set; }
        public int IconLeftMargin { get; set; }
        public Size IconSize { get; set; }
        public Image MaxBoxBackImageHover { get; set; }
        public Image MaxBoxBackImageNormal { get; set; }
        public Image MaxBoxBackImagePressed { get; set; }
        public ButtonColorTable MaxBoxColor { get; set; }
        public Size MaxBoxSize { get; set; }
        public bool Mdi_AlwaysShowListAllBtn { get; set; }
        public Color Mdi_BarBackColor { get; set; }
        public Color Mdi_BarBorderColor { get; set; }
        public Color Mdi_BarBottomRegionBackColor { get; set; }
        public int Mdi_BarBottomRegionHeight { get; set; }
        public int Mdi_BarLeftPadding { get; set; }
        public Padding Mdi_BarMargin { get; set; }
        public int Mdi_BarRightPadding { get; set; }
        public bool Mdi_DrawBarBackground { get; set; }
        public bool Mdi_DrawBarBorder { get; set; }
        public BarButtonAlignmentType Mdi_ListAllBtnAlign { get; set; }
        public int Mdi_ListAllBtnBottomSpace { get; set; }
        public ButtonColorTable Mdi_ListAllBtnColor { get; set; }
        public int Mdi_ListAllBtnLeftSpace { get; set; }
        public Size Mdi_ListAllBtnSize { get; set; }
        public int Mdi_NewTabBtnBottomSpace { get; set; }
        public ButtonColorTable Mdi_NewTabBtnColor { get; set; }
        public int Mdi_NewTabBtnLeftSpace { get; set; }
        public Size Mdi_NewTabBtnSize { get; set; }
        public bool Mdi_ShowNewTabBtn { get; set; }
        public bool Mdi_ShowTabCloseIcon { get; set; }
        public bool Mdi_ShowTabIcon { get; set; }
        public Color Mdi_TabActiveBackColorBottom { get; set; }
        public Color Mdi_TabActiveBackColorTop { get; set; }
        public Color Mdi_TabActiveForeColor { get; set; }
        public int Mdi_TabAndTabSpace { get; set; }
        public Color Mdi_TabDeactiveBackColorBottom { get; set; }
        public Color Mdi_TabDeactiveBackColorTop { get; set; }
        public Color Mdi_TabDeactiveForeColor { get; set; }
        public int Mdi_TabHeight { get; set; }
        public int Mdi_TabHeightActive { get; set; }
        public Color Mdi_TabInnerBorderColor { get; set; }
        public int Mdi_TabMaxWidth { get; set; }
        public int Mdi_TabMinWidth { get; set; }
        public int Mdi_TabNormalWidth { get; set; }
        public Color Mdi_TabOutterBorderColor { get; set; }
        public bool Mdi_TabShowBorder { get; set; }
        public int Mdi_TabSlopeWidth { get; set; }
        public int Mdi_TabTopSpace { get; set; }
        public bool Mdi_UseMsgToActivateChild { get; set; }
        public Image MinBoxBackImageHover { get; set; }
        public Image MinBoxBackImageNormal { get; set; }
        public Image MinBoxBackImagePressed { get; set; }
        public ButtonColorTable MinBoxColor { get; set; }
        public Size MinBoxSize { get; set; }
        public int Radius { get; set; }
        public Image ResBoxBackImageHover { get; set; }
        public Image ResBoxBackImageNormal { get; set; }
        public Image ResBoxBackImagePressed { get; set; }
        public MyGraphics.RoundStyle RoundedStyle { get; set; }
        public bool SetClientInset { get; set; }
        public int ShadowAValueDark { get; set; }
        public int ShadowAValueLight { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowWidth { get; set; }
        public bool ShowShadow { get; set; }
        public int SideResizeWidth { get; set; }
        public int TextLeftMargin { get; set; }
        public string ThemeName { get; set; }
        public bool UseDefaultTopRoundingFormRegion { get; set; }
        public bool UseShadowToResize { get; set; }
    }

    /// <summary>
    /// Colours of a caption button.
    /// </summary>
    public class ButtonColorTable
    {
        public Color BackColorDisabled { get; set; }
        public Color BackColorHover { get; set; }
        public Color BackColorNormal { get; set; }
        public Color BackColorPressed { get; set; }
        public Color BorderColorDisabled { get; set; }
        public Color BorderColorHover { get; set; }
        public Color BorderColorNormal { get; set; }
        public Color BorderColorPressed { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color ForeColorHover { get; set; }
        public Color ForeColorNormal { get; set; }
        public Color ForeColorPressed { get; set; }
    }

    public enum BarButtonAlignmentType
    {
        Left
    }

    public static class MyGraphics
    {
        public enum RoundStyle
        {
            None
        }
    }
}
