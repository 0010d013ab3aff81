/*
 * Drives FrmGridViewNoRespone through the single ListView inside the stub grid. One test checks
 * the starting columns, widths, empty rows and lone button. The other test clicks the button and
 * pumps messages until timer2 ticks. It then checks the row count, the sorted group headers, the
 * indented nesting and the title. timer2 is read by reflection as a non-public instance field.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    // All tests stay in this one class, so that WinForms runs on one thread at a time.
    public class FrmGridViewNoResponeTests
    {
        /// <summary>
        /// Single throws if the form holds more or fewer than one grid.
        /// </summary>
        private static ListView GridList(Form form)
        {
            return form.Controls.OfType<RadGridView>().Single().Controls.OfType<ListView>().Single();
        }

        private static void PumpUntil(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                // This is checked before each pump, so a tick that never comes fails the test
                // instead of hanging it.
                Assert.True(sw.Elapsed < TimeSpan.FromSeconds(30), "no tick within 30 s");
                Application.DoEvents();
            }
        }

        [Fact]
        public void StartShowsTheFiveColumnsAndNoRows()
        {
            Application.EnableVisualStyles();
            using (FrmGridViewNoRespone form = new FrmGridViewNoRespone())
            {
                form.Show();
                ColumnHeader[] columns = GridList(form).Columns.Cast<ColumnHeader>().ToArray();
                Assert.Equal(new[] { "ID", "ParentID", "Name", "DateTime", "Group" }, columns.Select(c => c.Text));
                Assert.Equal(new[] { 80, 100, 150, 150, 150 }, columns.Select(c => c.Width));
                Assert.Empty(GridList(form).Items);
                Assert.Single(form.Controls.OfType<Button>());
            }
        }

        [Fact]
        public void ButtonTogglesTheTimerAndEachTickShowsTheRowsGroupedAndNested()
        {
            Application.EnableVisualStyles();
            using (FrmGridViewNoRespone form = new FrmGridViewNoRespone())
            {
                form.Show();
                Timer timer2 = (Timer)typeof(FrmGridViewNoRespone).GetField("timer2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                int ticks = 0;
                // Delegates run in the order they were added, so this counter runs after any Tick
                // handler attached earlier.
                timer2.Tick += (sender, e) => ticks++;
                Button button2 = form.Controls.OfType<Button>().Single();

                button2.PerformClick();
                PumpUntil(() => ticks == 1);
                ListView list = GridList(form);
                Assert.Equal(10002, list.Items.Count);
                // Rebuild adds one group per distinct Group value in OrderBy order. That gives
                // twelve headers: Basic, C, web, then web0 to web8.
                Assert.Equal(new[] { "Basic", "C", "web" }.Concat(Enumerable.Range(0, 9).Select(i => "web" + i)).Select(g => "Group: " + g),
                    list.Groups.Cast<ListViewGroup>().Select(g => g.Header));
                Func<ListViewGroup, string[]> rows = g => g.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToArray();
                // Each level of depth indents the first cell by four spaces, so VB6 sits one level
                // under Visual Basic. SubItems[2] is the Name column.
                Assert.Equal(new[] { "9 Visual Basic", "    10 VB6" }, rows(list.Groups[0]));
                Assert.Equal(new[] { "5 Web", "    6 JS", "    7 CSS", "    8 HTML" }, rows(list.Groups[2]));
                // TimeSpan.Parse throws unless the title reads as a time span.
                TimeSpan.Parse(form.Text);

                // A second tick must give the same count, because Rebuild clears the items before
                // adding them again.
                PumpUntil(() => ticks == 2);
                Assert.Equal(10002, list.Items.Count);
                button2.PerformClick();
                Assert.False(timer2.Enabled);
            }
        }
    }
}
