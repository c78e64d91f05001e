// Stand-in for the outside pager control MyPage (not available here): first/previous/next/last
// buttons and a page number box; each page change raises OnPageChange, and GetSQLText is SQLText
// with {recordnum} and {pagesize} filled in for the current page.
using System;
using System.Windows.Forms;

namespace MyPage
{
    public class ctlMyPage : UserControl
    {
        private readonly Button btnFirst = new Button(), btnPre = new Button(), btnNext = new Button(), btnLast = new Button(), btnSkip = new Button();
        private readonly TextBox txtPage = new TextBox { Width = 40 };
        private readonly Label lblTip = new Label { AutoSize = true };
        private int pageSize = 50;
        private int recordCount;

        /// <summary>
        /// Raised after the current page changed.
        /// </summary>
        public event EventHandler OnPageChange;

        public ctlMyPage()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            foreach (Button b in new[] { btnFirst, btnPre, btnNext, btnLast }) b.AutoSize = true;
            btnSkip.AutoSize = true;
            panel.Controls.AddRange(new Control[] { btnFirst, btnPre, btnNext, btnLast, btnSkip, txtPage, lblTip });
            Controls.Add(panel);
            btnFirst.Click += (s, e) => GotoPageIndex(1);
            btnPre.Click += (s, e) => GotoPageIndex(PageIndex - 1);
            btnNext.Click += (s, e) => GotoPageIndex(PageIndex + 1);
            btnLast.Click += (s, e) => GotoPageIndex(PageCount);
            btnSkip.Click += (s, e) => { int p; if (int.TryParse(txtPage.Text, out p)) GotoPageIndex(p); };
        }

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = Math.Max(1, value); ShowTip(); }
        }

        public int RecordCount
        {
            get { return recordCount; }
            set { recordCount = Math.Max(0, value); ShowTip(); }
        }

        public int PageIndex { get; private set; } = 1;

        public int PageCount
        {
            get { return Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }

        public string SQLText { get; set; } = "";
        public string SQLText2 { get; set; } = "";
        public object[] T_Parameters { get; set; }

        public string T_FirstCaption { get { return btnFirst.Text; } set { btnFirst.Text = value; } }
        public string T_PreCaption { get { return btnPre.Text; } set { btnPre.Text = value; } }
        public string T_NextCaption { get { return btnNext.Text; } set { btnNext.Text = value; } }
        public string T_LastCaption { get { return btnLast.Text; } set { btnLast.Text = value; } }
        public string T_SkipCaption { get { return btnSkip.Text; } set { btnSkip.Text = value; } }

        private string tipCaption = "{pageindex}/{pagecount}";

        /// <summary>
        /// Tip text; {pageindex}, {pagecount}, {recordcount} and {pagesize} are filled in.
        /// </summary>
        public string T_TipCaption
        {
            get { return tipCaption; }
            set { tipCaption = value ?? ""; ShowTip(); }
        }

        /// <summary>
        /// SQLText for the current page.
        /// </summary>
        public string GetSQLText
        {
            get
            {
                return SQLText.Replace("{recordnum}", ((PageIndex - 1) * PageSize).ToString())
                    .Replace("{pagesize}", PageSize.ToString());
            }
        }

        /// <summary>
        /// Goes to page index (kept between 1 and PageCount) and raises OnPageChange.
        /// </summary>
        public void GotoPageIndex(int index)
        {
            PageIndex = Math.Min(Math.Max(1, index), PageCount);
            txtPage.Text = PageIndex.ToString();
            ShowTip();
            OnPageChange?.Invoke(this, EventArgs.Empty);
        }

        private void ShowTip()
        {
            lblTip.Text = tipCaption.Replace("{pageindex}", PageIndex.ToString()).Replace("{pagecount}", PageCount.ToString())
                .Replace("{recordcount}", RecordCount.ToString()).Replace("{pagesize}", PageSize.ToString());
        }
    }
}
