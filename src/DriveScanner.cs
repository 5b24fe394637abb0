/*
 * Builds the list of drive entries under a parent item and remembers a snapshot of each drive so
 * later calls can tell whether the drive set has changed. PopulateDrives adds one computer entry
 * and a separator, then one entry per logical drive to the shared AppState item list, and refills
 * the snapshot list. HasDriveChanges compares the current drives against that snapshot list by
 * count and volume label. Refresh repeats the population under the entry stored with SetRootEntry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Drive Info class.
/// </summary>
public sealed class DriveScanner
{
    /// <summary>
    /// Supplies entry ids, the shared Items list and the folder builder, so drive entries join the
    /// same collection as other producers.
    /// </summary>
    private AppState state;
    /// <summary>
    /// Null until the first PopulateDrives; then one snapshot per logical drive, in enumeration
    /// order.
    /// </summary>
    private List<DriveSnapshot> snapshots;

    /// <summary>
    /// Parent used by Refresh; stays null until SetRootEntry is called.
    /// </summary>
    private FolderItem rootEntry;

    // PUBLIC

    public DriveScanner(AppState appState)
    {
        state = appState;
    }

    public FolderItem GetRootEntry()
    {
        return rootEntry;
    }

    public void SetRootEntry(FolderItem entry)
    {
        rootEntry = entry;
    }

    /// <summary>
    /// return true if the results are a different list
    /// than are curently displayed
    /// </summary>
    /// <returns>true if need to refesh list</returns>
    public bool HasDriveChanges()
    {
        // A scanner that has never populated reports a change, so the first check always triggers
        // a fill.
        if (snapshots == null)
        {
            return true;
        }

        DriveInfo[] drives = GetDriveInfos();
        // For example, three snapshots against four current drives returns true without comparing
        // labels.
        if (drives.Length != snapshots.Count)
        {
            return true;
        }

        bool changed = false;
        for (int i = 0; i < drives.Length; i++)
        {
            // A label that cannot be read is treated as unchanged and the loop moves to the next
            // drive.
            try
            {
                if (drives[i].VolumeLabel != snapshots[i].volumeLabel)
                {
                    changed = true;
                    break;
                }
            }
            catch
            {
            }
        }

        return changed;
    }

    public static string[] GetLogicalDrives()
    {
        return Directory.GetLogicalDrives();
    }

    public static DriveInfo[] GetDriveInfos()
    {
        try
        {
            return DriveInfo.GetDrives();
        }
        catch
        {
        }

        // Null signals that the drive list could not be read.
        return null;
    }

    public void Refresh()
    {
        PopulateDrives(GetRootEntry());
    }

    public void PopulateDrives(FolderItem parent)
    {
        try
        {                
            string[] drives = GetLogicalDrives();

            if (snapshots == null)
            {
                snapshots = new List<DriveSnapshot>();
            }
            else
            {
                // Cleared so the snapshots describe only the latest pass.
                snapshots.Clear();
            }

            // The computer entry and its separator are added before any drive entry.
            FolderItem computerEntry = new FolderItem(state.GetNextId(), parent);
            computerEntry.Name = ResourceLookup.GetString(522511159);
            computerEntry.Path = FolderBuilder.GetSpecialFolderPath(Environment.SpecialFolder.MyComputer);
            computerEntry.SetParentNode(parent);
            state.Items.Add(computerEntry);
            state.GetFolderBuilder().AddSeparator(parent);

            for (int i = 0; i < drives.Length; i++)
            {
                string drive = drives[i];

                FolderItem entry = new FolderItem(state.GetNextId(), parent);
                entry.Path = drive;
                string label = string.Empty;

                // Drives whose path starts with either resource prefix get no DriveInfo, so their
                // label is never read and only the path is shown.
                if (entry.Path.ToUpper().StartsWith(ResourceLookup.GetString(522515663)) || entry.Path.ToUpper().StartsWith(ResourceLookup.GetString(522515668)))
                {
                    entry.Drive = null;
                    entry.Name = string.Format(ResourceLookup.GetString(522507807), entry.Path);
                }
                else
                {
                    entry.Drive = new DriveInfo(entry.Path);

                    // Reading the label can throw; the label then stays empty and the path-only
                    // name is used.
                    try
                    {
                        label = entry.Drive.VolumeLabel;
                    }
                    catch
                    {
                    }
                    if (label != string.Empty)
                    {
                        entry.Name = string.Format(ResourceLookup.GetString(522511284), entry.Path, label);
                    }
                    else
                    {
                        entry.Name = string.Format(ResourceLookup.GetString(522507807), entry.Path);
                    }
                }

                state.Items.Add(entry);
                // Size is recorded as 0; availability is true only when a DriveInfo was created.
                snapshots.Add(new DriveSnapshot(entry.Path, label, 0, entry.Drive != null));
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Per-drive record kept by PopulateDrives and read by HasDriveChanges; the one-argument
    /// constructor leaves the label null.
    /// </summary>
    public sealed class DriveSnapshot
    {
        public string rootName;
        public string volumeLabel;
        public long size;
        public bool isAvailable;

        public DriveSnapshot(string name)
        {
            rootName = name;
        }

        public DriveSnapshot(string name, string label, long driveSize, bool available)
        {
            rootName = name;
            volumeLabel = label;
            size = driveSize;
            isAvailable = available;
        }
    }
}
