/*
 * Base window for the application's skinned forms, built on GMForm. When its handle is created it
 * remembers the window that was active. Once the control exists, InitForm applies CenterParent or
 * CenterScreen itself through ShowInCenter, which switches StartPosition to Manual. The static
 * helpers create forms by Type through Activator, and the string and string[] constructors let
 * those argument lists find a match. ShowFormOne reuses an open form of the same type instead of
 * opening a second one, and Load assigns a ThemeForm outside the designer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MGdu.WinFormUI;
using System.Runtime.InteropServices;
using WinAPI;
using quadaDex;

namespace FennoNo
{
    [ComVisible(true)]
    public partial class SKinForm : GMForm
    {
        #region base Init
        /// <summary>
        /// The window that was active just before this form's handle was created. InitForm falls
        /// back to it when User32.GetParent returns no handle.
        /// </summary>
        IntPtr ActiveHandle=IntPtr.Zero;
        public SKinForm()
        {
            InitializeComponent();
        }
        public SKinForm(string[] args)
        {
            InitializeComponent();
        }
        public SKinForm(string arg)
        {
            InitializeComponent();
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // This runs after the handle exists, so both Handle and the captured ActiveHandle are
            // available to the centring logic.
            InitForm();
        }                
        protected override void OnHandleCreated(EventArgs e)
        {
            ActiveHandle = RyForm.GetActiveWindow();
            base.OnHandleCreated(e);
        }
        private void InitForm()
        {
            // Only top-level forms are centred. A form placed inside another control keeps its
            // position.
            if(Parent == null)
            {
                if(StartPosition == FormStartPosition.CenterParent)
                {
                    IntPtr parentHandle = User32.GetParent(Handle);
                    if(parentHandle == IntPtr.Zero)
                    {
                        parentHandle = ActiveHandle;
                    }
                    FormCollection mForms = Application.OpenForms;
                    // Centres over the open form whose handle matches the owner, or else the window
                    // captured in OnHandleCreated; with no match the position is left unchanged.
                    for(int i = 0; i < mForms.Count; i++)
                    {
                        if(mForms[i].Handle == parentHandle)
                        {
                            this.ShowInCenter(mForms[i]);
                            break;
                        }
                    }
                }
                else if(StartPosition == FormStartPosition.CenterScreen)
                {  
                    ShowInCenter(null); 
                }
            }
        }
        public void ShowInCenter(Form parent = null)
        {
            ShowInCenter(this, parent);
        }
        /// <summary>
        /// 新建窗体居中
        /// </summary>
        /// <param name="CurForm">窗体</param>
        /// <param name="parent">父窗体</param> 
        public static void ShowInCenter(Form CurForm,Form parent)  
        {
            // Setting Manual stops the StartPosition rules from moving the form away from the
            // Location assigned below.
            CurForm.StartPosition = FormStartPosition.Manual;
            Screen curScreen = Screen.FromControl(CurForm);
            int cx, cy;
            if(parent == null)
            {
                // Only the working area's size is used here. A 1920 by 1040 area with a 400 by 300
                // form gives (760, 370).
                CurForm.Location = new System.Drawing.Point((curScreen.WorkingArea.Width - CurForm.Width) / 2,
                (curScreen.WorkingArea.Height - CurForm.Height) / 2);
            }
            else
            {
                cx = parent.Left + (parent.Width - CurForm.Width) / 2;
                cy = parent.Top + (parent.Height - CurForm.Height) / 2;
                // Only the right and bottom edges are clamped. A parent at Left 1700 that is 400
                // wide, with a 400-wide form on a 1920-wide area at X 0, gives cx 1700; since 2100
                // exceeds 1920, cx becomes 1520. The left and top edges are not adjusted.
                if(cx + CurForm.Width > curScreen.WorkingArea.X + curScreen.WorkingArea.Width)
                {
                    cx = curScreen.WorkingArea.X + curScreen.WorkingArea.Width - CurForm.Width;
                }
                if(cy + CurForm.Height > curScreen.WorkingArea.Y + curScreen.WorkingArea.Height)
                {
                    cy = curScreen.WorkingArea.Y + curScreen.WorkingArea.Height - CurForm.Height;
                }
                CurForm.Location = new System.Drawing.Point(cx, cy);
            }
        }
        #endregion
        #region new so msg

        /// <summary>
        /// 显示已创建出来的窗体
        /// </summary>
        public void ActiveSkinForm()
        {
            RyForm.BringToTop(Handle);
            RyForm.SetActiveWindow(Handle);
        }
        /// <summary>
        /// 显示新建窗体
        /// </summary>
        /// <param name="type">窗体类型</param>
        public static void ShowForm(Type type)
        {
            SKinForm frmItem = (SKinForm)Activator.CreateInstance(type);
            frmItem.Show();
        }
        public static void ShowForm(Type type,string arg)
        {
            SKinForm frmItem = (SKinForm)Activator.CreateInstance(type, new object[] { arg});
            frmItem.Show();
        }
        public static void ShowForm(Type type, string[] arg)
        {
            // A string[] converts to Activator's params object[], so each element becomes its own
            // constructor argument. A one-element array therefore reaches the single-string
            // constructor.
            SKinForm frmItem = (SKinForm)Activator.CreateInstance(type, arg);
            frmItem.Show();
        }
        public static void ShowDialogForm(Type type, string[] arg)
        {
            SKinForm frmItem = (SKinForm)Activator.CreateInstance(type, arg);
            frmItem.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is disposed once
            // ShowDialog returns.
            frmItem.Dispose();
        }
        public static void ShowFormOne(Form parent,Type type)
        {
            ShowFormOne(parent, type, null);
        }
        public static void ShowFormOne(Form parent,Type type,string[] arg)
        {
            FormCollection mForms = Application.OpenForms;
            for(int i = 0; i < mForms.Count; i++)
            {
                // This is an exact type comparison, so an open subclass of type does not count as
                // a match.
                if(mForms[i].GetType() == type)
                {
                    if(mForms[i] is SKinForm)
                    {
                        // An existing skinned form is re-centred over parent, raised and
                        // activated. Any other form type is only shown.
                        SKinForm frmItem = (SKinForm)mForms[i];
                        frmItem.ShowInCenter(parent);
                        frmItem.ActiveSkinForm();
                        frmItem.Show();
                        return;
                    }
                    mForms[i].Show();
                    return;
                }
            }
            Form childForm;
            // A null arg uses the parameterless constructor. Otherwise the array elements are
            // spread into separate constructor arguments, as in ShowForm.
            if(arg == null)
            {
                childForm = (Form)Activator.CreateInstance(type);
            }
            else
            {
                childForm = (Form)Activator.CreateInstance(type, arg);
            }
            ShowInCenter(childForm, parent);
            // Reading childForm.Handle creates the window handle before Show, so the form can be
            // raised and activated first.
            RyForm.BringToTop(childForm.Handle);
            RyForm.SetActiveWindow(childForm.Handle);
            childForm.Show();
        }        
        #endregion
        private void SKinForm_Load(object sender, EventArgs e)
        {
            // DesignMode is true when the form is hosted in the designer, and then no theme is
            // assigned.
            if(!DesignMode)
            {
                XTheme = new ThemeForm();
            }
        }
    }
}
