using System.Runtime.InteropServices;
using System.Text;

internal sealed class MsiNativeMethods
{
    private enum InstallState
    {
        /// <summary>
        /// Values mirror the Windows Installer INSTALLSTATE codes; Local and Source mean the
        /// component path can be used.
        /// </summary>
        NotUsed = -7,
        BadConfig = -6,
        Incomplete = -5,
        SourceAbsent = -4,
        MoreData = -3,
        InvalidArg = -2,
        Unknown = -1,
        Broken = 0,
        Advertised = 1,
        Absent = 2,
        Local = 3,
        Source = 4,
        Default = 5
    }

    /// <summary>
    /// Splits an advertised shortcut into product, feature and component codes; the builders must
    /// be sized before the call.
    /// </summary>
    [DllImport("msi.dll", EntryPoint = "MsiGetShortcutTarget", CharSet = CharSet.Auto)]
    private static extern int MsiGetShortcutTarget(string targetFile, StringBuilder productCode, StringBuilder featureId, StringBuilder componentCode);

    /// <summary>
    /// Returns the install state; the size is passed by reference because it is updated by the
    /// call.
    /// </summary>
    [DllImport("msi.dll", EntryPoint = "MsiGetComponentPath", CharSet = CharSet.Auto)]
    private static extern InstallState MsiGetComponentPath(string productCode, string componentCode, StringBuilder componentPath, ref int componentPathBufferSize);

    public MsiNativeMethods()
    {
    }
}
