/*
 * Holds the settings of one printable element, with attributes that group and describe them for a
 * property grid. Content settings cover type, title, format, value, data source, line spacing and
 * paging. Basic settings cover position and size in millimetres, alignment, font size and flags.
 * Top and Left read and write the coordinates of the same stored point that Postion returns, so
 * all three always agree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace eltaTia {
    [DefaultProperty("Name")]
    public class ClsProperty {
        /// <summary>
        /// Marked read-only for the property grid, but code can still set it; myLabel overwrites it
        /// with the control's name on every read.
        /// </summary>
        private string _Name = "";
        [ReadOnly(true), Description("显示的控件ID")]
        public string Name {
            get { return _Name; }
            set { _Name = value; }

        }

        private string _Title = "自定义";
        [Category("内容"),Description("显示的名称,只在类型为自定义时生效")]
        public string Title {
            // For the two declared types the stored text is returned. For any other numeric Type
            // value, the enum member's name is returned, and Enum.GetName gives null for a number
            // outside the declared members.
            get { return (Type == En_Type.自定义 || Type == En_Type.数据字段) ? _Title:Enum.GetName(typeof(En_Type),Type); }
            set { _Title = value; }
        }
        /// <summary>
        /// New elements start as 自定义, so Title initially returns the stored "自定义" text.
        /// </summary>
        private En_Type _Type = En_Type.自定义;
        [Category("内容"), Description("当前控件的类型,当为数据类型时,将对数据进行分行打印")]
        public En_Type Type {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _CustomFormat = "";
        [Category("内容"), Description("显示的内容格式,只在类型为自定义时生效,支持时间格式化")]
        public string CustomFormat {
            get { return _CustomFormat; }
            set { _CustomFormat = value; }
        }
        private string _Value = "";
        [Category("内容"), Description("显示的内容,只在类型为自定义或数据字段，且内容格式为空时生效。当为数据类型时,该值表示数据集合的列名,通常等于表的列名")]
        public string Value {
            get { return _Value; }
            set { _Value = value; }
        }
        /// <summary>
        /// Given in millimetres; a new element uses 2 mm.
        /// </summary>
        private double _LineSpace = 2;
        private int _PageCount = 0;
        private string _DataSource = "";
        [Category("内容"), Description("行距(单位为毫米),只在类型为数据字段时才有效，表示每项数据之间隔开的行距")]
        public double LineSpace {
            get { return _LineSpace; }
            set { _LineSpace = value; }
        }
        [Category("内容"), Description("每页显示的数量,只在类型为数据字段时才有效,为0则表示打印所有数据。")]
        public int PageCount {
            get { return _PageCount; }
            set { _PageCount = value; }
        }
        [Category("内容"), Description("数据源;为空则表示默认数据源.")]
        public string DataSource {
            get { return _DataSource; }
            set { _DataSource = value; }
        }

        /// <summary>
        /// Shared backing store for Postion, Top and Left.
        /// </summary>
        private PointF _postion = new PointF(0, 0);
        [Category("基本属性"), Description("当前控件所属的位置,单位是毫米")]
        public PointF Postion {
            get { return _postion; }
            set { _postion = value; }
        }
        [Category("基本属性"), Description("当前控件所属的距顶部位置,单位是毫米")]
        public float Top {
            get { return _postion.Y; }
            // Writes through the field: PointF is a struct, so changing Y through the Postion
            // getter would only change a copy.
            set { _postion.Y = value; }
        }
        [Category("基本属性"), Description("当前控件所属的距左边位置,单位是毫米")]
        public float Left {
            get { return _postion.X; }
            set { _postion.X = value; }
        }
        [Category("基本属性"), Description("当前字符串显示方式")]
        public HorizontalAlignment Align { get; set; } =HorizontalAlignment.Left;

        private bool _multiline = false;
        [Category("基本属性"), Description("是否允许多行选择")]
        public bool Multiline {
            get { return _multiline; }
            set { _multiline = value; }
        }
        private bool _NoPrint = false;
        [Category("基本属性"), Description("只在预览中打印")]
        public bool NoPrint {
            get { return _NoPrint; }
            set { _NoPrint = value; }
        }
        private float _fontsize = 10f;
        [Category("基本属性"), Description("当前控件字体大小")]
        public float FontSize {
            get { return _fontsize; }
            set { _fontsize = value; }
        }
         

        /// <summary>
        /// Starts as an empty 0 by 0 size until a caller assigns one.
        /// </summary>
        private SizeF _Size = new SizeF();
        [Category("基本属性"), Description("控件大小,单位是毫米")]
        public SizeF Size {
            get { return _Size; }
            set { _Size = value; }
        }
      

        /// <summary>
        /// Members carry explicit values 0 and 12; Title's getter compares against these members.
        /// </summary>
        public enum En_Type { 自定义=0,
             数据字段= 12,
        };
    }
}
