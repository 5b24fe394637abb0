/// <summary>
/// Enumerations for entry kinds and entry options: FolderKind picks an entry's default name, and
/// SEPARATOR entries get no tree node.
/// </summary>
public sealed class ShellFolderKinds
{
    public ShellFolderKinds()
    {
    }

    public enum FolderKind
    {
        NONE = -1,
        SHORTCUT,
        PERSONAL_FOLDERS,
        RECENT_FOLDERS,
        SYSTEM_FOLDERS,
        DRIVES,
        SETTINGS,
        ORGANIZE_FOLDERS,
        FOLDERS_FORM,
        DESKTOP_FOLDERS,
        MY_DOCUMENTS_FOLDERS,
        LINKS_FOLDERS,
        /// <summary>
        /// Explicit values: ABOUT is 997, EXIT 998, SEPARATOR 999.
        /// </summary>
        ABOUT = 997,
        EXIT,
        SEPARATOR
    }

    public enum ItemOption
    {
        None = 0
    }

    public enum SortOrder
    {
        None = -1
    }

    public enum DisplayMode
    {
        Default = 7
    }
}
