// A plain stand-in for the commercial grid: a Control that shows the rows of a bound DataTable
// in a Windows Forms ListView, grouped and nested, with only the members that the form calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadGridView : Control, ISupportInitialize
    {
        private readonly ListView list = new ListView { View = View.Details, Dock = DockStyle.Fill };
        private object dataSource;

        public RadGridView()
        {
            this.Controls.Add(this.list);
            this.Columns = new GridViewColumnCollection(this.list);
            this.TableElement = new GridTableElement(this, this.list);
        }

        public GridViewTemplate MasterTemplate { get; } = new GridViewTemplate();
        public GridViewColumnCollection Columns { get; }
        public GridViewRelationCollection Relations { get; } = new GridViewRelationCollection();
        public GroupDescriptorCollection GroupDescriptors { get; } = new GroupDescriptorCollection();
        public GridTableElement TableElement { get; }

        /// <summary>
        /// Each of these flags is only stored in this stub and changes nothing. In Telerik's
        /// RadGridView they change what the grid allows and shows. For example, AutoGenerateColumns
        /// makes Telerik build columns from the data source.
        /// </summary>
        public bool AllowAddNewRow { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool AllowEditRow { get; set; }
        public bool EnableGrouping { get; set; }
        public bool AllowRowResize { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowRowHeaderColumn { get; set; }
        public bool EnableCustomFiltering { get; set; }
        public bool ShowFilteringRow { get; set; }
        public bool EnableHotTracking { get; set; }
        public bool EnableCustomSorting { get; set; }
        public bool AutoExpandGroups { get; set; }

        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                if (!this.TableElement.IsUpdating)
                {
                    this.Rebuild();
                }
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        // Shows the bound rows: each child right below its parent, its first cell indented by its
        // depth (Mono's ListView ignores IndentCount), in one group per value of the group column.
        internal void Rebuild()
        {
            this.list.BeginUpdate();
            this.list.Items.Clear();
            this.list.Groups.Clear();
            // Only a DataTable is shown here, and any other data source leaves the grid empty.
            // Telerik's grid also binds lists and other bindable sources.
            DataTable table = this.dataSource as DataTable;
            if (table != null)
            {
                DataRow[] rows = table.Rows.Cast<DataRow>().ToArray();
                string id = this.Relations.IdColumnName, parentId = this.Relations.ParentIdColumnName;
                IEnumerable<DataRow> topRows = rows;
                ILookup<object, DataRow> children = null;
                if (parentId != null)
                {
                    children = rows.ToLookup(r => r[parentId]);
                    HashSet<object> ids = new HashSet<object>(rows.Select(r => r[id]));
                    topRows = rows.Where(r => !ids.Contains(r[parentId]));
                }
                string[] fields = this.list.Columns.Cast<ColumnHeader>().Select(c => (string)c.Tag).ToArray();
                ColumnHeader groupColumn = this.GroupDescriptors.Expression == null ? null : this.list.Columns[this.GroupDescriptors.Expression];
                string groupField = groupColumn == null ? null : (string)groupColumn.Tag;
                Dictionary<object, ListViewGroup> groups = new Dictionary<object, ListViewGroup>();
                if (groupField != null)
                {
                    foreach (object value in rows.Select(r => r[groupField]).Distinct().OrderBy(v => v))
                    {
                        groups[value] = this.list.Groups.Add(null, groupColumn.Text + ": " + value);
                    }
                }
                List<ListViewItem> items = new List<ListViewItem>();
                void Add(DataRow row, int depth)
                {
                    string[] cells = fields.Select(f => Convert.ToString(row[f])).ToArray();
                    cells[0] = new string(' ', 4 * depth) + cells[0];
                    items.Add(new ListViewItem(cells, groupField == null ? null : groups[row[groupField]]));
                    if (children != null)
                    {
                        foreach (DataRow child in children[row[id]])
                        {
                            Add(child, depth + 1);
                        }
                    }
                }
                foreach (DataRow row in topRows)
                {
                    Add(row, 0);
                }
                this.list.Items.AddRange(items.ToArray());
            }
            this.list.EndUpdate();
        }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        public bool AllowAddNewRow { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class GridViewColumnCollection
    {
        private readonly ListView list;

        internal GridViewColumnCollection(ListView list)
        {
            this.list = list;
        }

        public ColumnHeader this[string name]
        {
            get { return this.list.Columns[name]; }
        }

        // A column shows each row's value of fieldName, kept in its Tag.
        public void Add(string name, string headerText, string fieldName)
        {
            this.list.Columns.Add(name, headerText).Tag = fieldName;
        }
    }

    public class GridViewRelationCollection
    {
        internal string IdColumnName { get; private set; }
        internal string ParentIdColumnName { get; private set; }

        public void Clear()
        {
            this.IdColumnName = this.ParentIdColumnName = null;
        }

        // Nests each row under the row whose idColumnName equals its parentIdColumnName.
        public void AddSelfReference(GridViewTemplate template, string idColumnName, string parentIdColumnName)
        {
            // The template argument is ignored here. In Telerik the self-reference relation is set
            // on the template that is passed in.
            this.IdColumnName = idColumnName;
            this.ParentIdColumnName = parentIdColumnName;
        }
    }

    public class GroupDescriptorCollection
    {
        // The name of the column whose values group the rows; null for no groups.
        public string Expression { get; set; }
    }

    public class GridTableElement
    {
        private readonly RadGridView grid;
        private int updates;

        internal GridTableElement(RadGridView grid, ListView list)
        {
            this.grid = grid;
            this.ViewElement = new GridRowsViewElement(list);
        }

        public GridRowsViewElement ViewElement { get; }

        internal bool IsUpdating
        {
            get { return this.updates > 0; }
        }

        public void BeginUpdate()
        {
            if (this.updates++ == 0)
            {
                this.ViewElement.List.BeginUpdate();
            }
        }

        public void EndUpdate()
        {
            if (--this.updates == 0)
            {
                this.grid.Rebuild();
                this.ViewElement.List.EndUpdate();
            }
        }
    }

    public class GridRowsViewElement
    {
        internal GridRowsViewElement(ListView list)
        {
            this.List = list;
        }

        internal ListView List { get; }

        public void ClearRows()
        {
            this.List.Items.Clear();
        }
    }
}
