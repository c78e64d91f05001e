/*
 * Lays out a template-driven print job on a PrintDocument. The constructors hook BeginPrint to
 * StartPrint and PrintPage to the page-drawing Print overload. StartPrint clears the per-job table
 * cache and sizes the paper from the template's set node. Each PrintPage then reopens the
 * template, draws fixed texts and data-table columns at their template positions, and decides
 * whether another page follows. Tables come from the OnDataSet event once per DataSource name per
 * job and are kept in dt_list with a read-end flag, which works with curPageIndex and MaxPage to
 * drive paging. IsPreview, set by ShowPreviewForm and cleared by Print, switches the preview-only
 * drawing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using eltaTia.Mod;


namespace eltaTia
{
    public class SmartPrint
    {
        /// <summary>
        /// 定义数据表的访问
        /// </summary>
        /// <param name="DataSource">数据源</param>
        /// <param name="ds">数据表</param>
        public delegate void DataSetHandler(string DataSource, out System.Data.DataTable ds);

        #region 定义属性

        /// <summary>
        /// 模板路径
        /// </summary>
        public string Mod_Xml { get; set; } = ""; 
        /// <summary>
        /// Set by the two document constructors, which also subscribe its events; ShowPreviewForm,
        /// Print and StartPrint all use it, so they need an instance built by one of those
        /// constructors.
        /// </summary>
        private System.Drawing.Printing.PrintDocument _Print_Doc = null;
        //向上或向左边距偏移量
        public int MarginLeft { get; set; } = 0;
        /// <summary>
        /// Both margins are added to a field's Left and Top before any inch conversion, so they are
        /// in the template's millimetre units.
        /// </summary>
        public int MarginTop { get; set; } = 0;
        /// <summary>
        /// 长度单位，是否为英寸，默认为mm
        /// </summary>
        public bool IsInch { get; set; } = false; 
        /// <summary>
        /// When true the page draws the template's background picture and shows NoPrint fields in
        /// blue; when false those fields are left out and no background is drawn.
        /// </summary>
        public bool IsPreview { get; set; } = false;
        /// <summary>
        /// 默认字体
        /// </summary>
        public string FontName { get; set; } = "黑体"; 
        /// <summary>
        /// Zero-based index of the page being drawn; a data field takes rows starting at this index
        /// times its PageCount.
        /// </summary>
        private int _curPageIndex = 0;
        /// <summary>
        /// -1 means there is no last page; see MaxPage.
        /// </summary>
        private int _MaxPage = -1;
        /// <summary>
        /// 纸张名
        /// </summary>
        public string PaperName { get; set; } = "打印内容"; 
        /// <summary>
        /// Used in StartPrint: true passes the template height as the paper width and the template
        /// width as the paper height. The document's own Landscape setting is not changed here.
        /// </summary>
        public bool Landscape { get; set; } = true;
        /// <summary>
        /// 是否打印多页
        /// </summary>
        public bool PrintMorePages { get; set; } = true; 

        /// <summary>
        /// Cache keyed by DataSource name, holding one HashItem per source for the current job.
        /// StartPrint clears it so each job asks OnDataSet again, and it is read at the end of
        /// every page to decide whether more pages follow.
        /// </summary>
        System.Collections.Hashtable dt_list = new System.Collections.Hashtable();


        #endregion

        /// <summary>
        /// 打印控件
        /// </summary>
        /// <param name="mod_xml">模板路径</param>
        /// <param name="Print_Doc"></param>
        public SmartPrint(string mod_xml, System.Drawing.Printing.PrintDocument Print_Doc)
        {
            this.Mod_Xml = mod_xml;
            // The handlers stay subscribed for the life of the document, so StartPrint runs at the
            // start of every job, including each preview render, and the page-drawing Print runs
            // once for every page.
            Print_Doc.BeginPrint += new PrintEventHandler(Print_Doc_BeginPrint);
            Print_Doc.PrintPage += new PrintPageEventHandler(Print_Doc_PrintPage);
            _Print_Doc = Print_Doc;
        }


        /// <summary>
        /// Leaves Mod_Xml empty, so it must be set before the document prints.
        /// </summary>
        public SmartPrint(System.Drawing.Printing.PrintDocument Print_Doc)
        {          
            Print_Doc.BeginPrint += new PrintEventHandler(Print_Doc_BeginPrint);
            Print_Doc.PrintPage += new PrintPageEventHandler(Print_Doc_PrintPage);
            _Print_Doc = Print_Doc;
        }


        public SmartPrint()
        {

        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void ShowPreviewForm()
        {
            // Stops with a message box when the printer settings do not name a usable printer,
            // before any preview is built.
            if (!_Print_Doc.PrinterSettings.IsValid)
            {
                System.Windows.Forms.MessageBox.Show("当前打印机无效。请确认是否已安装打印机。", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // Set before the form opens because the preview control renders the pages through
            // PrintPage, which passes this flag on.
            IsPreview = true;
            frmPrintPreview frm = new frmPrintPreview();
            frm._SmartPrint = this;
            frm.PrintDoc = _Print_Doc;
            // Modal: returns only after the form closes, and the form's print button may have
            // cleared IsPreview in the meantime.
            frm.ShowDialog();
        }


        private void Print_Doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Print(this.Mod_Xml, e, IsPreview);
        }

        private void Print_Doc_BeginPrint(object sender, PrintEventArgs e)
        {
            StartPrint();
        }

        #region 定义打印页相关属性、方法、事件



        /// <summary>
        /// 当前打印页,从0开始
        /// </summary>
        public int curPageIndex
        {
            // Negative values are clamped to 0, so a start index taken from a dialog never falls
            // below the first page.
            set { if (value < 0) _curPageIndex = 0; else _curPageIndex = value; }
            get { return _curPageIndex; }
        }

        /// <summary>
        /// 最后一页
        /// </summary>
        public int MaxPage
        {
            get { return _MaxPage; }
            // Negative values become -1, which means no limit, because paging only checks
            // MaxPage >= 0.
            set { if (value < 0) _MaxPage = -1; else _MaxPage = value; }
        }

        /// <summary>
        /// 要取数据集的事件
        /// </summary>
        [System.ComponentModel.Description("获取数据表时激发")] 
        public event DataSetHandler OnDataSet;


        #endregion


        /// <summary>
        /// Runs on BeginPrint, before the first PrintPage of a job. It forgets cached tables and
        /// sets the paper size, but leaves curPageIndex and MaxPage as the caller set them.
        /// </summary>
        public void StartPrint()
        {
            dt_list.Clear();
            quadaDex.Storage s = new quadaDex.Storage(this.Mod_Xml);

            s.SelectNode2("id", "set");
            // Width and Height default to 0 when missing; they are template millimetres.
            double width = s.GetAttrValue("Width", 0.00);
            double height = s.GetAttrValue("Height", 0.00);

            // PaperSize takes hundredths of an inch, so each size is multiplied by 100 and then
            // converted. In landscape the template height is passed as the paper width.
            PaperSize pz = new PaperSize(PaperName, (int)PrintHelper.MMToInches(height * 100), (int)PrintHelper.MMToInches(width * 100));
            if (!this.Landscape)
                pz = new PaperSize(PaperName, (int)PrintHelper.MMToInches(width * 100), (int)PrintHelper.MMToInches(height * 100));

            _Print_Doc.DefaultPageSettings.PaperSize = pz;
        }


        /// <summary>
        /// 单一文档方式
        /// </summary>
        public void Print()
        {
            // Resets paging so the job starts at the first page with no last-page limit. It also
            // clears IsPreview so the background and NoPrint fields stay off the paper.
            curPageIndex = 0;
            MaxPage = -1;
            IsPreview = false;
            _Print_Doc.PrinterSettings.FromPage = 0;
            // Raises BeginPrint, which runs StartPrint, and then PrintPage until a page reports
            // that no more pages follow.
            _Print_Doc.Print();
        }

        /// <summary>
        /// 打印的方法
        /// </summary>
        /// <param name="mod_xml"></param>
        /// <param name="e"></param>
        /// <param name="isPreview"></param>
        public void Print(string mod_xml, PrintPageEventArgs e, bool isPreview)
        {
          
            // The template is reopened on every page. An exception anywhere in this block ends the
            // drawing of the page without a message, but the paging decision after the block still
            // runs.
            try
            {               

                // Later coordinates are template millimetres, converted to inches field by field
                // when IsInch is set, so they match the page unit chosen here.
                if (IsInch)
                    e.Graphics.PageUnit = GraphicsUnit.Inch;
                else
                    e.Graphics.PageUnit = GraphicsUnit.Millimeter;



                quadaDex.Storage s = new quadaDex.Storage(mod_xml);

                s.SelectNode2("id", "set");
                double width = s.GetAttrValue("Width", 0.00);
                double height = s.GetAttrValue("Height", 0.00);
                
                if (IsInch)
                {
                    width = PrintHelper.MMToInches(width);
                    height = PrintHelper.MMToInches(height);
                }
                // The picture path goes through PrintHelper.GetTruePath; a missing file only skips
                // the background.
                string previewPic = PrintHelper.GetTruePath(s.GetAttrValue("PreviewPicPath", ""));



                s.SelectNode2("id", "print_xml");
                // The print_xml node's Value attribute is loaded as a second template whose nodes
                // are the fields, and GetList returns them in order.
                quadaDex.Storage s_print_xml = new quadaDex.Storage(s.GetAttrValue("Value"));
                System.Xml.XmlNodeList XNList = s_print_xml.GetList();

                if (System.IO.File.Exists(previewPic))//图片不存在忽略
                {
                    // The image is loaded even when not previewing and is disposed right after. In
                    // preview it is drawn stretched to the template's page size from the page
                    // origin.
                    Image img = Image.FromFile(previewPic);
                    if (isPreview) //只在预览是处理，这个为背景图
                    {
                        Bitmap bitmap = (Bitmap)img;
                        e.Graphics.DrawImage(bitmap, 0F, 0f, (float)width, (float)height);
                    }
                    img.Dispose();
                }


                // Each node is one field: a font, a box, a position and one or more strings
                // stacked down the page.
                for (int i = 0; i < XNList.Count; i++)
                {
                    s_print_xml.SelectNode3(XNList[i]);
                    // FontSize defaults to 10. The font is disposed at the end of each field, and
                    // also before a field whose column is missing is skipped.
                    Font font = new Font(this.FontName, (float)s_print_xml.GetAttrValue("FontSize", 10d), System.Drawing.FontStyle.Regular);
                    bool multiline = s_print_xml.GetAttrValueByBool("Multiline", false);
                    // The defaults are a 100 by 21 box at position (0, 0), before the margins are
                    // added.
                    SizeF size = new SizeF((float)s_print_xml.GetAttrValue("Width", 100.00), (float)s_print_xml.GetAttrValue("Height", 21.00));
                    PointF point = new PointF((float)(s_print_xml.GetAttrValue("Left", 0.00) + this.MarginLeft), (float)(s_print_xml.GetAttrValue("Top", 0.00) + this.MarginTop));
                    if (IsInch)
                    {
                        size = new SizeF(PrintHelper.MMToInches(size.Width), PrintHelper.MMToInches(size.Height));
                        point = new PointF(PrintHelper.MMToInches(point.X), PrintHelper.MMToInches(point.Y));
                    }
                    
                    string title = s_print_xml.GetAttrValue("Title");
                    // If reading sType throws, the field stays 自定义. A value that matches no case
                    // below adds no strings, so that field draws nothing.
                    ClsProperty.En_Type enType = ClsProperty.En_Type.自定义;
                    try
                    {
                        enType = (ClsProperty.En_Type)s_print_xml.GetAttrValueByInt("sType", 0);
                    }
                    catch { }

                    System.Collections.Generic.List<string> listStr = new System.Collections.Generic.List<string>();

                    #region 取数据

                    switch (enType)
                    {
                        case ClsProperty.En_Type.自定义:
                            // A non-empty format prints the current date and time in that format;
                            // otherwise the value attribute is used, or the title when the value
                            // is empty.
                            string format = s_print_xml.GetAttrValue("format");
                            if (format == "")
                            {
                                if (s_print_xml.GetAttrValue("value") == "")
                                {
                                    listStr.Add(title);
                                }
                                else listStr.Add(s_print_xml.GetAttrValue("value"));
                            }
                            else listStr.Add(DateTime.Now.ToString(format));
                            break;
                        case ClsProperty.En_Type.数据字段:
                            // Fields without a DataSource add nothing and take no part in paging.
                            string datasouce = s_print_xml.GetAttrValue("DataSource");
                            if (datasouce != "") //datasourece不为空才处理
                            {
                                DataTable ds = new DataTable();
                                HashItem hit = new HashItem();
                                // The first field naming a source in a job raises OnDataSet. With
                                // no handler the empty table is cached, and its missing column
                                // finishes the source at once. Later fields and pages reuse the
                                // same HashItem, so all fields of one source share its ReadEnd
                                // flag.
                                if (!dt_list.ContainsKey(datasouce))
                                {
                                    if (OnDataSet != null)
                                        OnDataSet(datasouce, out ds);
                                    hit.dt = ds;
                                    dt_list.Add(datasouce, hit);
                                }
                                else
                                {
                                    hit = (HashItem)dt_list[datasouce];
                                    if (hit.dt != null) ds = hit.dt;//可能第1页为空
                                }

                                // The value attribute names the column. If the table lacks it, the
                                // source is marked finished so it cannot keep paging open, and the
                                // field is skipped.
                                if (!ds.Columns.Contains(s_print_xml.GetAttrValue("value")))
                                {
                                    hit.ReadEnd = true;
                                    font.Dispose();
                                    continue;
                                }
                                // PageCount is rows per page for this field. Example with 25 rows
                                // and PageCount 10: page 0 takes rows 0–9 and page 1 takes rows
                                // 10–19. On page 2, 3 × 10 = 30 ≥ 25, so rows 20–24 are taken and
                                // the source is finished. With exactly 20 rows, 2 × 10 ≥ 20
                                // finishes on page 1, so no empty page follows.
                                int perPageCount = s_print_xml.GetAttrValue("PageCount", 0);

                                int curIndex = this.curPageIndex * perPageCount;
                                int end = (ds.Rows.Count );

                                // With PageCount 0, the default, curIndex is 0 and end stays at
                                // the row count, so every row is listed and the source finishes on
                                // the first page.
                                if (perPageCount > 0)
                                {
                                    if (((this.curPageIndex + 1) * perPageCount ) >= ds.Rows.Count)
                                    {
                                        end = ds.Rows.Count;
                                        hit.ReadEnd = true;
                                    }
                                    else
                                    {
                                        end = ((this.curPageIndex + 1) * perPageCount);
                                    }
                                }
                                else
                                    hit.ReadEnd = true;
                                dt_list[datasouce] = hit;

                                // A start index at or past the last row adds no strings.
                                for (int m = curIndex; m < end; m++)
                                {
                                    listStr.Add(ds.Rows[m][s_print_xml.GetAttrValue("value")].ToString());
                                }


                            }
                            break;
                    }

                    #endregion


                    #region 打印

                    //获取起始坐标
                    float pointy = point.Y;
                    // Strings stack from the field's Top: each starts at pointy, which then moves
                    // down by the line height plus LineSpace. Example in mm: Top 20, line height 5
                    // and LineSpace 2 put the rows at 20, 27 and 34.
                    for (int j = 0; j < listStr.Count; j++)
                    {
                        point.Y = pointy;
                        string drawstring = listStr[j];


                        // The extra character gives empty strings a real height, so an empty value
                        // is not drawn but still takes up a line.
                        float lineHigh = e.Graphics.MeasureString(drawstring + "有", font).Height;//测出该文本的高度，便于调整多行之间的距离
                        if (drawstring != "")
                        {
                            StringFormat StrF = new StringFormat();
                            Brush br = Brushes.Black;
                            // NoPrint fields show in blue in the preview only. When printing,
                            // continue also skips the line advance.
                            if (s_print_xml.GetAttrValue("NoPrint", false))
                            {
                                if (isPreview)//在预览下可以看到
                                {
                                    br = Brushes.Blue;
                                }
                                else//打印出来为不显示
                                {
                                    StrF.Dispose();
                                    continue;
                                }
                            }
                            //多行打印，multiline值为true或false
                            if (multiline)
                            {
                                // Multiline text wraps inside the field's box, and the box height,
                                // not the text height, becomes the line step.
                                RectangleF rect = new RectangleF(point, size);
                                lineHigh = rect.Height;
                                e.Graphics.DrawString(drawstring, font, br, rect, StrF);
                            }
                            else
                            {
                                // Any other align value keeps the default near alignment.
                                switch (s_print_xml.GetAttrValue("align"))
                                {
                                    case "Left":
                                        StrF.Alignment = StringAlignment.Near;
                                        break;
                                    case "Right":
                                        StrF.Alignment = StringAlignment.Far;
                                        break;
                                    case "Center":
                                        StrF.Alignment = StringAlignment.Center;
                                        break;
                                }
                                // Centred text gets a box at least as wide as the text and exactly
                                // as tall, centred both ways. The widened width carries over to
                                // later strings of the same field.
                                if (StrF.Alignment == StringAlignment.Center)
                                {
                                    SizeF Mysize = e.Graphics.MeasureString(drawstring, font);


                                    if (size.Width < Mysize.Width)
                                    {
                                        size.Width = Mysize.Width;
                                    }
                                    size.Height = Mysize.Height;
                                    RectangleF rect = new RectangleF(point, size);//文件打印位置
                                    StrF.LineAlignment = StrF.Alignment;
                                    e.Graphics.DrawString(drawstring, font, br, rect, StrF);
                                }
                                else
                                {
                                    // When text is drawn at a point, the alignment is relative to
                                    // that point, so Right makes the text end at the field's Left.
                                    e.Graphics.DrawString(drawstring, font, br, point, StrF);
                                }
                            }
                            StrF.Dispose();



                        }
                        // LineSpace is read as an integer template length and converted like the
                        // other lengths.
                        if (IsInch)
                            pointy += lineHigh + PrintHelper.MMToInches(s_print_xml.GetAttrValue("LineSpace", 0));
                        else
                            pointy += lineHigh + s_print_xml.GetAttrValue("LineSpace", 0);
                       

                    }
                    #endregion
                    font.Dispose();
                }
            }
            catch { }


            //是否打印完了
            bool ReadEnd = true;
            // The job ends only when every cached source is finished. With no data fields the
            // cache is empty, so each job has a single page.
            foreach (System.Collections.DictionaryEntry di in dt_list)
            {
                HashItem li = (HashItem)di.Value;
                if (!li.ReadEnd) { ReadEnd = false; break; }
            }
            if (ReadEnd)
                e.HasMorePages = false;
            else
            {
                if (this.MaxPage >= 0)
                {
                    // A MaxPage of 0 or more stops the job after the page with that index, even if
                    // data remains.
                    if (this.curPageIndex >= MaxPage)
                    {
                        e.HasMorePages = false;
                        return;
                    }
                }
                e.HasMorePages = true;
                // Advanced only when another page follows, so after a job it holds the index of
                // the last page drawn, which the preview form reads to get its page count.
                this.curPageIndex++;
            }
        }


    }
    
    /// <summary>
    /// Per-source cache entry holding the table from OnDataSet and whether its rows are used up;
    /// during a job ReadEnd is only ever set to true.
    /// </summary>
    class HashItem
    {
        public DataTable dt = new DataTable();
        public bool ReadEnd = false;
    }
}
