/*
 * Keeps two lists of icon entries, a general one and one for 32-bit images, each entry tying a
 * source to a native icon handle or an image. Construction decides from the program folder's
 * location whether stale icons may be refreshed, then removes duplicate sources from both lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed partial class IconExtractor
{
    /// <summary>
    /// Each constructor sets one of Handle or Image; the other keeps its default.
    /// </summary>
    private sealed class IconEntry
    {
        public IconSource Source;

        public IntPtr Handle = IntPtr.Zero;

        public Image Image;

        public IconEntry(IconSource source, IntPtr oldIconHandle)
        {
            Source = source;
            Handle = oldIconHandle;
        }

        public IconEntry(IconSource source, Image newIconImage)
        {
            Source = source;
            Image = newIconImage;
        }
    }

    private AppState state;

    private bool availableStaleIconRefresh;

    [DllImport("Shell32.dll", EntryPoint = "ExtractIconEx")]
    public static extern int ExtractIconEx(string szFileName, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, int nIcons);

    private IntPtr[] largeIconInfo = new IntPtr[1];

    private IntPtr[] smallIconInfo = new IntPtr[1];

    private List<IconEntry> iconList = new List<IconEntry>();

    private List<IconEntry> iconList32bpp = new List<IconEntry>();

    public IconExtractor(AppState appState)
    {
        state = appState;
        // Refresh is allowed only when the program folder is outside the Desktop and Documents
        // folders.
        if (!SessionCheck.IsDevDirInsideMonitoredPath())
        {
            availableStaleIconRefresh = true;
        }
        RemoveDuplicateIcons();
    }

    /// <summary>
    /// Drops from each icon list every entry whose source, the same file and index, an earlier
    /// entry of that list already has.
    /// </summary>
    public void RemoveDuplicateIcons()
    {
        RemoveDuplicateIcons(iconList);
        RemoveDuplicateIcons(iconList32bpp);
    }

    private static void RemoveDuplicateIcons(List<IconEntry> entries)
    {
        // Walks backward so that a removal at i does not shift unvisited entries, and keeps the
        // first occurrence: sources A, B, A become A, B.
        for (int i = entries.Count - 1; i > 0; i--)
        {
            for (int j = 0; j < i; j++)
            {
                if (entries[j].Source.IsSameAs(entries[i].Source))
                {
                    entries.RemoveAt(i);
                    break;
                }
            }
        }
    }
}
