// Stand-in for the ObjectListView library (BrightIdeasSoftware): only the members this program
// uses. The list runs in virtual mode: row i is built from the i-th object, each cell from its
// column's AspectGetter (or the property named by AspectName), the row image from the first
// column's ImageGetter and, with ShowImagesOnSubItems on an owner-drawn list, a later column's
// image from its own.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        private List<object> objects = new List<object>();

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public Color AlternateRowBackColor { get; set; }
        public OLVColumn AlwaysGroupByColumn { get; set; }
        public SortOrder AlwaysGroupBySortOrder { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public OLVColumn LastSortColumn { get; set; }
        public SortOrder LastSortOrder { get; set; }
        public bool ShowImagesOnSubItems { get; set; }

        public void BeginInit() { }

        public void EndInit() { FillFreeSpace(); }

        /// <summary>Shows a copy of the collection, so later changes to the caller's list do not reach the view.</summary>
        public void SetObjects(IEnumerable collection)
        {
            SelectedIndices.Clear();
            objects = new List<object>();
            if (collection != null) foreach (object o in collection) objects.Add(o);
            Rebuild();
        }

        public void AddObject(object modelObject)
        {
            objects.Add(modelObject);
            Rebuild();
        }

        // The selection is cleared first: Mono's SelectedIndices.Clear fetches the selected rows.
        public void RemoveObjects(ICollection modelObjects)
        {
            ArrayList remove = new ArrayList(modelObjects);
            SelectedIndices.Clear();
            foreach (object o in remove) objects.Remove(o);
            Rebuild();
        }

        public object SelectedObject
        {
            get { return SelectedIndices.Count == 0 ? null : objects[SelectedIndices[0]]; }
        }

        /// <summary>A new list of the selected rows' objects, in index order.</summary>
        public IList SelectedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (int i in SelectedIndices) list.Add(objects[i]);
                return list;
            }
        }

        /// <summary>Repaints the list; in virtual mode every shown row is rebuilt from its object.</summary>
        public void RefreshItem(OLVListItem olvi)
        {
            Invalidate(true);
        }

        private void Rebuild()
        {
            VirtualListSize = objects.Count;
            Invalidate(true);
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            object row = objects[e.ItemIndex];
            OLVListItem item = new OLVListItem(row);
            for (int c = 0; c < Columns.Count; c++)
            {
                OLVColumn col = Columns[c] as OLVColumn;
                string text = col == null ? "" : col.GetStringValue(row);
                if (c == 0) item.Text = text; else item.SubItems.Add(text);
            }
            OLVColumn first = Columns.Count > 0 ? Columns[0] as OLVColumn : null;
            if (first != null && first.ImageGetter != null)
            {
                object image = first.ImageGetter(row);
                item.ImageIndex = image is int ? (int)image : -1;
            }
            e.Item = item;
            base.OnRetrieveVirtualItem(e);
        }

        // Designers set OwnerDraw on some lists; the stub draws only sub-item images itself.
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) { e.DrawDefault = true; base.OnDrawColumnHeader(e); }

        protected override void OnDrawItem(DrawListViewItemEventArgs e) { e.DrawDefault = View != View.Details; base.OnDrawItem(e); }

        // With ShowImagesOnSubItems, a later column's ImageGetter puts its image before the text.
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            OLVColumn col = e.ColumnIndex > 0 && ShowImagesOnSubItems && SmallImageList != null ? Columns[e.ColumnIndex] as OLVColumn : null;
            object image = col == null || col.ImageGetter == null ? null : col.ImageGetter(objects[e.ItemIndex]);
            if (image is int && (int)image >= 0 && (int)image < SmallImageList.Images.Count)
            {
                bool selected = SelectedIndices.Contains(e.ItemIndex);
                Rectangle r = e.Bounds;
                Size size = SmallImageList.ImageSize;
                using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : BackColor)) e.Graphics.FillRectangle(back, r);
                e.Graphics.DrawImage(SmallImageList.Images[(int)image], r.X + 2, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height);
                r = new Rectangle(r.X + size.Width + 4, r.Y, r.Width - size.Width - 4, r.Height);
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, r, selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            else e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            FillFreeSpace();
        }

        // A column with FillsFreeSpace takes the width the other columns leave.
        private void FillFreeSpace()
        {
            OLVColumn filler = null;
            int used = 0;
            foreach (ColumnHeader h in Columns)
            {
                OLVColumn col = h as OLVColumn;
                if (col != null && col.FillsFreeSpace && filler == null) filler = col; else used += h.Width;
            }
            if (filler != null && ClientSize.Width - used > 20) filler.Width = ClientSize.Width - used;
        }
    }

    public class FastObjectListView : ObjectListView
    {
        public FastObjectListView()
        {
            VirtualMode = true;
        }
    }

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        /// <summary>Returns an int index into the list's SmallImageList, or null for no image.</summary>
        public ImageGetterDelegate ImageGetter { get; set; }
        public BaseRenderer Renderer { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool FillsFreeSpace { get; set; }

        internal string GetStringValue(object rowObject)
        {
            object value = null;
            if (AspectGetter != null)
                value = AspectGetter(rowObject);
            else if (!string.IsNullOrEmpty(AspectName))
                value = rowObject.GetType().GetProperty(AspectName)?.GetValue(rowObject, null);
            return value == null ? "" : value.ToString();
        }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; set; }
    }

    public class BaseRenderer
    {
    }
}
