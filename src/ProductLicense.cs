using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The program's licence and trial state. The maker's key check can't be had here: this
/// stand-in refuses every key (SetBoundLicenseKey), so the program stays unlicensed and each key
/// entered is treated as invalid.
/// </summary>
public sealed class ProductLicense
{
    private const int TrialDays = 30;

    private const string FirstStartName = "FirstStart";

    private const string DateFormat = "yyyy-MM-dd";

    public bool UnlicensedVersion = true;

    /// <summary>Days left in the trial; below zero after its end.</summary>
    public int DaysRemaining;

    public bool TrialPeriodExpired;

    /// <summary>
    /// This machine's licence request ID: four groups of four hex digits, made from a hash of the
    /// machine name, and the user's name, joined by '~'.
    /// </summary>
    public string LicenseKey;

    public string NameOnLicense = string.Empty;

    public string BoundLicenseKey = string.Empty;

    /// <summary>
    /// Saves the trial's first day at the first start and reads it at each; a saved day that
    /// can't be read counts as long past.
    /// </summary>
    public ProductLicense()
    {
        LicenseKey = CreateRequestId();
        DateTime firstStart = DateTime.Today;
        string savedFirstStart = EventLogger.LoadValue(FirstStartName);
        if (savedFirstStart == null)
        {
            EventLogger.SaveValue(FirstStartName, firstStart.ToString(DateFormat, CultureInfo.InvariantCulture));
        }
        else if (!DateTime.TryParseExact(savedFirstStart, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out firstStart))
        {
            firstStart = DateTime.MinValue;
        }
        DaysRemaining = TrialDays - (DateTime.Today - firstStart).Days;
        TrialPeriodExpired = DaysRemaining < 0;
    }

    /// <summary>
    /// The key check is the maker's and can't be had here: every key is refused and
    /// BoundLicenseKey stays empty.
    /// </summary>
    public void SetBoundLicenseKey(string key)
    {
        BoundLicenseKey = string.Empty;
    }

    private static string CreateRequestId()
    {
        byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
        StringBuilder requestId = new StringBuilder();
        for (int i = 0; i < 8; i++)
        {
            if (i > 0 && i % 2 == 0)
            {
                requestId.Append('~');
            }
            requestId.Append(hash[i].ToString("X2"));
        }
        requestId.Append('~');
        requestId.Append(Environment.UserName);
        return requestId.ToString();
    }
}
