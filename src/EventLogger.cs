using Microsoft.Win32;
using System.Windows.Forms;

/// <summary>
/// Keeps named values for the user under the current user's registry key Software\product name.
/// </summary>
public sealed class EventLogger
{
    public static void SaveValue(string name, string value)
    {
        try
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + Application.ProductName);
            key.SetValue(name, value);
            key.Close();
        }
        catch
        {
        }
    }

    /// <summary>Reads a saved value; null where there is none or it can't be read.</summary>
    public static string LoadValue(string name)
    {
        try
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + Application.ProductName);
            if (key == null)
            {
                return null;
            }
            object value = key.GetValue(name);
            key.Close();
            return value as string;
        }
        catch
        {
            return null;
        }
    }
}
