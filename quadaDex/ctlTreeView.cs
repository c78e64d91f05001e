/*
 * A WinForms TreeView subclass that loads a group hierarchy from XML text or a file, lets the user
 * add, edit, delete, reorder and drag-move groups through a context menu, and turns the tree back
 * into XML. Each load builds one synthetic top node showing T_FirstShowText; only its descendants
 * are written by SaveToXmlText, and the delete and edit handlers refuse to act on it. Each node's
 * Tag holds text that Storage parses into Keys, Pwd and AuthUser; GetNodeItem reads it and the
 * SetNodeItem family rewrites it. Menu and drag actions raise OnBeforeDataChange before a change
 * and OnDataChange after it, and the OnBefore*Group events let a host cancel an action by setting
 * the ref flag. Mouse-driven checkbox changes spread down to children and up to ancestors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;

namespace quadaDex
{
    /// <summary>
    /// TreeView列导航，树间拖放，密码
    /// A TreeView control of navigation,draging between the nodes,and has password.
    /// </summary>
    public class ctlTreeView : System.Windows.Forms.TreeView
    {
        #region public 类

        /// <summary>
        /// 用户选择时发生
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="User">当前选择的用户</param>
        /// <param name="Cancel">输入框时能否取消</param>
        public delegate void AuthUserHandler(Object sender, ref string User, ref bool Cancel);

        /// <summary>
        /// 操作时发生
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="Cancel">取消当前操作</param>
        public delegate void OptHandler(Object sender, ref bool Cancel);
        #endregion

        #region private 变量
        /// <summary>
        /// Filled by LoadFromXMLText and LoadFromFile and searched by GetNodeInfoById;
        /// SaveToXmlText replaces it with a newly built document, so lookups after a save search
        /// the saved form.
        /// </summary>
        private XmlDocument xmlDoc;
        /// <summary>
        /// Text of the synthetic top node created on each load; changing it affects later loads
        /// only, because the existing top node keeps its text.
        /// </summary>
        private string m_FirstShowText;
        /// <summary>
        /// Read in contextMenuStrip1_Opening, where false cancels the opening of the context menu.
        /// </summary>
        private bool m_ShowMenu;
        #endregion

        #region public 属性
        /// <summary>
        /// 顶结点显示的名称
        /// </summary>
        [Description("显示在第一位的名称")]
        public string T_FirstShowText
        {
            get { return m_FirstShowText; }
            set { m_FirstShowText = value; }
        }

        /// <summary>
        /// 是否显示菜单
        /// </summary>
        [Description("是否显示菜单")]
        public bool T_ShowMenu
        {
            get { return m_ShowMenu; }
            set { m_ShowMenu = value; }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlTreeView()
        {
            xmlDoc = new XmlDocument();
            m_FirstShowText = "根目录";
            m_ShowMenu = true;

            // Must run before the handler wiring below, because it creates the menu items those
            // lines subscribe to.
            InitializeComponent();

            menuAddGroup.Click +=new EventHandler(menuAddGroup_Click);
            menuEditGroup.Click +=new EventHandler(menuEditGroup_Click);
            menuDelGroup.Click +=new EventHandler(menuDelGroup_Click);
            menuGoPreGroup.Click +=new EventHandler(menuGoPreGroup_Click);
            menuGoNextGroup.Click +=new EventHandler(menuGoNextGroup_Click);
            this.MouseClick +=new MouseEventHandler(ctlTreeView_MouseClick);
            this.ContextMenuStrip = contextMenuStrip1;
            this.ItemDrag +=new ItemDragEventHandler(ctlTreeView_ItemDrag);
            this.DragEnter +=new DragEventHandler(ctlTreeView_DragEnter);
            this.DragDrop +=new DragEventHandler(ctlTreeView_DragDrop);
            this.DragOver +=new DragEventHandler(ctlTreeView_DragOver);
            this.AfterCheck +=new TreeViewEventHandler(ctlTreeView_AfterCheck);

            this.HotTracking = true;
            // Keeps the selected node highlighted when the control loses focus.
            this.HideSelection = false;
        }
        #endregion

        #region 对控件节点选中状态的相应操作
        /// <summary>
        /// 当一个节点的状态设置为true时，执行递归算法把其父节点全部设置为true
        /// </summary>
        /// <param name="node">当前节点</param>
        /// <param name="state">true or false</param>
        private void TreeParentChecked(TreeNode node, bool state)
        {
            // Walks from the node's parent up to the top node, setting each ancestor to state; the
            // node itself is untouched. Example: checking C under B under A sets B, then A.
            TreeNode tnTop = node;
            while (true)
            {
                tnTop = tnTop.Parent;
                if (tnTop == null)
                    break;
                else
                    tnTop.Checked = state;
            }
        }

        /// <summary>
        /// 当一个节点的状态发生了改变时，执行此操作，
        /// 把子节点的状态与父节点的状态保持一致
        /// </summary>
        /// <param name="sender">当前节点</param>
        /// <param name="e"></param>
        private void ctlTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (this.CheckBoxes)
            {
                // Only mouse-driven changes spread. The Checked assignments made by
                // TreeParentChecked and setChildNodeCheckedState raise AfterCheck with a non-mouse
                // action, so they are ignored here and the spread does not re-enter this handler.
                if (e.Node.Checked && e.Action == TreeViewAction.ByMouse)
                {
                    TreeParentChecked(e.Node, true);//首先递归设置Tn的所有父节点都被设置为Checked
                    this.setChildNodeCheckedState(e.Node, true);
                }
                else if (!e.Node.Checked && e.Action == TreeViewAction.ByMouse)
                {
                    // bl becomes true if any sibling is still checked; the node itself is already
                    // unchecked. Example: parent P has checked children X and Y. Unchecking Y
                    // leaves P checked; unchecking X afterwards clears P and every ancestor above
                    // it.
                    bool bl = false;
                    TreeNode tnTop = e.Node.Parent;
                    if (tnTop != null)
                    {
                        for (int i = 0; i < tnTop.Nodes.Count; i++)
                        {
                            if (tnTop.Nodes[i].Checked)
                            {
                                bl = true;
                                break;
                            }
                        }
                    }
                    if (!bl)
                    {
                        TreeParentChecked(e.Node, false);//首先递归设置Tn的所有父节点都被设置为未Checked
                    }
                    // In both branches the whole subtree follows the node's new state.
                    this.setChildNodeCheckedState(e.Node, false);
                }
            }
        }

        private void ctlTreeView_DragOver(object sender, DragEventArgs e)
        {
        }
        /// <summary>
        /// 当前是不是child节点
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <param name="child">当前节点</param>
        /// <param name="isIncludeMe">包括自己</param>
        /// <returns></returns>
        public bool isChildNode(TreeNode parent, TreeNode child, bool isIncludeMe)
        {
            // With isIncludeMe the node counts as its own child.
            if (parent == child & isIncludeMe)
                return true;
            // Walks up from child's parent and returns true on reaching parent; a top-level child
            // yields false unless it is the same node.
            TreeNode tn = child.Parent;
            while (tn != null)
            {
                if (tn == parent)
                    return true;
                else
                    tn = tn.Parent;
            }
            return false;
        }

        private void ctlTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // The dragged node arrives under the TreeNode type name, as DoDragDrop in
            // ctlTreeView_ItemDrag placed it.
            TreeNode SelectedNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

            // e.X and e.Y are screen coordinates and are converted to client coordinates before
            // hit-testing.
            System.Drawing.Point point = ((System.Windows.Forms.TreeView)sender).PointToClient(new System.Drawing.Point(e.X, e.Y));
            TreeNode tnTo = this.GetNodeAt(point);
            // A drop on empty space does nothing.
            if (tnTo == null)
                return;
            
            // The move is done by cloning the dragged node with its subtree and removing the
            // original, so the clone is what ends up selected.
            TreeNode newTreeNode = (TreeNode)SelectedNode.Clone();
            //排除自已，子节点与父节点
            if (!this.isChildNode(SelectedNode, tnTo, false) && SelectedNode != tnTo)
            {
                // Reached only when the target is neither the dragged node nor one of its
                // descendants; other drops are ignored without raising events.
                if (OnBeforeDataChange != null)
                {
                    OnBeforeDataChange(this, new EventArgs());
                }
                // The moved node becomes the last child of the target.
                tnTo.Nodes.Insert(tnTo.Nodes.Count, newTreeNode);
                SelectedNode.Remove();
                this.SelectedNode = newTreeNode;
                this.ExpandAll();
                if (OnDataChange != null)
                {
                    OnDataChange(this, new EventArgs());
                }
            }
        }

        private void ctlTreeView_DragEnter(object sender, DragEventArgs e)
        {
            // OnBeforeEditGroup is consulted here too, so a host that cancels editing also blocks
            // drag moves; cancelling returns without setting Effect.
            if (this.OnBeforeEditGroup != null)
            {
                bool bcancel = false;
                this.OnBeforeEditGroup(this, ref bcancel);
                if (bcancel)
                    return;
            }
            //是否为树结点类型
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode"))
            {
                // Only TreeNode data gets a Move effect.
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void ctlTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            //指定鼠标为左键
            if (e.Button == MouseButtons.Left)
            {
                // Only left-button drags start a drag; DoDragDrop does not return until the drop
                // finishes.
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }
        #endregion

        /// <summary>
        /// 双击用户点访件时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAuthUser_DoubleClick(object sender, EventArgs e)
        {
            // The handler gets the box's text by ref and may replace it; setting Cancel to true
            // keeps the box unchanged.
            string Items = ((TextBox)sender).Text;
            bool bl = false;
            if (OnAuthUserSelect != null)
                OnAuthUserSelect(this, ref Items, ref bl);
            if (!bl)
                ((TextBox)sender).Text = Items;
        }

        #region public 事件
        /// <summary>
        /// 选择权限用户时发生
        /// </summary>
        [Description("选择权限用户时发生")]
        public event AuthUserHandler OnAuthUserSelect;

        /// <summary>
        /// 数据变化时发生
        /// </summary>
        [Description("数据变化时发生")]
        public event EventHandler OnDataChange;

        /// <summary>
        /// 数据变化前发生
        /// </summary>
        [Description("数据变化前发生")]
        public event EventHandler OnBeforeDataChange;

        /// <summary>
        /// 在添加分组前发生
        /// </summary>
        [Description("在添加分组前发生")]
        public event OptHandler OnBeforeAddGroup;

        /// <summary>
        /// 在修改分组前发生
        /// </summary>
        [Description("在修改分组前发生")]
        public event OptHandler OnBeforeEditGroup;

        /// <summary>
        /// 在删除分组前发生
        /// </summary>
        [Description("在删除分组前发生")]
        public event OptHandler OnBeforeDelGroup;

        #endregion

        /// <summary>
        /// 是否有权限
        /// </summary>
        /// <param name="tn">当前节点</param>
        /// <param name="user">用户</param>
        /// <param name="pwd">密码</param>
        /// <returns></returns>
        public bool isHaveAuth(TreeNode tn, string user, string pwd)
        {
            // Access needs both tests to pass: AuthUser empty or listing user as a whole entry,
            // and Pwd empty or equal to pwd.
            clsNodeItem ni = GetNodeItem(tn);
            // Wrapping both sides in ';' makes the match whole-entry only. With AuthUser "u1;u12",
            // ";u1;" is found in ";u1;u12;", while ";u2;" is not.
            if ((ni.AuthUser == "") || ((";" + ni.AuthUser + ";").IndexOf(";" + user + ";") >= 0))
            {
                if ((ni.Pwd == "") || (ni.Pwd == pwd))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 点鼠标时必须设置当前选中项，右键菜单操作是基于treenode的
        /// </summary>
        private void ctlTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                TreeView _TreeView = sender as TreeView;
                // Any mouse button selects the node under the cursor, so right-click menu actions
                // work on that node; exceptions are swallowed.
                TreeNode _Node = _TreeView.GetNodeAt(e.Location);
                if (_Node != null)
                    _TreeView.SelectedNode = _Node;
            }
            catch { }
        }

        /// <summary>
        /// 向下移一位
        /// </summary>
        private void menuGoNextGroup_Click(object sender, EventArgs e)
        {
            if (this.SelectedNode == null)
                return;
            TreeNode parentNode = this.SelectedNode;
            // Despite its name, prevNode holds the next sibling here.
            TreeNode prevNode = parentNode.NextNode;
            // No effect when the node is already last.
            if (prevNode != null)
            {
                TreeNode newTreeNode = (TreeNode)parentNode.Clone();
                if (OnBeforeDataChange != null)
                {
                    OnBeforeDataChange(this, new EventArgs());
                }
                // Top-level nodes live in this.Nodes rather than in a parent's collection.
                if (parentNode.Parent == null)
                {
                    // The insert happens before the original is removed, so the index is one past
                    // the next sibling. Siblings [A,B,C], moving A: B.Index is 1, inserting at 2
                    // gives [A,B,A',C], and removing A gives [B,A',C].
                    this.Nodes.Insert(prevNode.Index + 1, newTreeNode);
                }
                else
                {
                    parentNode.Parent.Nodes.Insert(prevNode.Index + 1, newTreeNode);
                }
                parentNode.Remove();
                this.SelectedNode = newTreeNode;
                if (OnDataChange != null)
                {
                    OnDataChange(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 向上移一位
        /// </summary>
        private void menuGoPreGroup_Click(object sender, EventArgs e)
        {
            if (this.SelectedNode == null)
                return;
            TreeNode parentNode = this.SelectedNode;
            // No effect when the node is already first.
            TreeNode prevNode = parentNode.PrevNode;
            if (prevNode != null)
            {
                TreeNode newTreeNode = (TreeNode)parentNode.Clone();
                if (OnBeforeDataChange != null)
                {
                    OnBeforeDataChange(this, new EventArgs());
                }
                if (parentNode.Parent == null)
                {
                    // Inserting at the previous sibling's index puts the clone before it. [A,B,C],
                    // moving C: B.Index is 1, giving [A,C',B,C], then [A,C',B] after the removal.
                    this.Nodes.Insert(prevNode.Index, newTreeNode);
                }
                else
                {
                    parentNode.Parent.Nodes.Insert(prevNode.Index, newTreeNode);
                }
                parentNode.Remove();
                this.SelectedNode = newTreeNode;
                if (OnDataChange != null)
                {
                    OnDataChange(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 删除选中的个体
        /// </summary>
        private void menuDelGroup_Click(object sender, EventArgs e)
        {
            // The cancel event fires before the selection checks, so it is raised even when
            // nothing is selected.
            if (this.OnBeforeDelGroup != null)
            {
                bool bcancel = false;
                this.OnBeforeDelGroup(this, ref bcancel);
                if (bcancel)
                    return;
            }
            if (this.SelectedNode == null)
                return;
            // The top node cannot be deleted.
            if (this.SelectedNode.Parent == null)
                return;
            if (MessageBox.Show("确定要删除选择的分组及下面的个体吗？", "确认对话框", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }
            if (OnBeforeDataChange != null)
            {
                OnBeforeDataChange(this, new EventArgs());
            }
            // Remove drops the node together with its whole subtree.
            this.SelectedNode.Remove();
            if (OnDataChange != null)
            {
                OnDataChange(this, new EventArgs());
            }
        }

        private void menuEditGroup_Click(object sender, EventArgs e)
        {
            if (this.OnBeforeEditGroup != null)
            {
                bool bcancel = false;
                this.OnBeforeEditGroup(this, ref bcancel);
                if (bcancel)
                    return;
            }
            if (this.SelectedNode == null)
                return;
            if (this.SelectedNode.Parent == null)
                return;
            frmAddTree frm = new frmAddTree();
            // 0 opens the dialog with the current text, keys and image filled in, unlike the 1
            // used by menuAddGroup.
            frm.T_IsAdd = 0;
            frm.imageList1 = this.ImageList;
            frm.T_SelectText = SelectedNode.Text;
            frm.T_SelectTag = GetNodeItem(SelectedNode).Keys;
            frm.T_ImageIndex = SelectedNode.ImageIndex;
            frm.ShowDialog(this);
            // Only a Yes result applies the changes.
            if (frm.DialogResult == DialogResult.Yes)
            {
                if (OnBeforeDataChange != null)
                {
                    OnBeforeDataChange(this, new EventArgs());
                }
                this.SelectedNode.Text = frm.T_SelectText;
                // Rewrites only Keys in the Tag, keeping Pwd and AuthUser. It raises
                // OnBeforeDataChange itself, so an edit raises that event twice.
                this.SetNodeItemForKeys(SelectedNode, frm.T_SelectTag);
                this.SelectedNode.ImageIndex = frm.T_ImageIndex;
                // SelectedImageIndex is set to the same value so the icon stays the same when the
                // node is selected.
                this.SelectedNode.SelectedImageIndex = frm.T_ImageIndex;
                if (OnDataChange != null)
                {
                    OnDataChange(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 添加分组
        /// </summary>
        private void menuAddGroup_Click(object sender, EventArgs e)
        {
            if (this.OnBeforeAddGroup != null)
            {
                bool bcancel = false;
                this.OnBeforeAddGroup(this, ref bcancel);
                if (bcancel)
                    return;
            }
            // The new group becomes a child of the selected node, including the top node.
            if (this.SelectedNode == null)
                return;
            frmAddTree frm = new frmAddTree();
            frm.imageList1 = this.ImageList;
            frm.T_IsAdd = 1;
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.Yes)
            {
                if (OnBeforeDataChange != null)
                {
                    OnBeforeDataChange(this, new EventArgs());
                }
                TreeNode tn = new TreeNode();
                tn.Text = frm.T_SelectText;
                // tn.Tag is still null here, which SetNodeItemForKeys treats as empty text before
                // it writes Keys. As with editing, this raises OnBeforeDataChange a second time.
                SetNodeItemForKeys(tn, frm.T_SelectTag);
                tn.ImageIndex = frm.T_ImageIndex;
                tn.SelectedImageIndex = frm.T_ImageIndex;
                this.SelectedNode.Nodes.Add(tn);
                this.ExpandAll();
                if (OnDataChange != null)
                {
                    OnDataChange(this, new EventArgs());
                }
            }
        }

        #region 根据ID提取节点

        /// <summary>
        /// 首先要加载XML文档，然后根据ID返回表示当前节点的XMLELEMENT
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public XmlElement GetNodeInfoById(string id)
        {
            // Matches the first node element at any depth whose guid attribute equals id. The
            // result is null when nothing matches.
            return (XmlElement)xmlDoc.SelectSingleNode("//node[@guid='" + id + "']");;
        }

        /// <summary>
        /// 得到某属性值
        /// </summary>
        /// <param name="element"></param>
        /// <param name="strNode"></param>
        /// <returns></returns>
        public string GetAttrValue(XmlElement element, string strNode)
        {
            try
            {
                // GetAttribute returns "" for a missing attribute; the catch also turns a failure
                // such as a null element into "".
                return element.GetAttribute(strNode);
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region 对树对象当前TreeNode的Tag属性操作
        /// <summary>
        /// 取得NodeItem
        /// </summary>
        /// <param name="tn">TreeNode</param>
        /// <returns>NodeItem</returns>
        public clsNodeItem GetNodeItem(TreeNode tn)
        {
            // A null Tag is treated as empty text.
            string txtTag = "";
            if (tn.Tag != null)
                txtTag = tn.Tag.ToString();
            // The Tag holds a serialized text that Storage reads. The Keys, Pwd and AuthUser
            // attributes are all taken from it.
            Storage csg = new Storage(txtTag);
            // Each use of Storage in this class calls SelectNodeBySet before reading or writing
            // attributes.
            csg.SelectNodeBySet();
            return new clsNodeItem(csg.GetAttrValue(clsNodeItem.字段Keys),
                csg.GetAttrValue(clsNodeItem.字段Pwd),
                csg.GetAttrValue(clsNodeItem.字段AuthUser));
        }

        /// <summary>
        /// 设置NodeItem
        /// </summary>
        /// <param name="tn">TreeNode</param>
        /// <param name="ni">NodeItem</param>
        public void SetNodeItem(TreeNode tn, clsNodeItem ni)
        {
            string txtTag = "";
            if (tn.Tag != null)
                txtTag = tn.Tag.ToString();
            // Read-modify-write: the existing Tag is parsed, only the listed attributes are
            // overwritten and the result is written back, so other stored attributes survive.
            Storage csg = new Storage(txtTag);
            csg.SelectNodeBySet();
            csg.SetAttrValue(clsNodeItem.字段Keys, ni.Keys);
            csg.SetAttrValue(clsNodeItem.字段Pwd, ni.Pwd);
            csg.SetAttrValue(clsNodeItem.字段AuthUser, ni.AuthUser);
            // These setters raise OnBeforeDataChange but not OnDataChange; the Tag changes after
            // the event.
            if (OnBeforeDataChange != null)
            {
                OnBeforeDataChange(this, new EventArgs());
            }
            tn.Tag = csg.GetXMLText();
        }

        /// <summary>
        /// Sets Keys and Pwd and leaves AuthUser as stored.
        /// </summary>
        public void SetNodeItem(TreeNode tn, string Keys, string pwd)
        {
            string txtTag = "";
            if (tn.Tag != null)
                txtTag = tn.Tag.ToString();
            Storage csg = new Storage(txtTag);
            csg.SelectNodeBySet();
            csg.SetAttrValue(clsNodeItem.字段Keys, Keys);
            csg.SetAttrValue(clsNodeItem.字段Pwd, pwd);
            if (OnBeforeDataChange != null)
            {
                OnBeforeDataChange(this, new EventArgs());
            }
            tn.Tag = csg.GetXMLText();
        }

        /// <summary>
        /// Sets only Pwd.
        /// </summary>
        public void SetNodeItem(TreeNode tn, string pwd)
        {
            string txtTag = "";
            if (tn.Tag != null)
                txtTag = tn.Tag.ToString();
            Storage csg = new Storage(txtTag);
            csg.SelectNodeBySet();
            csg.SetAttrValue(clsNodeItem.字段Pwd, pwd);
            if (OnBeforeDataChange != null)
            {
                OnBeforeDataChange(this, new EventArgs());
            }
            tn.Tag = csg.GetXMLText();
        }

        /// <summary>
        /// Sets only Keys; the add and edit dialogs store their tag value through it.
        /// </summary>
        public void SetNodeItemForKeys(TreeNode tn, string Keys)
        {
            string txtTag = "";
            if (tn.Tag != null)
                txtTag = tn.Tag.ToString();
            Storage csg = new Storage(txtTag);
            csg.SelectNodeBySet();
            csg.SetAttrValue(clsNodeItem.字段Keys, Keys);
            if (OnBeforeDataChange != null)
            {
                OnBeforeDataChange(this, new EventArgs());
            }
            tn.Tag = csg.GetXMLText();
        }

        /// <summary>
        /// Sets only AuthUser.
        /// </summary>
        public void SetNodeItemForUser(TreeNode tn, string User)
        {
            string txtTag = "";
            if (tn.Tag != null)
                txtTag = tn.Tag.ToString();
            Storage csg = new Storage(txtTag);
            csg.SelectNodeBySet();
            csg.SetAttrValue(clsNodeItem.字段AuthUser, User);
            if (OnBeforeDataChange != null)
            {
                OnBeforeDataChange(this, new EventArgs());
            }
            tn.Tag = csg.GetXMLText();
        }
        #endregion

        #region 加载String类型的XML内容
        /// <summary>
        /// 递归算法载入
        /// </summary>
        /// <param name="xmlEl"></param>
        /// <param name="nodes"></param>
        private void RecursionTreeControl(XmlNode xmlEl, TreeNodeCollection nodes)
        {
            bool tt = true;
            foreach (XmlNode xn in xmlEl.ChildNodes)
            {
                TreeNode node = new TreeNode();
                try
                {
                    // A stored text of "null" becomes an empty string. A missing text attribute
                    // throws to the outer catch, so the node keeps an empty Text and gets Tag "".
                    node.Text = xn.Attributes["text"].Value == "null" ? "" : xn.Attributes["text"].Value;
                    try
                    {
                        // A missing or non-numeric ImageIndex is swallowed and leaves the default
                        // image index.
                        node.ImageIndex = Convert.ToInt32(xn.Attributes["ImageIndex"].Value);
                        node.SelectedImageIndex = node.ImageIndex;
                    }
                    catch { }
                    // A missing tag attribute also lands in the outer catch and leaves Tag as "".
                    node.Tag = xn.Attributes["tag"].Value;
                }
                catch { node.Tag = ""; }
                // Because tt is always true, recursion happens whenever the XML node has children;
                // the child TreeNodes are filled before the node is added to nodes.
                bool hasCildNode = xn.HasChildNodes;
                if (hasCildNode && tt == hasCildNode)
                {
                    RecursionTreeControl(xn, node.Nodes);
                }
                nodes.Add(node);
            }

        }

        /// <summary>
        /// 根据.
        /// </summary>
        /// <param name="XMLText"></param>
        public void LoadFromXMLText(String XMLText)
        {
            try
            {
                // The tree and the document are both cleared before parsing.
                this.Nodes.Clear();
                xmlDoc.RemoveAll();
                // With no resolver, external DTDs and entities are not fetched during LoadXml.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XMLText);
                // The synthetic top node gets an empty Tag, and the document root's children
                // become its children.
                TreeNode firstNode = this.Nodes.Add(m_FirstShowText);
                firstNode.Tag = "";
                this.RecursionTreeControl(xmlDoc.DocumentElement, firstNode.Nodes);
                this.ExpandAll();
            }
            catch
            {
                // On a parse failure the document falls back to an empty RootNode and the tree
                // holds only the top node.
                xmlDoc.LoadXml(@"<?xml version='1.0' encoding='gb2312'?><RootNode></RootNode>");
                this.Nodes.Add(m_FirstShowText).Tag = "";
            }
            // Selecting the top node gives the menu actions a target right after loading.
            if (this.Nodes.Count > 0)
                this.SelectedNode = this.Nodes[0];
        }
        #endregion

        #region 加载XML文件

        public void LoadFromFile(string Path)
        {
            // Unlike LoadFromXMLText there is no fallback: a Load error propagates to the caller
            // and leaves the tree empty, and the top node created here gets no Tag.
            this.Nodes.Clear();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(Path);
            this.RecursionTreeControl(xmlDoc.DocumentElement, this.Nodes.Add(m_FirstShowText).Nodes);
            this.ExpandAll();
        }
        #endregion

        #region 转换成XML种TreeNode节点类型String
        /// <summary>
        /// 递归算转换String
        /// </summary>
        /// <param name="node"></param>
        private void TransTreeSav(TreeNodeCollection nodes, XmlElement ParXmlnode)
        {
            XmlElement xelRoot;
            foreach (TreeNode node in nodes)
            {
                // Each TreeNode becomes a node element with text, tag and ImageIndex attributes,
                // the names RecursionTreeControl reads, so the output can be loaded again with
                // LoadFromXMLText.
                xelRoot = xmlDoc.CreateElement("node");
                xelRoot.SetAttribute("text", node.Text);
                // Every node below the top must have a non-null Tag here. Nodes made by loading,
                // by menuAddGroup and by the setters all have one, and drag or move clones keep
                // the original's Tag.
                xelRoot.SetAttribute("tag", node.Tag.ToString());
                xelRoot.SetAttribute("ImageIndex", node.ImageIndex.ToString());
                ParXmlnode.AppendChild(xelRoot);
                // Depth-first, so sibling order and nesting are kept in the output.
                if (node.Nodes.Count > 0)
                {
                    TransTreeSav(node.Nodes, xelRoot);
                }
            }
        }

        /// <summary>
        /// 生成XML
        /// </summary>
        /// <returns></returns>
        public String SaveToXmlText()
        {
            // Replaces the shared document, so later GetNodeInfoById calls search this saved form.
            xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(@"<?xml version='1.0' encoding='gb2312'?><RootNode></RootNode>");
            XmlNode SelectRoot = xmlDoc.SelectSingleNode("RootNode");
            // The top node is skipped and only its children are written; at least one top-level
            // node must exist.
            this.TransTreeSav(this.Nodes[0].Nodes, (XmlElement)SelectRoot);
            return xmlDoc.OuterXml;
        }
        #endregion

        #region 操作选中状态的节点
        /// <summary>
        /// 把子节点全部设置选中状态
        /// </summary>
        /// <param name="currNode"></param>
        public void setChildNodeCheckedState(TreeNode currNode, bool state)
        {
            // Depth-first over every descendant. Each assignment raises AfterCheck with a
            // non-mouse action, which ctlTreeView_AfterCheck ignores.
            TreeNodeCollection nodes = currNode.Nodes;
            if (nodes.Count > 0)
                foreach (TreeNode tn in nodes)
                {
                    tn.Checked = state;
                    this.setChildNodeCheckedState(tn, state);
                }
        }

        /// <summary>
        /// 把子节点全部设置反选状态
        /// </summary>
        /// <param name="currNode"></param>
        public void setChildNodeInvertChecked(TreeNode currNode)
        {
            TreeNodeCollection nodes = currNode.Nodes;
            if (nodes.Count > 0)
                foreach (TreeNode tn in nodes)
                {
                    // Each descendant is flipped on its own, so a mixed subtree stays mixed but
                    // inverted; currNode itself is untouched.
                    tn.Checked = !tn.Checked;
                    this.setChildNodeInvertChecked(tn);
                }
        }
        #endregion

        #region 授权用户
        /// <summary>
        ///格式化一下，用户列表
        /// </summary>
        /// <param name="KeyItems">用户列表</param>
        /// <returns>格式化后的用户列表</returns>
        public static string FormatKeysInfo(string KeyItems)
        {
            string ss = KeyItems;
            // Collapses doubled separators, e.g. "a;;b" becomes "a;b".
            ss = ss.Replace(";;", ";");
            // An empty input or a lone separator gives "".
            if (ss == ";")
                ss = "";
            if (ss.Length < 1)
            {
                ss = "";
                return ss;
            }
            // Adds leading and trailing separators so entries can be matched as ";x;": "a;b"
            // becomes ";a;b;".
            if (ss.Substring(0, 1) != ";")
                ss = ";" + ss;
            if (ss.Substring(ss.Length - 1, 1) != ";")
                ss = ss + ";";
            return ss;
        }

        /// <summary>
        /// 返回不重复的字符串
        /// </summary>
        /// <param name="sList"></param>
        /// <returns></returns>
        public string GetNoSame(string sList)
        {
            // Splits on ';', skips empty entries and appends each entry not already present as a
            // whole entry, keeping first-seen order. The result starts with ';' and has no
            // trailing one: "a;;b;a" gives ";a;b".
            string[] ss = sList.Split(";".ToCharArray());
            string ssReturn = "";
            for (int s = 0; s < ss.Length; s++)
            {
                if (ss[s] != "")
                {
                    if ((";" + ssReturn + ";").IndexOf(";" + ss[s] + ";") < 0)
                        ssReturn = ssReturn + ";" + ss[s];
                }
            }
            return ssReturn;
        }

        /// <summary>
        /// 获取树属性
        /// </summary>
        /// <returns></returns>
        public string GetKey()
        {
            // Collects the Keys of the selected node and each ancestor below the top node, nearest
            // first.
            if (this.SelectedNode == null)
                return "";
            if (this.SelectedNode.Parent != null)
            {
                TreeNode tn = this.SelectedNode;
                string items = "";
                while (tn.Parent != null)
                {
                    // Example: selected Keys "k1;k2" under a parent with "k2;k3" gives items
                    // ";k1;k2;;k2;k3". GetNoSame reduces that to ";k1;k2;k3" and FormatKeysInfo
                    // returns ";k1;k2;k3;".
                    items = items + ";" + this.GetNodeItem(tn).Keys;
                    tn = tn.Parent;
                }
                return FormatKeysInfo(GetNoSame(items));
            }
            // With the top node selected the result is "".
            return "";
        }
        #endregion

        #region 系统产生
        /// <summary>
        /// 判断是否显示菜单
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling does not return, so the enable logic below still runs.
            if (!m_ShowMenu)
            {
                e.Cancel = true;
            }
            if (this.SelectedNode == null)
                return;
            // With the top node selected, edit, delete and both moves are disabled, while add
            // stays enabled.
            if (this.SelectedNode.Parent == null)
            {
                menuDelGroup.Enabled = false;
                menuEditGroup.Enabled = false;
                menuGoNextGroup.Enabled = false;
                menuGoPreGroup.Enabled = false;
            }
            else
            {
                // For any other node all four are enabled, even on a first or last node, where the
                // matching move handler does nothing.
                menuDelGroup.Enabled = true;
                menuEditGroup.Enabled = true;
                menuGoNextGroup.Enabled = true;
                menuGoPreGroup.Enabled = true;
            }
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns contextMenuStrip1, so disposing it releases the menu as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Container that owns contextMenuStrip1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuAddGroup;
        private System.Windows.Forms.ToolStripMenuItem menuEditGroup;
        private System.Windows.Forms.ToolStripMenuItem menuDelGroup;
        private System.Windows.Forms.ToolStripMenuItem menuGoPreGroup;
        private System.Windows.Forms.ToolStripMenuItem menuGoNextGroup;
        /// <summary>
        /// Separator between the add, edit and delete items and the two move items.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator menuNo;
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNo = new System.Windows.Forms.ToolStripSeparator();
            this.menuGoPreGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGoNextGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddGroup,
            this.menuEditGroup,
            this.menuDelGroup,
            this.menuNo,
            this.menuGoPreGroup,
            this.menuGoNextGroup});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 120);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // menuAddGroup
            // 
            this.menuAddGroup.Name = "menuAddGroup";
            this.menuAddGroup.Size = new System.Drawing.Size(148, 22);
            this.menuAddGroup.Text = "添加分组(&N)";
            // 
            // menuEditGroup
            // 
            this.menuEditGroup.Name = "menuEditGroup";
            this.menuEditGroup.Size = new System.Drawing.Size(148, 22);
            this.menuEditGroup.Text = "修改当前分组(&R)";
            // 
            // menuDelGroup
            // 
            this.menuDelGroup.Name = "menuDelGroup";
            this.menuDelGroup.Size = new System.Drawing.Size(148, 22);
            this.menuDelGroup.Text = "删除当前分组(&B)";
            // 
            // menuNo
            // 
            this.menuNo.Name = "menuNo";
            this.menuNo.Size = new System.Drawing.Size(145, 6);
            // 
            // menuGoPreGroup
            // 
            this.menuGoPreGroup.Name = "menuGoPreGroup";
            this.menuGoPreGroup.Size = new System.Drawing.Size(148, 22);
            this.menuGoPreGroup.Text = "向上移一位(&C)";
            // 
            // menuGoNextGroup
            // 
            this.menuGoNextGroup.Name = "menuGoNextGroup";
            this.menuGoNextGroup.Size = new System.Drawing.Size(148, 22);
            this.menuGoNextGroup.Text = "向下移一位(&D)";
            // 
            // ctlTreeView
            // 
            this.LineColor = System.Drawing.Color.Black;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
