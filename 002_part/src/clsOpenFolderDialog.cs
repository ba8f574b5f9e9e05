using System;
using System.Windows.Forms;

/// <summary>
/// Asks for a folder. DirectoryPath holds the chosen folder after ShowDialog returns OK.
/// </summary>
public class clsOpenFolderDialog
{
    private String sDirectoryPath = null;

    public String DirectoryPath
    {
        get { return sDirectoryPath; }
    }

    public DialogResult ShowDialog()
    {
        FolderBrowserDialog dlgFolderBrowser = new FolderBrowserDialog();
        DialogResult result = dlgFolderBrowser.ShowDialog();
        if (result == DialogResult.OK)
        {
            sDirectoryPath = dlgFolderBrowser.SelectedPath;
        }
        dlgFolderBrowser.Dispose();
        return result;
    }
}
