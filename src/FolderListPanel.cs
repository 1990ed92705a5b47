/*
 * Lets the user build a list of folder paths with Add and Remove buttons. It also keeps a display
 * mode in _mode, set and read through the Mode pair, which the Start handler switches on.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
public sealed partial class FolderListPanel : UserControl
{
    public FolderListPanel()
    {
        InitializeComponent();
    }

    public DisplayMode Mode()
    {
        return _mode;
    }

    public void Mode(DisplayMode value)
    {
        _mode = value;
    }

    private void buttonAdd_Click(object sender, EventArgs e)
    {
        // Let the user pick a folder and add it to the list.
        DialogResult dialogResult = folderBrowserDialog1.ShowDialog();
        if (dialogResult == DialogResult.OK)
        {
            listView_fileFolders.Items.Add(folderBrowserDialog1.SelectedPath);
        }
    }

    private void buttonRemove_Click(object sender, EventArgs e)
    {
        if (listView_fileFolders.SelectedIndices.Count >= 1)
        {
            // Removal goes from the last selected index down, so each removal only shifts rows
            // after it and the lower indices still to be removed stay valid. With rows 1 and 3
            // selected, row 3 goes first and row 1 is unchanged.
            for (int x = listView_fileFolders.SelectedIndices.Count - 1; x >= 0; x--)
            {
                int n = listView_fileFolders.SelectedIndices[x];
                listView_fileFolders.Items.RemoveAt(n);
            }
        }
    }

    private void buttonSnapshot_Click(object sender, EventArgs e)
    {
        switch (Mode())
        {
            case DisplayMode.FileDiscrepancies:
                {

                    break;
                }
            case DisplayMode.RegistryDiscrepancies:
                {

                    break;
                }

            default:
                // Any other mode, StorageLocations included, ends here with an exception.
                throw new ArgumentOutOfRangeException();
        }
    }
}
