/*
 * Exercises RegistrationForm, ItemListForm and AboutForm by reaching their private controls
 * through Private.Field and clicking their buttons. OpenAboutBox sets the trial days on the
 * state's licence before building the form, so what the constructor shows reflects them. A dialog
 * that a click opens is answered by a DialogAnswer registered with that dialog's class name before
 * the click. Its callback runs while the dialog is open, fills it in and closes it by a button or
 * by setting DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The About box with the licence and trial state, and the program's other windows.
/// </summary>
public class AboutTests
{
    /// <summary>
    /// The days must be set before construction, because the first test reads the title and
    /// lblVersion straight after new, without calling Show.
    /// </summary>
    private static RegistrationForm OpenAboutBox(AppState state, int daysRemaining)
    {
        state.GetLicense().DaysRemaining = daysRemaining;
        return new RegistrationForm(state);
    }

    /// <summary>
    /// Days 6 and 5 sit on either side of the warning threshold: 6 keeps the normal colour, 5 turns
    /// lblVersion OrangeRed and starts it with the count, and -1 gives the expired title suffix and
    /// Red.
    /// </summary>
    [Fact]
    public void TheTrialViewShowsTheDaysLeftInOrangeRedNearTheEndAndRedWhenExpired()
    {
        RegistrationForm sixDays = OpenAboutBox(new AppState(), 6);
        RegistrationForm fiveDays = OpenAboutBox(new AppState(), 5);
        RegistrationForm expired = OpenAboutBox(new AppState(), -1);

        Assert.EndsWith(" - Trial Version", sixDays.Text);
        Assert.NotEqual(Color.OrangeRed, Private.Field<Label>(sixDays, "lblVersion").ForeColor);
        Assert.StartsWith("5 days remaining", Private.Field<Label>(fiveDays, "lblVersion").Text);
        Assert.Equal(Color.OrangeRed, Private.Field<Label>(fiveDays, "lblVersion").ForeColor);
        Assert.EndsWith(" - Trial Expired", expired.Text);
        Assert.Equal(Color.Red, Private.Field<Label>(expired, "lblVersion").ForeColor);
    }

    [Fact]
    public void LoadingPutsTheRequestIdsGroupsAndTheNameIntoTheirBoxes()
    {
        AppState state = new AppState();
        RegistrationForm form = OpenAboutBox(state, 30);

        // The boxes are checked only after Show, which raises Load.
        form.Show();

        // The key has five parts separated by '~'. Each of the first four is four uppercase hex
        // digits and must appear in txtBoundLicenseKey1 to 4. The fifth part is not checked.
        string[] parts = state.GetLicense().LicenseKey.Split('~');
        Assert.Equal(5, parts.Length);
        for (int i = 0; i < 4; i++)
        {
            Assert.Matches("^[0-9A-F]{4}$", parts[i]);
            Assert.Equal(parts[i], Private.Field<TextBox>(form, "txtBoundLicenseKey" + (i + 1)).Text);
        }
        Assert.Equal(Environment.UserName, Private.Field<TextBox>(form, "txtNameOnLicense").Text);
        form.Dispose();
    }

    /// <summary>
    /// Runs inside the KeyEntryDialog. It types a fresh AppState's own LicenseKey into every text
    /// box, checks that GetKey returns it, then clicks OK on the ucResult bar.
    /// </summary>
    private static void EnterTheRequestIdAsKey(Form dialog)
    {
        string requestId = new AppState().GetLicense().LicenseKey;
        foreach (Control control in dialog.Controls)
        {
            if (control is TextBox)
            {
                control.Text = requestId;
            }
        }
        Assert.Equal(requestId, ((KeyEntryDialog)dialog).GetKey());
        Private.Field<Button>(Private.Field<WindowControls.ucDialogResult>(dialog, "ucResult"), "btnOK").PerformClick();
    }

    [Fact]
    public void AKeyEnteredIsRefusedAndTheViewTurnsToTheExpiredTrial()
    {
        AppState state = new AppState();
        RegistrationForm form = OpenAboutBox(state, 20);
        form.Show();

        // The answer is registered before btnUpdate is clicked, since that click is what opens the
        // KeyEntryDialog.
        new DialogAnswer("KeyEntryDialog", new DialogAnswer.Answer(EnterTheRequestIdAsKey));
        Private.Field<Button>(form, "btnUpdate").PerformClick();

        // The refused key marks the licence unlicensed, empties BoundLicenseKey and switches the
        // title to the expired suffix, even with 20 days still left.
        Assert.True(state.GetLicense().UnlicensedVersion);
        Assert.Equal(string.Empty, state.GetLicense().BoundLicenseKey);
        Assert.EndsWith(" - Trial Expired", form.Text);
        form.Dispose();
    }

    /// <summary>
    /// Set by RememberTitleAndAnswerOK while the message box is open, so the test can read the
    /// title after the click returns.
    /// </summary>
    private string messageTitle;

    private void RememberTitleAndAnswerOK(Form dialog)
    {
        messageTitle = dialog.Text;
        dialog.DialogResult = DialogResult.OK;
    }

    [Fact]
    public void CopyActivationPutsTheRequestIdOnTheClipboardAndSaysSo()
    {
        AppState state = new AppState();
        RegistrationForm form = OpenAboutBox(state, 20);
        form.Show();

        new DialogAnswer("MessageBoxForm", new DialogAnswer.Answer(RememberTitleAndAnswerOK));
        Private.Field<Button>(form, "btnCopy").PerformClick();

        Assert.Equal("Copied", messageTitle);
        // The clipboard must hold exactly the LicenseKey text, with nothing added.
        Assert.Equal(state.GetLicense().LicenseKey, Clipboard.GetText());
        form.Dispose();
    }

    /// <summary>
    /// There is no Show here, so the licensed view is already in place after construction:
    /// lblVersion carries both the key and the name, and the title has no trial suffix.
    /// </summary>
    [Fact]
    public void TheLicensedViewShowsTheKeyAndTheName()
    {
        AppState state = new AppState();
        state.GetLicense().UnlicensedVersion = false;
        state.GetLicense().NameOnLicense = "Test User";

        RegistrationForm form = new RegistrationForm(state);

        string text = Private.Field<Label>(form, "lblVersion").Text;
        Assert.Contains(state.GetLicense().LicenseKey, text);
        Assert.Contains("Test User", text);
        Assert.DoesNotContain("Trial", form.Text);
    }

    /// <summary>
    /// The window opens flush with the lower-right corner of the working area. After a resize,
    /// lvReport keeps a 20-pixel width margin and a 38-pixel height margin from the form's bounds,
    /// so 400x300 gives 380x262.
    /// </summary>
    [Fact]
    public void TheReportWindowStandsAtTheLowerRightAndFitsItsList()
    {
        ItemListForm form = new ItemListForm();
        form.Show();
        Rectangle workingArea = Screen.FromControl(form).WorkingArea;
        Assert.Equal(workingArea.Right - form.Width, form.Left);
        Assert.Equal(workingArea.Bottom - form.Height, form.Top);

        form.Size = new Size(400, 300);

        ListView list = Private.Field<ListView>(form, "lvReport");
        Assert.Equal(form.Bounds.Width - 20, list.Width);
        Assert.Equal(form.Bounds.Height - 38, list.Height);
        form.Dispose();
    }

    /// <summary>
    /// The title must equal the string that ResourceLookup returns for that id.
    /// </summary>
    [Fact]
    public void TheAboutDialogOpens()
    {
        AboutForm form = new AboutForm();
        form.Show();
        Assert.True(form.Visible);
        Assert.Equal(ResourceLookup.GetString(522508272), form.Text);
        form.Dispose();
    }
}
