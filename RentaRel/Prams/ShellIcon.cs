/*
 * Gets a file's or folder's 256x256 shell icon as a managed Bitmap. SHGetFileInfo first returns
 * the item's index in the system image list. SHGetImageList with SHIL_JUMBO then gives the
 * jumbo-size list as an IImageList COM interface. GetIcon pulls a transparent icon handle from
 * that list. The handle is copied into a Bitmap and the native icon is destroyed. If any of these
 * steps fails, GetLargeIcon returns null.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using RentaRel.Prams;

namespace RentaRel.Prams
{
    /* 
     * Item图标实现类 
    */


    #region GetIconHelper 获取图标

    internal class ShellIcon
    {
        /// <summary>
        /// Shell flag and list constants passed to SHGetFileInfo, SHGetImageList and
        /// IImageList.GetIcon.
        /// </summary>
        private const uint SHGFI_SYSICONINDEX = 0x4000;
        private const uint SHIL_JUMBO = 4;
        private const int ILD_TRANSPARENT = 1;

        /// <summary>
        /// Layout must match the native structure that SHGetFileInfo fills. The fixed-size strings
        /// are marshalled inline as 260 and 80 Unicode characters, and Marshal.SizeOf of this
        /// struct is passed as its size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// 通过Shell获取文件或文件夹的大图标(256x256)，获取不到时返回null
        /// </summary>
        public static System.Drawing.Bitmap GetLargeIcon(string path)
        {
            var info = new SHFILEINFO();
            // With SHGFI_SYSICONINDEX, a zero return means failure, and on success info.iIcon
            // holds the image-list index used below.
            if (SHGetFileInfo(path, 0, ref info, (uint)Marshal.SizeOf(info), SHGFI_SYSICONINDEX) == IntPtr.Zero) return null;
            // The interface ID comes from the GuidAttribute on IImageList, which SHGetImageList
            // needs to return that interface.
            Guid iid = typeof(IImageList).GUID;
            IImageList list;
            // A nonzero HRESULT or a null interface ends the lookup with null.
            if (SHGetImageList(SHIL_JUMBO, ref iid, out list) != 0 || list == null) return null;
            IntPtr hIcon = IntPtr.Zero;
            // PreserveSig makes GetIcon return its HRESULT as an int instead of throwing, so both
            // the code and a zero handle are checked.
            if (list.GetIcon(info.iIcon, ILD_TRANSPARENT, ref hIcon) != 0 || hIcon == IntPtr.Zero) return null;
            // Icon.FromHandle does not own the handle. ToBitmap copies the pixels before
            // DestroyIcon frees the native icon, so the returned Bitmap stays valid.
            using (var icon = System.Drawing.Icon.FromHandle(hIcon))
            {
                System.Drawing.Bitmap bm = icon.ToBitmap();
                DestroyIcon(hIcon);
                return bm;
            }
        }

        /// <summary>
        /// COM calls these methods by their slot position, so every method must be declared in this
        /// order even though only GetIcon is called. Removing or reordering any of them would make
        /// GetIcon call the wrong slot.
        /// </summary>
        [ComImportAttribute()]
        [GuidAttribute("46EB5926-582E-4017-9FDF-E8998DAA0950")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IImageList
        {
            [PreserveSig]
            int Add(IntPtr hbmImage, IntPtr hbmMask, ref int pi);

            [PreserveSig]
            int ReplaceIcon(int i, IntPtr hicon, ref int pi);

            [PreserveSig]
            int SetOverlayImage(int iImage, int iOverlay);

            [PreserveSig]
            int Replace(int i, IntPtr hbmImage, IntPtr hbmMask);

            [PreserveSig]
            int AddMasked(IntPtr hbmImage, int crMask, ref int pi);

            [PreserveSig]
            int Draw(ref IMAGELISTDRAWPARAMS pimldp);

            [PreserveSig]
            int Remove(int i);

            [PreserveSig]
            int GetIcon(int i, int flags, ref IntPtr picon);

            [PreserveSig]
            int GetImageInfo(int i, ref IMAGEINFO pImageInfo);

            [PreserveSig]
            int Copy(int iDst, IImageList punkSrc, int iSrc, int uFlags);

            [PreserveSig]
            int Merge(int i1, IImageList punk2, int i2, int dx, int dy, ref Guid riid, ref IntPtr ppv);

            [PreserveSig]
            int Clone(ref Guid riid, ref IntPtr ppv);

            [PreserveSig]
            int GetImageRect(int i, ref RECT prc);

            [PreserveSig]
            int GetIconSize(ref int cx, ref int cy);

            [PreserveSig]
            int SetIconSize(int cx, int cy);

            [PreserveSig]
            int GetImageCount(ref int pi);

            [PreserveSig]
            int SetImageCount(int uNewCount);

            [PreserveSig]
            int SetBkColor(int clrBk, ref int pclr);

            [PreserveSig]
            int GetBkColor(ref int pclr);

            [PreserveSig]
            int BeginDrag(int iTrack, int dxHotspot, int dyHotspot);

            [PreserveSig]
            int EndDrag();

            [PreserveSig]
            int DragEnter(IntPtr hwndLock, int x, int y);

            [PreserveSig]
            int DragLeave(IntPtr hwndLock);

            [PreserveSig]
            int DragMove(int x, int y);

            [PreserveSig]
            int SetDragCursorImage(ref IImageList punk, int iDrag, int dxHotspot, int dyHotspot);

            [PreserveSig]
            int DragShowNolock(int fShow);

            [PreserveSig]
            int GetDragImage(ref POINT ppt, ref POINT pptHotspot, ref Guid riid, ref IntPtr ppv);

            [PreserveSig]
            int GetItemFlags(int i, ref int dwFlags);

            [PreserveSig]
            int GetOverlayImage(int iOverlay, ref int piIndex);

        };


        /// <summary>
        /// Value types that mirror the native structures named in the IImageList method signatures.
        /// </summary>
        struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        struct IMAGEINFO
        {
            public IntPtr hbmImage;
            public IntPtr hbmMask;
            public int Unused1;
            public int Unused2;
            public RECT rcImage;
        }

        struct IMAGELISTDRAWPARAMS
        {
            public int cbSize;
            public IntPtr himl;
            public int i;
            public IntPtr hdcDst;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public int xBitmap; // x offest from the upperleft of bitmap
            public int yBitmap; // y offset from the upperleft of bitmap
            public int rgbBk;
            public int rgbFg; // foreground color
            public int fStyle; // draw style
            public int dwRop; // raster operation code
            public int fState; // image list draw state
            public int Frame;
            public int crEffect;
        }

        struct POINT
        {
            int x;
            int y;
        }

        /// <summary>
        /// Imported by ordinal rather than by name, with the interface returned through the riid
        /// given.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "#727")]
        private extern static int SHGetImageList(uint iImageList, ref Guid riid, out IImageList ppv);


    }

    #endregion


}
