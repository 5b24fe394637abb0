using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// String helpers.
/// </summary>
public sealed class StringTools
{
    /// <summary>
    /// The form in which a value is saved: the text protected for the current user, or for the
    /// machine when machineScope is true, as Base64.
    /// </summary>
    public static string SecureStringFromString(string text, bool machineScope)
    {
        DataProtectionScope scope = DataProtectionScope.CurrentUser;
        if (machineScope)
        {
            scope = DataProtectionScope.LocalMachine;
        }
        byte[] protectedBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, scope);
        return Convert.ToBase64String(protectedBytes);
    }
}
