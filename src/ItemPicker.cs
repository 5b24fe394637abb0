using System.Windows.Forms;

/// <summary>
/// Picks an entry from the word list.
/// </summary>
public sealed class ItemPicker
{
    // PUBLIC

    public ItemPicker() { }

    public static string PickItem(int number)
    {
        // A negative number leaves a negative remainder, e.g. -3 % 10 = -3, so it falls back to
        // the first word.
        int index = number % Words.Entries.Length;
        if (index < 0 || index > Words.Entries.Length - 1)
        {
            return Words.Entries[0];
        }

        return Words.Entries[index];
    }
}
