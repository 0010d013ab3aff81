/*
 * A form that shows a Telerik grid of parent and child rows grouped by a text column, and that
 * rebuilds its whole data set on a timer to time the rebuild. The constructor sets up the grid's
 * columns, its grouping and a self-reference relation from ID to ParentID. GetTableSchema supplies
 * a fresh empty table, and each timer tick fills one with about ten thousand rows before binding
 * it to the grid. The button turns the three-second timer on and off, and each tick's elapsed time
 * is written to the title bar.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;
using System.Data;

namespace WindowsFormsApplication1
{
    public partial class FrmGridViewNoRespone : Form
    {
        /// <summary>
        /// Holds the table currently bound to the grid; each tick replaces it with a newly filled
        /// one.
        /// </summary>
        private DataTable table = null;
        public FrmGridViewNoRespone()
        {
            InitializeComponent();

            table = new DataTable();

            this.radGridView1.AllowAddNewRow = false;
            this.radGridView1.AllowColumnReorder = false;
            this.radGridView1.AllowDeleteRow = false;
            this.radGridView1.AllowDragToGroup = true;
            this.radGridView1.AllowEditRow = false;
            this.radGridView1.EnableGrouping = true;
            this.radGridView1.AllowRowResize = false;
            // Columns are not generated from the data source, so the five columns below are added
            // by hand with the same names as the table's columns.
            this.radGridView1.AutoGenerateColumns = false;
            this.radGridView1.ShowGroupPanel = true;
            this.radGridView1.ShowRowHeaderColumn = false;
            this.radGridView1.EnableCustomFiltering = true;
            this.radGridView1.ShowFilteringRow = false;
            this.radGridView1.EnableHotTracking = false;
            this.radGridView1.EnableCustomSorting = true;
            this.radGridView1.AutoExpandGroups = true;
          
            this.radGridView1.Columns.Add("ID", "ID", "ID");
            this.radGridView1.Columns.Add("ParentID", "ParentID", "ParentID");
            this.radGridView1.Columns.Add("Name", "Name", "Name");
            this.radGridView1.Columns.Add("DateTime", "DateTime", "DateTime");
            this.radGridView1.Columns.Add("Group", "Group", "Group");

            this.radGridView1.Columns["ID"].Width = 80;
            this.radGridView1.Columns["ParentID"].Width = 100;
            this.radGridView1.Columns["Name"].Width = 150;
            this.radGridView1.Columns["DateTime"].Width = 150;
            this.radGridView1.Columns["Group"].Width = 150;

            table.Clear();
            table = this.GetTableSchema();

            this.radGridView1.DataSource = table;
            this.radGridView1.Relations.Clear();

            // Groups the top-level rows by the Group column, so rows sharing a value such as
            // "web2" appear under one group header.
            this.radGridView1.GroupDescriptors.Expression = "Group";
            // Nests each row under the row whose ID equals its ParentID; rows with ParentID 0 stay
            // at the top level because no row has ID 0.
            this.radGridView1.Relations.AddSelfReference(this.radGridView1.MasterTemplate, "ID", "ParentID");
        }
        /// <summary>
        /// Returns a new, empty table on every call. The column order matters, because the ticks
        /// fill rows by position, so index 0 is ID and index 4 is Group.
        /// </summary>
        private DataTable GetTableSchema()
        {
            DataTable tableschema = new DataTable
            {
                Columns = { 
                         { "ID", typeof(int) }
                        , { "ParentID", typeof(int)}
                        , { "Name", typeof(string) }
                        , { "DateTime", typeof(DateTime) }
                        , { "Group", typeof(string) }

                }
            };

            return tableschema;
        }

        /// <summary>
        /// The Windows Forms timer raises Tick on the UI thread, so the build and the Invoke calls
        /// below all run on that thread.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            Stopwatch sw = new Stopwatch();
            sw.Reset();
            sw.Start();

            table = this.GetTableSchema();
            // Suspends notifications, index upkeep and constraint checks until EndLoadData, which
            // keeps the bulk row load cheaper.
            table.BeginLoadData();

            DataRow dr1 = table.NewRow();

            dr1[0] = 9; dr1[1] = 0; dr1[2] = "Visual Basic"; dr1[3] = DateTime.Now; dr1[4] = "Basic";
            table.Rows.Add(dr1);
            dr1 = table.NewRow();
            dr1[0] = 10; dr1[1] = 9; dr1[2] = "VB6"; dr1[3] = DateTime.Now; dr1[4] = "Basic";
            table.Rows.Add(dr1);
            table.Rows.Add(1, 0, "C/C++", DateTime.Now, "C");
            table.Rows.Add(2, 1, "VC++", DateTime.Now, "C");
            table.Rows.Add(3, 1, "BC++", DateTime.Now, "C");
            table.Rows.Add(4, 1, "TC", DateTime.Now, "C");

            table.Rows.Add(5, 0, "Web", DateTime.Now, "web");
            table.Rows.Add(6, 5, "JS", DateTime.Now, "web");
            table.Rows.Add(7, 5, "CSS", DateTime.Now, "web");
            table.Rows.Add(8, 5, "HTML", DateTime.Now, "web");

            // Each pass adds one parent and three children, so i runs 11, 15, … 9999: 2498 passes
            // and 9992 rows, plus the ten rows above. i % 9 spreads them over the groups web0 to
            // web8.
            for (int i = 11; i < 10000; i = i + 4)
            {
                // For example, i = 11 gives s = "2": row 11 "Web2" is a top-level row, and rows 12
                // to 14 are its children, all in group web2.
                string s = (i % 9).ToString();
                table.Rows.Add(i, 0, "Web" + s, DateTime.Now, "web" + s);
                table.Rows.Add(i + 1, i, "JS", DateTime.Now, "web" + s);
                table.Rows.Add(i + 2, i, "CSS", DateTime.Now, "web" + s);
                table.Rows.Add(i + 3, i, "HTML", DateTime.Now, "web" + s);
            }

            table.EndLoadData();

            Console.WriteLine("NO RESPONSE?  -->>>");

            this.radGridView1.Invoke(new Action(() => 
            {
                // BeginUpdate and EndUpdate hold off the grid's redrawing while the old view rows
                // are cleared and the new table is bound.
                this.radGridView1.TableElement.BeginUpdate();
                this.radGridView1.TableElement.ViewElement.ClearRows();
                this.radGridView1.DataSource = table;
                this.radGridView1.TableElement.EndUpdate();
            }));

            Console.WriteLine("NO RESPONSE?  <<< ---");
            
            // The elapsed time covers both filling the table and rebinding the grid.
            this.Invoke(new Action(() => this.Text = sw.Elapsed.ToString()));
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Each click flips the timer, so the first click starts the rebuilds and the next one
            // stops them.
            this.timer2.Enabled = !this.timer2.Enabled;
        }
    }
}
