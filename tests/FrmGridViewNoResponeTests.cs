using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    // All tests stay in this one class, so that WinForms runs on one thread at a time.
    public class FrmGridViewNoResponeTests
    {
        private static ListView GridList(Form form)
        {
            return form.Controls.OfType<RadGridView>().Single().Controls.OfType<ListView>().Single();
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
    }
}
