/// <summary>
/// The word list that ItemPicker picks from.
/// </summary>
internal sealed class Words
{
    public static readonly string[] Entries = new string[] { "Archive", "Backup", "Documents", "Downloads", "Music", "Pictures", "Projects", "Videos" };
}
