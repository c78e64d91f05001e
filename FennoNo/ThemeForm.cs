/*
 * Default look for the skinned forms: a dark-green to sea-green caption, a one-pixel gray and
 * white border, a 22-pixel icon, square corners, no shadow and left-aligned caption text. It also
 * sets the shared galreNo button colour and gradient.
 */
using System.Drawing;
using MGdu.WinFormUI;

namespace FennoNo
{
    public class ThemeForm : ThemeFormBase
    {
        public ThemeForm()
        {
            ThemeName = "Default";
            // Changes the shared galreNo button skin, so every ThemeForm that is created
            // recolours the buttons for the whole application.
            galreNo.Skin.SkinCommon.ButtonSkin.BackColor = System.Drawing.Color.DarkGreen;

            CaptionBackColorTop = System.Drawing.Color.DarkGreen;
            CaptionBackColorBottom = System.Drawing.Color.SeaGreen;
            // Like the back colour above, this gradient setting is global.
            galreNo.Skin.SkinCommon.ButtonSkin.ColorGradient = true;
            BorderWidth = 1;
            IconSize = new System.Drawing.Size(22, 22);
            
            SideResizeWidth = 4;
            UseDefaultTopRoundingFormRegion = false;
            RoundedStyle = MGdu.WinFormUI.MyGraphics.RoundStyle.None;
            FormBorderOutterColor = Color.Gray;
            FormBorderInnerColor = Color.White;
            SetClientInset = false;
            ShowShadow = false;
            CaptionTextCenter = false;
        }
    }
}
