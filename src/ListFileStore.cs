/*
 * Writes the folder list's current items and its history to two text files beside the program, and
 * reads them back as raw text. Each save rebuilds its whole file from the AppState's folder list,
 * one name-tab-path line per entry. Each load returns the full file content unparsed, so callers
 * split lines and tabs themselves. Each load reads the same file name its matching save writes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WindowControls;

/// <summary>
/// Saves and loads item lists in the program folder
/// </summary>
public sealed class ListFileStore
{
    #region Class Variables

    // Handle to the application state
    private AppState state = null;

    #endregion

    #region Constructor

    public ListFileStore(AppState appState)
    {
        // Both saves call GetFolderList on this object, so it must be non-null before saving;
        // loads never use it.
        state = appState;
    }

    #endregion

    #region Methods

    // Write the items to a file in the program folder, a line an item: its name, a tab, its path
    public bool SaveItems()
    {
        string txtSource = String.Empty;
        foreach (FolderItem item in state.GetFolderList().GetItems())
        {
            // Each entry ends in its own newline and WriteLine adds one more, so two items give
            // three line breaks and an empty list gives a file holding only a newline.
            txtSource += String.Format("{0}\t{1}{2}", item.Name, item.Path, Environment.NewLine);
        }

        string sFilePath = Application.StartupPath;
        string sFileName = @"ReportOfMissedFolders.log";

        // This constructor overwrites any earlier file; write errors throw out of the method, so
        // true is the only value ever returned.
        StreamWriter writer = new StreamWriter(Path.Combine(sFilePath, sFileName));
        writer.WriteLine(txtSource);
        writer.Close();
        writer = null;

        return true;
    }

    // Write the history to a file in the program folder, a line an item: its name, a tab, its path
    public bool SaveHistory()
    {
        string txtSource = String.Empty;
        foreach (FolderItem item in state.GetFolderList().GetHistory())
        {
            txtSource += String.Format("{0}\t{1}{2}", item.Name, item.Path, Environment.NewLine);
        }

        string sFilePath = Application.StartupPath;
        string sFileName = "ReportOfMissedFolders1.log";

        StreamWriter writer = new StreamWriter(Path.Combine(sFilePath, sFileName));
        writer.WriteLine(txtSource);
        writer.Close();
        writer = null;

        return true;
    }

    // Read the saved items, empty if there is no file
    public string LoadItems()
    {
        string txtSource = String.Empty;

        string sFilePath = Application.StartupPath;
        string sFileName = "ReportOfMissedFolders.log";

        string sFile = Path.Combine(sFilePath, sFileName);
        // A missing file yields the empty string, not an error.
        if (File.Exists(sFile))
        {
            StreamReader reader = new StreamReader(sFile);
            txtSource = reader.ReadToEnd();
            reader.Close();
            reader = null;
        }
        return txtSource;
    }

    // Read the saved history, empty if there is no file
    public string LoadHistory()
    {
        string txtSource = String.Empty;

        string sFilePath = Application.StartupPath;
        string sFileName = "ReportOfMissedFolders1.log";

        string sFile = Path.Combine(sFilePath, sFileName);
        if (File.Exists(sFile))
        {
            StreamReader reader = new StreamReader(sFile);
            txtSource = reader.ReadToEnd();
            reader.Close();
            reader = null;
        }
        return txtSource;
    }

    #endregion

}
