/*
 * MDI container with a skinned tab bar. The constructor finds the MdiClient that IsMdiContainer
 * added and wires three handlers. Load applies the tab-bar theme settings. SizeChanged and
 * MdiBarCreated both call SetFormItemLocation, which puts the bar margin below the caption and
 * fits the MdiClient under TopPanel when one is given. After the bar exists, every form queued in
 * MdiForms is attached as a maximized child on the UI thread, and the first child is activated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MGdu.WinFormUI;

namespace FennoNo
{
    public partial class SkinMdiForm : GMForm
    {
        public SkinMdiForm()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because its IsMdiContainer setting creates the
            // MdiClient that InitMdiSkin looks up.
            InitMdiSkin();
        }        
        /// <summary>
        /// When TopPanel is left null, the MDI client fills the whole client rectangle.
        /// </summary>
        [Description("顶部栏")]
        public Panel TopPanel { get; set; } = null;
        /// <summary>
        /// Forms listed here before the tab bar is created are opened as children, in list order,
        /// once the bar exists.
        /// </summary>
        public List<Form> MdiForms { get; set; } = new List<Form>();
        private int PanelTopHeight { get; set; } = 43;        
        private void InitMdiSkin()
        {
            _mdiClient = FindMdiClient();
            SizeChanged += (sender, e) =>
            {
                if(WindowState == FormWindowState.Maximized)
                {
                    ControlBoxOffset = new Point(4, BorderWidth);
                }
                else
                {
                    ControlBoxOffset = new Point(4, 1);
                }                
                SetFormItemLocation(TopPanel);
            };
            Load += (sender, e) =>
            {
                XTheme = new ThemeForm();
                XTheme.Mdi_TabMinWidth = 70;
                XTheme.Mdi_TabNormalWidth = 100;
                XTheme.Mdi_TabMaxWidth = 145;
                XTheme.Mdi_ShowNewTabBtn = false;
                XTheme.Mdi_AlwaysShowListAllBtn = false;
                XTheme.Mdi_BarBottomRegionHeight = 0;
                XTheme.Mdi_ShowTabCloseIcon = false;
                XTheme.Mdi_TabShowBorder = false;
                // SetMdiBarLocation replaces this margin on the next resize or when the bar is
                // created.
                XTheme.Mdi_BarMargin = new Padding(6, 0, 100, 0);
                XTheme.Mdi_TabActiveBackColorTop = Color.White;
                XTheme.Mdi_TabActiveBackColorBottom = Color.FromArgb(248, 248, 248);
                XTheme.Mdi_TabDeactiveBackColorTop = Color.FromArgb(230, 230, 230);
                XTheme.Mdi_TabDeactiveBackColorBottom = Color.FromArgb(230, 230, 230);
                MdiNewTabButtonClick += new EventHandler(NewFormClick);
                MdiTabCloseButtonClick += new System.EventHandler(ChildFormClose);
                if(_mdiClient != null)
                {
                    _mdiClient.Dock = DockStyle.None;
                    _mdiClient.BackColor = Color.White;
                }
            };
            this.MdiBarCreated += new EventHandler((sender, e) =>
            {
                SetFormItemLocation(TopPanel);
                //创建默认窗体
                Application.DoEvents();
                //用线程创建窗口
                System.Threading.Thread thd = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {
                    // The worker thread only waits 10 ms. Invoke then runs the child creation on
                    // the UI thread, where the forms must be created, after the MdiBarCreated
                    // handler has already returned.
                    System.Threading.Thread.Sleep(10);
                    this.Invoke(new Action(() =>
                    {
                        this.SuspendLayout();
                        //新窗口显示
                        for(int i = 0 ; i < MdiForms.Count ; i++)
                        {
                            CreateNewChild(MdiForms[i]);
                        }
                        this.ResumeLayout(false);
                        if(MdiChildren.Length > 0)
                        {
                            ActivateMdiChildForm(MdiChildren[0]);
                        }
                    }));
                }));
                thd.Start();
            });
        }
        public void CreateNewChild(Form form)
        {
            // The handlers are attached before Show so the base class sees the first visibility
            // change and the later close.
            form.FormClosed += new FormClosedEventHandler(base.MdiChildClosed);
            form.VisibleChanged += new EventHandler(base.MdiChildVisibleChange);
            form.MdiParent = this;
            form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            form.SizeGripStyle = SizeGripStyle.Show;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
        }
        #region FormChildLoader
        private MdiClient _mdiClient;
        private void NewFormClick(object sender, EventArgs e)
        {
        }
        private void ChildFormClose(object sender, EventArgs e)
        {
            // Senders that are not forms are ignored.
            if(sender is Form frmItem) frmItem.Close();
        }
        #endregion
        private MdiClient FindMdiClient()
        {
            MdiClient ReturnValue=null;
            foreach(Control item in Controls)
            {
                // Returns the first MdiClient among the direct child controls, or null if there is
                // none.
                if((ReturnValue = item as MdiClient)!=null)
                {
                    break;
                }
            }
            return ReturnValue;
        }
        private void SetMdiBarLocation()
        {
            Padding p = Padding.Empty;            
            p = new Padding(BorderWidth, BorderWidth + XTheme.CaptionHeight, BorderWidth, 0);
            // The form is invalidated only when the margin actually changes, so repeated resizes
            // to the same size do not repaint. For example, BorderWidth 1 with a caption height of
            // 30 gives Padding(1, 31, 1, 0).
            if(XTheme.Mdi_BarMargin != p)
            {
                XTheme.Mdi_BarMargin = p;
                Invalidate();
            }
        }
        private void SetPanelTopLocation(Panel PnlTop)
        {
            Point p = new Point(MdiBarBounds.Left, MdiBarBounds.Bottom);

        }
        private void SetFormItemLocation(Panel PnlTop)
        {
            SetMdiBarLocation();            
            SetMdiClientLocation(PnlTop);
        }
        /// <summary>
        /// 设置MDI子窗体区域及位置
        /// </summary>        
        private void SetMdiClientLocation(Panel PnlTop)
        {
            if(_mdiClient == null) return;
            Point p = System.Drawing.Point.Empty;            
            Size sz = base.ClientRectangle.Size;
            if(PnlTop != null)
            {
                p = new Point(PnlTop.Left, PnlTop.Bottom);
                // An MDI client already placed below the panel is left alone. Its anchors, set
                // further down, then keep it sized with the form.
                if(_mdiClient.Location == p) return;
                // The height leaves a bottom margin equal to the panel's side inset. A 505 by 444
                // client with a 503-wide panel ending at 80 gives 444 - 80 - 1 = 363.
                int h = ClientSize.Height - p.Y-(ClientSize.Width-PnlTop.Width)/2;
                sz = new Size(PnlTop.Width, h);
            }
            // Anchor is cleared during the move and restored afterwards, so the anchor distances
            // are taken from the new bounds rather than the old ones.
            _mdiClient.Anchor = AnchorStyles.None;
            _mdiClient.Location = p;
            _mdiClient.Size = sz;
            _mdiClient.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        }
    }


}
