using System;
using System.Windows.Forms;

/// <summary>
/// Starts the program: one state and the main window, which selects the entry whose id the
/// first command-line argument gives.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        string targetIndex = null;
        if (args.Length > 0)
        {
            targetIndex = args[0];
        }
        Application.Run(new MainForm(new AppState(), targetIndex));
    }
}
