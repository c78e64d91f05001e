/*
 * Shows a SmartPrint document in a modal print preview with page buttons and a print button.
 * SmartPrint.ShowPreviewForm sets PrintDoc and _SmartPrint before ShowDialog. Load then attaches
 * the document to the preview control and both dialogs and subscribes EndPrint, which FormClosed
 * removes again. Each preview render ends in EndPrint, which turns SmartPrint's final page index
 * into TotalPageCount, and the previous and next buttons keep StartPage within that count. The
 * print button passes the dialog's page range to SmartPrint as a start index and last index before
 * printing the same document.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace eltaTia
{
    /// <summary>
    /// Summary description for frmPrintPreview.
    /// </summary>
    public class frmPrintPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load and FormClosed use it without a check.
        /// </summary>
        private System.Drawing.Printing.PrintDocument m_PrintDoc;
        /// <summary>
        /// Stays zero until the first preview render ends, so the next button does nothing before
        /// then.
        /// </summary>
        private int m_TotalPageCount;
        /// <summary>
        /// Read by EndPrint and the print button; it must be the SmartPrint whose handlers drive
        /// PrintDoc.
        /// </summary>
        public SmartPrint _SmartPrint = null; 

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BtnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ToolStripButton BtnSetting;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton BtnPrev;
        private System.Windows.Forms.ToolStripButton BtnNext;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public frmPrintPreview()
		{
			InitializeComponent();			
		}

        /// <summary>
        /// 待打印文档
        /// </summary>
        [System.ComponentModel.Description("打印文档")]
        public System.Drawing.Printing.PrintDocument PrintDoc
        {
            get { return m_PrintDoc; }
            set { m_PrintDoc = value; }
        }

      
        /// <summary>
        /// 页码
        /// </summary>
        [System.ComponentModel.Description("总页数")]
        public int TotalPageCount
        {
            get { return m_TotalPageCount; }
            set  { m_TotalPageCount = value; }
        }

        

		private void frmPrintPreview_Load(object sender, System.EventArgs e)
		{
            try
            {
                // Preview renders start from page 0 in the printer settings.
                m_PrintDoc.PrinterSettings.FromPage = 0;
                // Removed in FormClosed so that later jobs on the same document do not update this
                // form after it has closed.
                m_PrintDoc.EndPrint += new PrintEventHandler(Print_Doc_EndPrint);//打印完成
                //
                printPreviewControl1.Document = m_PrintDoc;
                printDialog1.Document = m_PrintDoc;
                pageSetupDialog1.Document = m_PrintDoc;
                // Shows pages at full size; AutoZoom is off in the designer.
                printPreviewControl1.Zoom = 1.0;
                this.Text = "打印预览";

            }
            catch
            {
                // Any failure while attaching the document ends up here and is reported as a
                // missing printer.
                MessageBox.Show("没有安装打印机。","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }

		}

        public void Print_Doc_EndPrint(object sender, PrintEventArgs e)
        {
            // SmartPrint only advances curPageIndex when another page follows, so after a run it
            // holds the last page's zero-based index. For example, three pages leave it at 2, so
            // the count is 3. A print job (IsPreview false) ends here too and is not counted.
            if (!_SmartPrint.IsPreview) return;
            TotalPageCount = _SmartPrint.curPageIndex + 1;
            // StartPage counts from zero, so one is added for the page shown.
            this.Text = "打印预览(共" + (_SmartPrint.curPageIndex + 1).ToString() + "页," +
                       "当前第" + (this.printPreviewControl1.StartPage + 1).ToString() + "页)";
        }

        /// <summary>
		/// 打印
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void BtnPrint_Click(object sender, System.EventArgs e)
		{
			this.printPreviewControl1.Document.PrinterSettings.FromPage= 0;

			printDialog1.AllowSomePages = true;
			DialogResult result=  printDialog1.ShowDialog();
			// Cancelling leaves SmartPrint's paging and IsPreview as they were.
			if(result == DialogResult.OK)
			{
                // Printing outside preview mode leaves out the background picture and the blue
                // NoPrint fields.
                _SmartPrint.IsPreview = false;
                // StartPrint, run on BeginPrint, resets only the cached tables, so the start index
                // and last index set here decide which pages the job draws.
                if (printDialog1.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
                {
                    // The dialog counts pages from 1; the start page index and the last page index
                    // count from 0.
                    _SmartPrint.curPageIndex = printDialog1.PrinterSettings.FromPage - 1;
                    // Example: pages 2 to 3 give start index 1 and last index 2, so data fields
                    // begin at row PageCount and the job stops after index 2.
                    _SmartPrint.MaxPage = printDialog1.PrinterSettings.ToPage - 1;
                }
                else
                {
                    _SmartPrint.curPageIndex = 0;
                    // -1 means no upper limit. SmartPrint only stops early when MaxPage is 0 or
                    // more.
                    _SmartPrint.MaxPage = -1;
                }
				// Print raises BeginPrint, which clears SmartPrint's cached tables so OnDataSet is
				// called again for this job.
				// Mono's preview leaves its own controller on the document: print with the standard one.
				this.printPreviewControl1.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
				this.printPreviewControl1.Document.Print();
			}
		}

        /// <summary>
        /// 页面设置对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSetting_Click(object sender, System.EventArgs e)
        {
            // Invalidating makes the preview render again, which runs the document's print events
            // and so makes SmartPrint reload its tables. The button is hidden in the designer.
            this.printPreviewControl1.Document.DefaultPageSettings.Landscape = true;
            printPreviewControl1.InvalidatePreview();
        }

        /// <summary>
        /// 向前翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrev_Click(object sender, System.EventArgs e)
        {
            // Stops at the first page, and the title is refreshed even when the page does not
            // change.
            if(this.printPreviewControl1.StartPage>0)
            {
                this.printPreviewControl1.StartPage-=1;
            }
            this.Text = "打印预览(共" + TotalPageCount.ToString() + "页," +
                      "当前第" + (this.printPreviewControl1.StartPage + 1).ToString() + "页)";
        }

        /// <summary>
        /// 向后翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNext_Click(object sender, System.EventArgs e)
        {
            // TotalPageCount - 1 is the last page counted from zero.
            if(this.printPreviewControl1.StartPage<this.TotalPageCount-1)
            {
                this.printPreviewControl1.StartPage+= 1;
            }
            this.Text = "打印预览(共" + TotalPageCount.ToString() + "页," +
                        "当前第" + (this.printPreviewControl1.StartPage + 1).ToString() + "页)";
            
        }

        private void frmPrintPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method on the same form equals the one added in Load, so
            // this removes it.
            m_PrintDoc.EndPrint -= new PrintEventHandler(Print_Doc_EndPrint);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintPreview));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnSetting = new System.Windows.Forms.ToolStripButton();
            this.BtnPrev = new System.Windows.Forms.ToolStripButton();
            this.BtnNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnPrint,
            this.toolStripSeparator1,
            this.BtnSetting,
            this.BtnPrev,
            this.BtnNext,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(856, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // BtnPrint
            // 
            this.BtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("BtnPrint.Image")));
            this.BtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(23, 22);
            this.BtnPrint.Text = "打印";
            this.BtnPrint.ToolTipText = "打印";
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnSetting
            // 
            this.BtnSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnSetting.Image = ((System.Drawing.Image)(resources.GetObject("BtnSetting.Image")));
            this.BtnSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSetting.Name = "BtnSetting";
            this.BtnSetting.Size = new System.Drawing.Size(23, 22);
            this.BtnSetting.Text = "打印设置";
            this.BtnSetting.ToolTipText = "打印设置";
            this.BtnSetting.Visible = false;
            this.BtnSetting.Click += new System.EventHandler(this.BtnSetting_Click);
            // 
            // BtnPrev
            // 
            this.BtnPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPrev.Image = ((System.Drawing.Image)(resources.GetObject("BtnPrev.Image")));
            this.BtnPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.Size = new System.Drawing.Size(23, 22);
            this.BtnPrev.Text = "上一页";
            this.BtnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnNext.Image = ((System.Drawing.Image)(resources.GetObject("BtnNext.Image")));
            this.BtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(23, 22);
            this.BtnNext.Text = "下一页";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Blue;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(167, 22);
            this.toolStripLabel1.Text = "注意:蓝色表示只在预览中显示";
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.AutoZoom = false;
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 25);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(856, 483);
            this.printPreviewControl1.TabIndex = 4;
            this.printPreviewControl1.Zoom = 1D;
            // 
            // printDialog1
            // 
            this.printDialog1.AllowSelection = true;
            this.printDialog1.AllowSomePages = true;
            this.printDialog1.ShowHelp = true;
            this.printDialog1.UseEXDialog = true;
            // 
            // frmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 508);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPrintPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "预览";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrintPreview_FormClosed);
            this.Load += new System.EventHandler(this.frmPrintPreview_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
