// Stand-in for the outside list control library BrightIdeasSoftware (ObjectListView), not available
// here: a ListView that shows a list of model objects, one row each, with each column's text taken
// from the column's AspectGetter or the model property named by AspectName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public class OLVColumn : ColumnHeader
    {
        public AspectGetterDelegate AspectGetter { get; set; }
        public string AspectName { get; set; }

        /// <summary>
        /// The text this column shows for model.
        /// </summary>
        public string GetStringValue(object model)
        {
            object value = null;
            if (AspectGetter != null) value = AspectGetter(model);
            else if (!string.IsNullOrEmpty(AspectName)) value = model.GetType().GetProperty(AspectName)?.GetValue(model, null);
            return value == null ? "" : value.ToString();
        }
    }

    /// <summary>
    /// A row and the model object it shows.
    /// </summary>
    public class OLVListItem : ListViewItem
    {
        public object RowObject { get; }

        public OLVListItem(object model)
        {
            RowObject = model;
        }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public object Model { get; internal set; }
        public OLVListItem Item { get; internal set; }
    }

    public class ObjectListView : ListView, System.ComponentModel.ISupportInitialize
    {
        private readonly List<object> objects = new List<object>();

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool CellEditUseWholeCell { get; set; }
        /// <summary>
        /// Stored but never drawn in this stub, unlike ObjectListView, which shows it over an empty
        /// list.
        /// </summary>
        public string EmptyListMsg { get; set; }
        /// <summary>
        /// Only stored here, whereas ObjectListView sets the row height from it.
        /// </summary>
        public int RowHeight { get; set; } = -1;
        public bool UseFiltering { get; set; }
        public new bool VirtualMode { get; set; }

        /// <summary>
        /// Raised for each row when it is made, to let the caller colour it.
        /// </summary>
        public event EventHandler<FormatRowEventArgs> FormatRow;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        private OLVListItem MakeItem(object model)
        {
            var item = new OLVListItem(model);
            for (int i = 0; i < Columns.Count; i++)
            {
                string text = Columns[i] is OLVColumn col ? col.GetStringValue(model) : "";
                if (i == 0) item.Text = text;
                else item.SubItems.Add(text);
            }
            FormatRow?.Invoke(this, new FormatRowEventArgs { Model = model, Item = item });
            return item;
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public int GetItemCount()
        {
            return objects.Count;
        }

        public object GetModelObject(int index)
        {
            return index >= 0 && index < objects.Count ? objects[index] : null;
        }

        public object SelectedObject
        {
            get { return SelectedIndices.Count > 0 ? objects[SelectedIndices[0]] : null; }
        }

        public int SelectedIndex
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
        }

        public void AddObject(object model)
        {
            InsertObjects(objects.Count, new[] { model });
        }

        public void AddObjects(ICollection models)
        {
            InsertObjects(objects.Count, models);
        }

        public void InsertObjects(int index, ICollection models)
        {
            BeginUpdate();
            foreach (object model in models)
            {
                objects.Insert(index, model);
                Items.Insert(index, MakeItem(model));
                index++;
            }
            EndUpdate();
        }

        public void RemoveObject(object model)
        {
            int index = objects.IndexOf(model);
            if (index < 0) return;
            objects.RemoveAt(index);
            Items.RemoveAt(index);
        }

        public void UpdateObject(object model)
        {
            int index = objects.IndexOf(model);
            if (index < 0) return;
            bool selected = Items[index].Selected;
            Items[index] = MakeItem(model);
            Items[index].Selected = selected;
        }

        public void ClearObjects()
        {
            objects.Clear();
            Items.Clear();
        }
    }

    /// <summary>
    /// Adds nothing in this stub, unlike ObjectListView, where FastObjectListView is a virtual
    /// list.
    /// </summary>
    public class FastObjectListView : ObjectListView
    {
    }
}
