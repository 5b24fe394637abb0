// Stand-in for the Internet Explorer shell object library (SHDocVw), which is COM and not on this
// machine: ShellWindows is only a field's type in FolderCollector, so this is a plain empty class.

namespace SHDocVw
{
    /// <summary>The shell's open windows; empty stand-in.</summary>
    public class ShellWindows
    {
    }
}
