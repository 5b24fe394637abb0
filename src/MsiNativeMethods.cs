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

    /// <summary>
    /// Returns the path that an advertised (Windows Installer) shortcut leads to when its component
    /// is installed locally or runs from source; null otherwise, and where the lookup fails, so
    /// that the caller can read the shortcut another way.
    /// </summary>
    public static string GetShortcutTarget(string file)
    {
        try
        {
            StringBuilder productCode = new StringBuilder(39);
            StringBuilder featureId = new StringBuilder(39);
            StringBuilder componentCode = new StringBuilder(39);
            if (MsiGetShortcutTarget(file, productCode, featureId, componentCode) != 0)
            {
                return null;
            }
            int pathSize = 1024;
            StringBuilder path = new StringBuilder(pathSize);
            InstallState state = MsiGetComponentPath(productCode.ToString(), componentCode.ToString(), path, ref pathSize);
            if (state == InstallState.Local || state == InstallState.Source)
            {
                return path.ToString();
            }
        }
        catch
        {
        }
        return null;
    }
}
