/*
 * Lets a user place print fields as draggable labels over a background picture, edit them in a
 * property grid, and save or load the layout as nested XML text. Labels come from the context menu
 * (named custom1, custom2 and so on) or from LoadControl, and each is wired to the same click, key
 * and size handlers and made draggable by DragControl.MoveControl. Clicking or resizing a label
 * puts its ClsProperty in the grid, and grid edits are applied back to the label found by name.
 * SaveControl writes one node per label with pixel sizes and positions converted to millimetres,
 * then stores that text as the Value attribute of a "print_xml" node beside a "set" node holding
 * page size and picture path; LoadControl reads those two nodes back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;
using quadaDex;
using System.IO;

namespace eltaTia.Mod
{
    public partial class PrintModEdit : UserControl
    {
        /// <summary>
        /// Set to true by adds, deletes, resizes and grid edits; nothing in this class resets it to
        /// false, so any "saved" state has to be cleared by the caller.
        /// </summary>
        public bool IsDataChanged = false;
        public PrintModEdit()
        {
            InitializeComponent();
        }

        #region 控件操作
        /// <summary>
        /// 添加控件到设计框
        /// </summary>
        /// <param name="name">控件名称</param>
        public myLabel AddControl(string name, ClsProperty.En_Type _type)
        {
            // GetControl only finds labels that are direct children of picPreview, so a duplicate
            // name there shows a notice and returns null instead of a label; callers get null in
            // that case.
            if (this.GetControl(name) != null)
            {
                if (System.Windows.Forms.MessageBox.Show("该项已经存在", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) != DialogResult.OK) { }
                return null;
            }
            // The enum member's name becomes the title, and the custom format and value start
            // empty.
            return AddControl(name, Enum.GetName(typeof(ClsProperty.En_Type), _type), _type, "", "");
        }
        /// <summary>
        /// 添加控件
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="title">标题</param>
        /// <param name="sType">类型</param>
        /// <param name="format">自定义格式</param>
        /// <param name="value">自定义值</param>
        public myLabel AddControl(string name, string title, ClsProperty.En_Type sType, string format, string value)
        {
            return AddControl(name, title, sType, format, value, "");
        }

        /// <summary>
        /// The label is created at 100x25 pixels at location (0,0), and Property.Size and
        /// Property.Postion are filled from those pixels in millimetres so the stored geometry
        /// matches the control from the start.
        /// </summary>
        public myLabel AddControl(string name, string title, ClsProperty.En_Type sType, string format, string value, string DataSource)
        {
            IsDataChanged = true;
            myLabel ctl = new myLabel();
            ctl.Size = new System.Drawing.Size(100, 25);//初始大小
            ctl.BackColor = System.Drawing.Color.Transparent;
            ctl.Text = title;
            ctl.Name = name;
            ctl.Parent = picPreview;
            ctl.Cursor = System.Windows.Forms.Cursors.Arrow;
            ctl.Font = new System.Drawing.Font("黑体", 10f, System.Drawing.FontStyle.Regular);//初始字体样式
            ctl.KeyUp += new KeyEventHandler(Ct_KeyUp);
            ctl.KeyDown += new KeyEventHandler(Ct_KeyDown);
            // Handlers are attached after Size is set, so the initial size does not raise
            // Ct_SizeChanged.
            ctl.SizeChanged += new EventHandler(Ct_SizeChanged);
            ctl.Click += new EventHandler(Ct_Click);
            ctl.Property.DataSource = DataSource;
            ctl.Property.Type = sType;
            ctl.Property.Title = title;
            ctl.Property.CustomFormat = format;
            ctl.Property.Value = value;
            ctl.Property.FontSize = ctl.Font.Size;
            ctl.Property.Size = new SizeF(PrintHelper.Pixeltomm(ctl.Size.Width), PrintHelper.Pixeltomm(ctl.Size.Height));
            ctl.Property.Postion = new PointF(PrintHelper.Pixeltomm(ctl.Location.X), PrintHelper.Pixeltomm(ctl.Location.Y));
            //##3 设置可拖动
            DragControl.MoveControl mf = new DragControl.MoveControl(ctl);
            picPreview.Controls.Add(ctl);
            return ctl;
        }
        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        void Ct_KeyUp(object __sender, KeyEventArgs __e)
        {
        }
        /// <summary>
        /// 尺寸改变事件
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        void Ct_SizeChanged(object __sender, EventArgs __e)
        {
            // Any resize, including one from ResetLocationControl, flags a change and shows that
            // label in the grid.
            IsDataChanged = true;
            myLabel ct = (myLabel)__sender;
            LoadProperty(ct);
        }
        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        void Ct_KeyDown(object __sender, KeyEventArgs __e)
        {
            // Delete removes the label from the canvas and clears the grid so it is no longer
            // editing the removed label's properties.
            if (__e.KeyCode == Keys.Delete)
            {
                IsDataChanged = true;
                myLabel _ctl = (myLabel)__sender;
                this.picPreview.Controls.Remove(_ctl);
                this.propertyGrid1.SelectedObject = null;
            }
        }
        /// <summary>
        /// 获取控件
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        private myLabel GetControl(string name)
        {
            // Only the first child with a matching name is checked; if that child is not a myLabel
            // the result is null even if a later child is one.
            foreach (Control ctl in this.picPreview.Controls)
            {
                if (ctl.Name == name)
                {
                    if (ctl is myLabel)
                        return (myLabel)ctl;
                    else
                        return null;
                }
            }
            return null;
        }
        /// <summary>
        /// 载入控件属性到界面
        /// </summary>
        /// <param name="ct">控件</param>
        void LoadProperty(myLabel ct)
        {
            // The grid gets the label's own ClsProperty object, so edits in the grid change the
            // label's Property directly.
            propertyGrid1.SelectedObject = ct.Property;
        }
        /// <summary>
        /// 控件的单机事件
        /// </summary>
        /// <param name="__sender"></param>
        /// <param name="__e"></param>
        private void Ct_Click(object __sender, EventArgs __e)
        {
            myLabel ct = (myLabel)__sender;
            LoadProperty(ct);
        }
        #endregion

        #region 拖放操作
        private void PicPreview_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags carrying a TextBox or a myLabel are accepted, and only as a move.
            if (e.Data.GetDataPresent(typeof(TextBox)) || e.Data.GetDataPresent(typeof(myLabel)))
                e.Effect = DragDropEffects.Move;
        }
        #endregion

        #region 数据操作
        /// <summary>
        /// 按属性恢复控件的位置和大小
        /// </summary>
        /// <returns></returns>
        public string ResetLocationControl()
        {
            Storage xml = new Storage();

            // Each label's pixel size and location are recomputed from its stored millimetre
            // values, e.g. after the picture box is resized for a new background image.
            foreach (Control ctl in picPreview.Controls)
            {
                myLabel _ctl; if ((_ctl = ctl as myLabel) == null) continue;
                _ctl.Size = new System.Drawing.Size(PrintHelper.MMtopixel(_ctl.Property.Size.Width), PrintHelper.MMtopixel(_ctl.Property.Size.Height));
                _ctl.Location = new System.Drawing.Point(PrintHelper.MMtopixel(_ctl.Property.Postion.X), PrintHelper.MMtopixel(_ctl.Property.Postion.Y));
            }

            return xml.GetXMLText();
        }
        /// <summary>
        /// 设定或取设定文本
        /// </summary>
        public string Config
        {
            // Reading serializes the current labels; assigning loads text and adds its labels to
            // any already on the canvas, since LoadControl does not remove existing ones.
            get { return SaveControl(); }
            set { LoadControl(value); }
        }

        /// <summary>
        /// 保存控件
        /// </summary>
        public string SaveControl()
        {
            Storage xml = new Storage();
            foreach (Control ctl in this.picPreview.Controls)
            {
                myLabel _ctl; if ((_ctl = ctl as myLabel) == null) continue;
                // Each label gets its own node keyed by its name, and the following attributes are
                // written onto that node.
                xml.AddNode2("Name", _ctl.Name);
                xml.SetAttrValue("Title", _ctl.Property.Title);
                // Geometry is taken from the control's current pixels, not from Property.Size or
                // Property.Postion, so drags and resizes since the last grid edit are captured.
                xml.SetAttrValue("Width", PrintHelper.Pixeltomm(_ctl.Size.Width));
                xml.SetAttrValue("Height", PrintHelper.Pixeltomm(_ctl.Size.Height));
                // Font size comes from the control's Font, not from Property.FontSize.
                xml.SetAttrValue("FontSize", (double)_ctl.Font.Size);
                xml.SetAttrValue("Left", PrintHelper.Pixeltomm(_ctl.Location.X));
                xml.SetAttrValue("Top", PrintHelper.Pixeltomm(_ctl.Location.Y));
                xml.SetAttrValue("Multiline", _ctl.Property.Multiline);

                xml.SetAttrValue("align", _ctl.AlignStr);
                xml.SetAttrValue("format", _ctl.Property.CustomFormat);
                xml.SetAttrValue("value", _ctl.Property.Value);
                xml.SetAttrValue("sType", (int)_ctl.Property.Type);
                xml.SetAttrValue("LineSpace", _ctl.Property.LineSpace);
                xml.SetAttrValue("PageCount", _ctl.Property.PageCount);
                xml.SetAttrValue("DataSource", _ctl.Property.DataSource);
                xml.SetAttrValue("NoPrint", _ctl.Property.NoPrint);
            }
            // The label list is stored as one string in the Value attribute of the print_xml node,
            // not as child elements of the outer document.
            Storage setxml = new Storage();
            setxml.SelectNode2("id", "set");
            setxml.SetAttrValue("Width", this.numWidth.Value);
            setxml.SetAttrValue("Height", this.numHeight.Value);
            setxml.SetAttrValue("PreviewPicPath", this.txtPicPath.Text);
            setxml.SelectNode2("id", "print_xml");
            setxml.SetAttrValue("Value", xml.GetXMLText());
            return setxml.GetXMLText();
        }
        /// <summary>
        /// 保存到文件
        /// </summary>
        /// <param name="path"></param>
        public void SaveToFile(string path)
        {
            // A bare file name has an empty directory part and skips creation; otherwise a missing
            // folder is created before writing UTF-8 text.
            if (Path.GetDirectoryName(path) != "" && !Directory.Exists(Path.GetDirectoryName(path))) Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, SaveControl(), System.Text.Encoding.UTF8);
        }
        /// <summary>
        /// 载入控件
        /// </summary>
        /// <param name="xml">控件的存储文本</param>
        public void LoadControl(string xml)
        {
            Storage setxml = new Storage(xml);
            setxml.SelectNode2("id", "set");
            // Missing page size defaults to 0.
            this.numWidth.Value = setxml.GetAttrValueByDecimal("Width", 0);
            this.numHeight.Value = setxml.GetAttrValueByDecimal("Height", 0);
            // Setting the path raises txtPicPath_TextChanged when the text changes; if that file
            // exists, the page size just read is replaced by the image's physical size, before any
            // label is added.
            this.txtPicPath.Text = setxml.GetAttrValue("PreviewPicPath", "");
            setxml.SelectNode2("id", "print_xml");
            // The inner label list is parsed from the print_xml node's Value text.
            Storage itemxml = new Storage(setxml.GetAttrValue("Value"));
            foreach (XmlNode fontnode in itemxml.GetList())
            {
                itemxml.SelectNode3(fontnode);
                myLabel mylabel = new myLabel();
                mylabel.Font = new System.Drawing.Font("黑体", (float)itemxml.GetAttrValue("FontSize", 10d), System.Drawing.FontStyle.Regular);
                // Stored millimetres become pixels, defaulting to 50 by 10 mm when attributes are
                // absent.
                mylabel.Size = new System.Drawing.Size(PrintHelper.MMtopixel(itemxml.GetAttrValue("Width", 50d)), PrintHelper.MMtopixel(itemxml.GetAttrValue("Height", 10d)));//新建控件初始大小
                mylabel.Property.Multiline = itemxml.GetAttrValueByBool("Multiline", false);
                // A stored size that converts to 0 pixels falls back to 100x21 on screen so the
                // label stays visible and clickable.
                if (mylabel.Size.Height == 0) mylabel.Height = 21;
                if (mylabel.Size.Width == 0) mylabel.Width = 100;
                // Property keeps the raw millimetre values, even where the on-screen size was
                // replaced by the fallback.
                mylabel.Property.Size = new SizeF((float)itemxml.GetAttrValue("Width", 50d), (float)itemxml.GetAttrValue("Height", 10d));
                mylabel.Location = new Point(PrintHelper.MMtopixel(itemxml.GetAttrValue("Left", 0d)), PrintHelper.MMtopixel(itemxml.GetAttrValue("Top", 0d)));
                mylabel.Property.Postion = new PointF((float)itemxml.GetAttrValue("Left", 0d), (float)itemxml.GetAttrValue("Top", 0d));
                // Negative positions are clamped to the canvas edge on screen only;
                // Property.Postion keeps the stored values.
                if (mylabel.Location.Y < 0) mylabel.Top = 0;
                if (mylabel.Location.X < 0) mylabel.Left = 0;

                ClsProperty.En_Type sType = ClsProperty.En_Type.自定义;
                // If reading the stored type throws, the label stays 自定义.
                try { sType = (ClsProperty.En_Type)itemxml.GetAttrValue("sType", 0); }
                catch { }
                mylabel.Property.Type = sType;
                mylabel.Property.Title = itemxml.GetAttrValue("Title");
                mylabel.Property.LineSpace = itemxml.GetAttrValue("LineSpace", 0d);
                mylabel.Property.PageCount = itemxml.GetAttrValue("PageCount", 0);
                mylabel.Name = itemxml.GetAttrValue("Name");
                mylabel.Parent = picPreview;
                mylabel.BackColor = System.Drawing.Color.Transparent;
                mylabel.Cursor = System.Windows.Forms.Cursors.Arrow;
                mylabel.SetAlign(itemxml.GetAttrValue("align"));
                mylabel.Property.Value = itemxml.GetAttrValue("value");
                mylabel.Property.CustomFormat = itemxml.GetAttrValue("format");
                mylabel.Property.DataSource = itemxml.GetAttrValue("DataSource");
                mylabel.Property.NoPrint = itemxml.GetAttrValue("NoPrint", false);
                mylabel.Property.Type = sType;
                mylabel.Refresh();

                // Handlers are attached only after all geometry is set, so loading does not raise
                // Ct_SizeChanged or set IsDataChanged.
                DragControl.MoveControl mf1 = new DragControl.MoveControl(mylabel);
                mylabel.Click += new System.EventHandler(this.Ct_Click);
                mylabel.KeyUp += new KeyEventHandler(Ct_KeyUp);
                mylabel.KeyDown += new KeyEventHandler(this.Ct_KeyDown);
                mylabel.SizeChanged += new EventHandler(Ct_SizeChanged);
                picPreview.Controls.Add(mylabel);
            }
        }
        /// <summary>
        /// 从文件载入控件
        /// </summary>
        /// <param name="path"></param>
        public int LoadFromFile(string path)
        {
            // Returns 1 after loading or 0 when the file is missing; the text encoding is detected
            // per file by TxtFileEncoder.
            if (File.Exists(path))
            {
                LoadControl(File.ReadAllText(path, TxtFileEncoder.GetEncoding(path)));
                return 1;
            }
            return 0;
        }
        #endregion

        #region 控件属性操作
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            IsDataChanged = true;
            // Assumes the grid is showing a ClsProperty, which LoadProperty always puts there.
            ClsProperty p = (ClsProperty)propertyGrid1.SelectedObject;

            // The label is looked up by the property's Name and redrawn; if no label matches, only
            // the change flag is set.
            myLabel ctl = GetControl(p.Name);
            if (ctl != null)
            {
                ctl.Property = p;
                ctl.Refresh();
            }
        }
        #endregion

        #region 网格信息
        private void btnBrowser_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The application's startup folder is replaced by "<app>" anywhere in the path,
                // and the text is passed through PrintHelper.GetTruePath before the file is
                // opened.
                txtPicPath.Text = openFileDialog1.FileName.Replace(Application.StartupPath, "<app>");
            }
        }

        private void txtPicPath_TextChanged(object sender, EventArgs e)
        {
            // 载入图片
            string picpath = PrintHelper.GetTruePath(txtPicPath.Text);
            // The previous picture is released once replaced, so its file is not kept open.
            Image oldImg = picPreview.Image;
            if (File.Exists(picpath))
            {
                Image img = Image.FromFile(picpath);
                picPreview.Image = img;

                // Physical size is pixels divided by dots per inch, then converted to millimetres;
                // for example 1200 pixels at 300 dpi gives 4 inches for InchesTomm.
                numWidth.Value = Convert.ToDecimal(PrintHelper.InchesTomm(img.Width / Convert.ToDecimal(img.HorizontalResolution)));
                numHeight.Value= Convert.ToDecimal(PrintHelper.InchesTomm(img.Height / Convert.ToDecimal(img.VerticalResolution)));
                // The picture box is sized to the page in pixels, then every label is repositioned
                // from its stored millimetres to match.
                picPreview.Width = PrintHelper.MMtopixel((float)numWidth.Value);
                picPreview.Height = PrintHelper.MMtopixel((float)numHeight.Value);
                ResetLocationControl();
            }
            else picPreview.Image = null;
            // The previous image is disposed only after the new one is assigned, so the picture
            // box never holds a disposed image.
            if (oldImg != null) oldImg.Dispose();
        }


        #endregion


        #region 添加新元素
        /// <summary>
        /// 获取能用的新名称
        /// </summary>
        /// <returns></returns>
        private string GetNewName()
        {
            // Picks the lowest free number; with custom1 and custom3 present, the result is
            // custom2.
            int i = 1; while (true)
            {
                if (GetControl("custom" + i.ToString()) == null) return "custom" + i.ToString();
                i++;
            }
        }

        private void 添加自定义ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name = GetNewName();
            // The title reuses the name's number, so custom2 gets the title 自定义2.
            AddControl(name, "自定义" + name.Replace("custom", ""), ClsProperty.En_Type.自定义, "", "");
        }

        private void 添加数据库字段ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name = GetNewName();
            AddControl(name, "数据字段" + name.Replace("custom", ""), ClsProperty.En_Type.数据字段, "", "");
        }

        private void BtnAddLabel_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The point is in the button's coordinates, so the menu opens directly below its left
            // edge.
            Point p = new Point(0, btn.Height);
            this.contextMenuStrip1.Show(btn, p);
        }
        #endregion
    }
}
