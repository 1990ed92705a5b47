/*
 * Checks that the panel's Remove button deletes only the selected rows of its folder list. The
 * test finds the list and the button by name through the panel's nested controls, fills four rows,
 * and clicks once with nothing selected and once with two rows selected.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class FolderListPanelTests
{
    [Fact]
    public void RemoveTakesAwayOnlyTheSelectedRows()
    {
        using (Form form = new Form())
        {
            FolderListPanel panel = new FolderListPanel();
            form.Controls.Add(panel);
            form.Show();
            ListView list = (ListView)panel.Controls.Find("listView_fileFolders", true).Single();
            Button remove = (Button)panel.Controls.Find("buttonRemove", true).Single();
            Assert.Equal("Remove", remove.Text);
            foreach (string path in new[] { "/a", "/b", "/c", "/d" })
            {
                list.Items.Add(path);
            }

            // With no row selected, a click must leave all four rows.
            remove.PerformClick();
            Assert.Equal(4, list.Items.Count);

            // Selecting rows 0 and 2 should leave "/b" and "/d", in their first order.
            list.Items[0].Selected = true;
            list.Items[2].Selected = true;
            remove.PerformClick();
            Assert.Equal(new[] { "/b", "/d" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }
}
