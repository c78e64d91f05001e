using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using eltaTia;
using eltaTia.Mod;
using quadaDex;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Two groups, the first with one child. The tree loads them under a root node it adds
        /// itself.
        /// </summary>
        const string TreeXml = "<RootNode><node text='办公' tag='' ImageIndex='0'><node text='文档' tag='' ImageIndex='0' /></node><node text='游戏' tag='' ImageIndex='0' /></RootNode>";

        static ctlTreeView NewTree()
        {
            var form = new Form();
            var tree = new ctlTreeView { Dock = DockStyle.Fill };
            form.Controls.Add(tree);
            // The form is shown so the tree has a handle, which Bounds and PointToScreen need
            // later.
            form.Show();
            tree.LoadFromXMLText(TreeXml);
            return tree;
        }

        [Fact]
        public void Tree_LoadsFromTextAndFile_AndSavesBack() => Ui.Run(() =>
        {
            ctlTreeView tree = NewTree();
            Assert.Equal("根目录", tree.Nodes[0].Text);
            Assert.Equal(new[] { "办公", "游戏" }, new[] { tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text });
            Assert.Equal("文档", tree.Nodes[0].Nodes[0].Nodes[0].Text);
            string saved = tree.SaveToXmlText();

            string file = Path.Combine(Path.GetTempPath(), "tree_" + Guid.NewGuid().ToString("N") + ".xml");
            // Written in gb2312, so LoadFromFile must read that encoding back and give identical
            // text.
            File.WriteAllText(file, saved, System.Text.Encoding.GetEncoding("gb2312"));
            tree.LoadFromFile(file);
            Assert.Equal(saved, tree.SaveToXmlText());

            // Text that is not XML leaves only the empty root.
            tree.LoadFromXMLText("not xml");
            Assert.Single(tree.Nodes);
            Assert.Empty(tree.Nodes[0].Nodes);
        });

        [Fact]
        public void Tree_Groups_AddEditDelete_CancelableEvents_AndMoves() => Ui.Run(() =>
        {
            ctlTreeView tree = NewTree();
            int changes = 0;
            tree.OnDataChange += (s, e) => changes++;
            bool cancel = true;
            // Setting the ref flag to true cancels the add, so the count stays at 2.
            tree.OnBeforeAddGroup += (object s, ref bool c) => c = cancel;
            Ui.Get<ToolStripMenuItem>(tree, "menuAddGroup").PerformClick();
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);

            cancel = false;
            // The dialog handler is registered before the click that shows frmAddTree.
            Ui.OnDialog<frmAddTree>(f => { Ui.Get<TextBox>(f, "TxtName").Text = "工具"; Ui.Get<TextBox>(f, "TxtKeys").Text = "k1"; Ui.Get<Button>(f, "BtnOK").PerformClick(); });
            Ui.Get<ToolStripMenuItem>(tree, "menuAddGroup").PerformClick();
            Ui.Pump();
            TreeNode added = tree.Nodes[0].Nodes[2];
            Assert.Equal("工具", added.Text);
            Assert.Equal("k1", tree.GetNodeItem(added).Keys);

            tree.SelectedNode = added;
            Ui.OnDialog<frmAddTree>(f =>
            {
                Assert.Equal("工具", Ui.Get<TextBox>(f, "TxtName").Text);
                Ui.Get<TextBox>(f, "TxtName").Text = "常用";
                Ui.Get<Button>(f, "BtnOK").PerformClick();
            });
            Ui.Get<ToolStripMenuItem>(tree, "menuEditGroup").PerformClick();
            Ui.Pump();
            Assert.Equal("常用", added.Text);

            // Items are found by the start of their text.
            Func<string, ToolStripItem> menu = text =>
            {
                foreach (ToolStripItem item in tree.ContextMenuStrip.Items) if (item.Text.StartsWith(text)) return item;
                return null;
            };
            // Moves the edited group from index 2 up to 1, then back down to 2.
            menu("向上移一位").PerformClick();
            Assert.Equal("常用", tree.Nodes[0].Nodes[1].Text);
            menu("向下移一位").PerformClick();
            Assert.Equal("常用", tree.Nodes[0].Nodes[2].Text);

            tree.OnBeforeDelGroup += (object s, ref bool c) => c = cancel;
            cancel = true;
            Ui.Get<ToolStripMenuItem>(tree, "menuDelGroup").PerformClick();
            Assert.Equal(3, tree.Nodes[0].Nodes.Count);
            cancel = false;
            // Answers the confirmation with Yes. The cancelled delete before it left three groups.
            Ui.OnDialog<Form>(f => f.DialogResult = DialogResult.Yes);
            Ui.Get<ToolStripMenuItem>(tree, "menuDelGroup").PerformClick();
            Ui.Pump();
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            // The five changes are add, edit, move up, move down and delete. The cancelled add and
            // delete count for none.
            Assert.Equal(5, changes);
        });

        [Fact]
        public void Tree_DragGroupOntoAnother_ButNotIntoItsOwnChild() => Ui.Run(() =>
        {
            ctlTreeView tree = NewTree();
            TreeNode office = tree.Nodes[0].Nodes[0], games = tree.Nodes[0].Nodes[1];
            Func<TreeNode, TreeNode, DragEventArgs> drop = (node, onto) =>
            {
                // DragEventArgs carries screen coordinates, so a point 2 px inside the target is
                // converted.
                Point p = tree.PointToScreen(new Point(onto.Bounds.X + 2, onto.Bounds.Y + 2));
                return new DragEventArgs(new DataObject(node), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move);
            };
            // Dropping a group onto its own child is ignored and the tree is unchanged.
            Ui.Call(tree, "ctlTreeView_DragDrop", tree, drop(office, office.Nodes[0]));
            Assert.Equal("办公", tree.Nodes[0].Nodes[0].Text);
            Ui.Call(tree, "ctlTreeView_DragDrop", tree, drop(games, office));
            Assert.Single(tree.Nodes[0].Nodes);
            // The dropped group becomes the second child of the first group, after its existing
            // child.
            Assert.Equal("游戏", tree.Nodes[0].Nodes[0].Nodes[1].Text);
        });

        [Fact]
        public void Tree_KeysPasswordUsersAndChecks() => Ui.Run(() =>
        {
            ctlTreeView tree = NewTree();
            TreeNode office = tree.Nodes[0].Nodes[0], docs = office.Nodes[0];
            tree.SetNodeItem(office, "a;b", "pwd");
            tree.SetNodeItemForKeys(docs, "b;c");
            tree.SetNodeItemForUser(office, "ann;bob");
            // The user must be in the list and the password must match. "bo", a prefix of "bob",
            // is rejected.
            Assert.True(tree.isHaveAuth(office, "bob", "pwd"));
            Assert.False(tree.isHaveAuth(office, "bo", "pwd"));
            Assert.False(tree.isHaveAuth(office, "bob", "x"));
            // docs was given keys only, so any user with an empty password passes.
            Assert.True(tree.isHaveAuth(docs, "anyone", ""));

            tree.SelectedNode = docs;
            // Returns the node's own keys, then the parent's keys not already present, wrapped in
            // semicolons. For example, b;c plus a gives ";b;c;a;".
            Assert.Equal(";b;c;a;", tree.GetKey());
            // A key that is part of another key is a key of its own.
            tree.SetNodeItemForKeys(docs, "ab;c");
            Assert.Equal(";ab;c;a;b;", tree.GetKey());
            // Duplicates and empty keys are dropped, and the result has a leading semicolon but no
            // trailing one.
            Assert.Equal(";a;b", tree.GetNoSame("a;b;a;;"));
            Assert.Equal(";a;b;", ctlTreeView.FormatKeysInfo("a;;b"));
            // A string of separators alone formats to an empty string.
            Assert.Equal("", ctlTreeView.FormatKeysInfo(";"));

            tree.CheckBoxes = true;
            docs.Checked = true;
            // Checking a child checks every ancestor. Unchecking a parent unchecks its children
            // and, with none left checked, the root too.
            Ui.Call(tree, "ctlTreeView_AfterCheck", tree, new TreeViewEventArgs(docs, TreeViewAction.ByMouse));
            Assert.True(office.Checked && tree.Nodes[0].Checked);
            office.Checked = false;
            Ui.Call(tree, "ctlTreeView_AfterCheck", tree, new TreeViewEventArgs(office, TreeViewAction.ByMouse));
            Assert.False(docs.Checked || tree.Nodes[0].Checked);
        });

        static PrintModEdit NewEditor()
        {
            var form = new Form { Size = new Size(900, 700) };
            var edit = new PrintModEdit { Dock = DockStyle.Fill };
            form.Controls.Add(edit);
            form.Show();
            return edit;
        }

        [Fact]
        public void PrintModEdit_AddsEditsMovesDeletes_SavesAndLoads() => Ui.Run(() =>
        {
            PrintModEdit edit = NewEditor();
            // A name that is already used makes AddControl return null and show a warning titled
            // 提醒.
            myLabel text = edit.AddControl("custom1", "标题", ClsProperty.En_Type.自定义, "", "");
            myLabel date = edit.AddControl("custom2", "日期", ClsProperty.En_Type.自定义, "yyyy-MM-dd", "");
            myLabel field = edit.AddControl("custom3", "姓名", ClsProperty.En_Type.数据字段, "", "Name", "people");
            string warning = null;
            Ui.OnDialog<Form>(f => { warning = f.Text; f.DialogResult = DialogResult.OK; });
            Assert.Null(edit.AddControl("custom1", ClsProperty.En_Type.自定义));
            Assert.Equal("提醒", warning);

            Ui.Call(edit, "Ct_Click", text, EventArgs.Empty);
            var grid = Ui.Get<PropertyGrid>(edit, "propertyGrid1");
            var p = (ClsProperty)grid.SelectedObject;
            p.Title = "新标题";
            // Edits in the grid reach the label only through PropertyValueChanged, so it is called
            // here directly.
            Ui.Call(edit, "propertyGrid1_PropertyValueChanged", grid, null);
            Assert.Equal("新标题", text.Property.Title);

            text.Location = new Point(50, 60);
            // The location is stored in millimetres, converted from pixels.
            Assert.Equal(PrintHelper.Pixeltomm(50), text.Property.Postion.X);

            // Deleting removes the label; the list of loaded names below no longer has custom2.
            Ui.Call(edit, "Ct_KeyDown", date, new KeyEventArgs(Keys.Delete));
            Assert.True(edit.IsDataChanged);

            // Two decimals check that the width survives a save and load exactly.
            Ui.Get<NumericUpDown>(edit, "numWidth").Value = 209.97m;
            // The file sits in a new folder, so SaveToFile must create the folder.
            string file = Path.Combine(Path.GetTempPath(), "mod_" + Guid.NewGuid().ToString("N"), "mod.xml");
            edit.SaveToFile(file);
            PrintModEdit other = NewEditor();
            Assert.Equal(1, other.LoadFromFile(file));
            Assert.Equal(209.97m, Ui.Get<NumericUpDown>(other, "numWidth").Value);
            // A missing file returns 0 and leaves what was loaded before.
            Assert.Equal(0, other.LoadFromFile(file + ".missing"));
            var names = new List<string>();
            foreach (Control c in Ui.Get<PictureBox>(other, "picPreview").Controls) names.Add(c.Name);
            Assert.Equal(new[] { "custom1", "custom3" }, names.ToArray());
            Assert.Equal(edit.SaveControl(), other.SaveControl());
        });
        static int BluePixels(Bitmap bmp)
        {
            int n = 0;
            for (int x = 0; x < bmp.Width; x += 2)
                for (int y = 0; y < bmp.Height; y += 2)
                {
                    Color c = bmp.GetPixel(x, y);
                    // Counts strong blue pixels, sampling every second pixel in each direction.
                    if (c.B > 150 && c.R < 100 && c.G < 100) n++;
                }
            return n;
        }

        [Fact]
        public void SmartPrint_PagesThroughData_ShowsNoPrintOnlyInPreview_AndWarnsWithoutPrinter() => Ui.Run(() =>
        {
            PrintModEdit edit = NewEditor();
            myLabel field = edit.AddControl("custom1", "姓名", ClsProperty.En_Type.数据字段, "", "Name", "people");
            // Five rows at two per page make three pages (2, 2, 1), so HasMorePages reads true,
            // true, false.
            field.Property.PageCount = 2;
            myLabel hidden = edit.AddControl("custom2", "内部备注", ClsProperty.En_Type.自定义, "", "");
            hidden.Property.NoPrint = true;
            hidden.Location = new Point(0, 200);
            string mod = edit.SaveControl();

            var table = new DataTable();
            table.Columns.Add("Name");
            for (int i = 0; i < 5; i++) table.Rows.Add("人" + i);
            var sources = new List<string>();
            var sp = new SmartPrint();
            // The data source is asked for once across all three pages.
            sp.OnDataSet += (string source, out DataTable dt) => { sources.Add(source); dt = table; };
            var pages = new List<bool>();
            int[] blue = new int[2];
            for (int page = 0; page < 3; page++)
            {
                using (var bmp = new Bitmap(400, 400))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    var e = new PrintPageEventArgs(g, new Rectangle(0, 0, 400, 400), new Rectangle(0, 0, 400, 400), null);
                    // Only the first page is drawn as preview. The blue NoPrint drawing appears
                    // there and not on page 2.
                    sp.Print(mod, e, page == 0);
                    pages.Add(e.HasMorePages);
                    if (page < 2) blue[page] = BluePixels(bmp);
                }
            }
            Assert.Equal(new[] { true, true, false }, pages.ToArray());
            Assert.Equal(new[] { "people" }, sources.ToArray());
            Assert.True(blue[0] > 0);
            Assert.Equal(0, blue[1]);

            string title = null;
            Ui.OnDialog<Form>(f => { title = f.Text; f.DialogResult = DialogResult.OK; });
            var noPrinter = new PrintDocument();
            // With an empty printer name, the preview shows a message titled 提示 instead of
            // opening.
            noPrinter.PrinterSettings.PrinterName = "";
            new SmartPrint(noPrinter).ShowPreviewForm();
            Ui.Pump();
            Assert.Equal("提示", title);
        });
        static int PdfCount(string folder)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Length : 0;
        }

        [Fact]
        public void PrintPreview_PrintButton_PrintsToThePrinter_AndThePreviewStillPaints() => Ui.Run(() =>
        {
            PrintModEdit edit = NewEditor();
            Ui.Get<NumericUpDown>(edit, "numWidth").Value = 210;
            Ui.Get<NumericUpDown>(edit, "numHeight").Value = 297;
            edit.AddControl("custom1", "标题", ClsProperty.En_Type.自定义, "", "");
            var sp = new SmartPrint(edit.SaveControl(), new PrintDocument());
            // cups-pdf (the printer PDF that .ci/run adds) writes each job to ~/PDF.
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            int before = PdfCount(pdfs), after = before;
            Ui.OnDialog<frmPrintPreview>(frm =>
            {
                Ui.Get<ToolStripButton>(frm, "BtnPrint").PerformClick();
                // Printing finishes later, so this waits up to 300 × 100 ms, which is 30 s, for a
                // new PDF.
                for (int i = 0; i < 300 && after == before; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    after = PdfCount(pdfs);
                }
                // A paint failure reaches Ui.Run through Application.ThreadException.
                Ui.Get<PrintPreviewControl>(frm, "printPreviewControl1").Refresh();
                frm.Close();
            });
            // The predicate skips the preview form, so only the print dialog is accepted.
            Ui.OnDialog<Form>(dialog => ((Button)dialog.AcceptButton).PerformClick(), f => !(f is frmPrintPreview));
            sp.ShowPreviewForm();
            Assert.True(after > before);
        });

        static void CheckControls(Control c, Action<Control> act)
        {
            act(c);
            foreach (Control child in c.Controls) CheckControls(child, act);
        }

        [Fact]
        public void PrintPreview_PrintsTheChosenPages_AndKeepsItsPageCount() => Ui.Run(() =>
        {
            PrintModEdit edit = NewEditor();
            Ui.Get<NumericUpDown>(edit, "numWidth").Value = 210;
            Ui.Get<NumericUpDown>(edit, "numHeight").Value = 297;
            edit.AddControl("custom1", "姓名", ClsProperty.En_Type.数据字段, "", "Name", "people").Property.PageCount = 1;
            var doc = new PrintDocument();
            SmartPrint sp = null;
            var printed = new List<int>();
            // Records page indices only while really printing, not while drawing the preview.
            doc.PrintPage += (s, e) => { if (!sp.IsPreview) printed.Add(sp.curPageIndex); };
            sp = new SmartPrint(edit.SaveControl(), doc);
            sp.OnDataSet += (string source, out DataTable dt) => { dt = new DataTable(); dt.Columns.Add("Name"); for (int i = 0; i < 3; i++) dt.Rows.Add("人" + i); };
            string title = null;
            Ui.OnDialog<frmPrintPreview>(frm =>
            {
                Ui.Get<ToolStripButton>(frm, "BtnPrint").PerformClick();
                Ui.Get<ToolStripButton>(frm, "BtnNext").PerformClick();
                title = frm.Text;
                frm.Close();
            });
            // Pages 1 to 1 of the print dialog: the first page alone.
            Ui.OnDialog<Form>(dialog =>
            {
                var boxes = new List<TextBox>();
                // Matches the English "Pa&ges" label. The exact type test skips TextBox
                // subclasses, so the first two boxes are "from" and "to".
                CheckControls(dialog, c => { if (c is RadioButton && c.Text == "Pa&ges") ((RadioButton)c).Checked = true; if (c.GetType() == typeof(TextBox)) boxes.Add((TextBox)c); });
                boxes[0].Text = "1";
                boxes[1].Text = "1";
                ((Button)dialog.AcceptButton).PerformClick();
            }, f => !(f is frmPrintPreview));
            sp.ShowPreviewForm();
            // Only page index 0 was printed.
            Assert.Equal(new[] { 0 }, printed.ToArray());
            // Printing keeps the total of 3 pages, and after Next the title counts the current
            // page from 1.
            Assert.Equal("打印预览(共3页,当前第2页)", title);
        });
        [Fact]
        public void PrintPreview_PagesForwardAndBack_WithinTheTotal() => Ui.Run(() =>
        {
            var frm = new frmPrintPreview { _SmartPrint = new SmartPrint { curPageIndex = 2 }, TotalPageCount = 3 };
            var preview = Ui.Get<PrintPreviewControl>(frm, "printPreviewControl1");
            // Next stops at the last page, so StartPage stays at 2 of 3.
            for (int i = 0; i < 3; i++) Ui.Call(frm, "BtnNext_Click", frm, EventArgs.Empty);
            Assert.Equal(2, preview.StartPage);
            Ui.Call(frm, "BtnPrev_Click", frm, EventArgs.Empty);
            Assert.Equal(1, preview.StartPage);
            Assert.Equal("打印预览(共3页,当前第2页)", frm.Text);
            foreach (string button in new[] { "BtnPrint", "BtnPrev", "BtnNext" })
                Assert.Equal(255, ((Bitmap)Ui.Get<ToolStripButton>(frm, button).Image).GetPixel(8, 8).A);
            frm.Dispose();
        });
    }
}
