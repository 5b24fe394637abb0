using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The HOME that test.runsettings gives the test host, emptied for each test that makes folders
/// in it; its parent holds the folders that the program looks for beside HOME.
/// </summary>
internal static class TestHome
{
    public const string Root = "/tmp/FolderOrganizer.Tests";

    public static string Home
    {
        get
        {
            return Path.Combine(Root, "home");
        }
    }

    public static void Reset()
    {
        if (Environment.GetFolderPath(Environment.SpecialFolder.Personal) != Home)
        {
            throw new InvalidOperationException("Run the tests with dotnet test: test.runsettings sets HOME.");
        }
        if (Directory.Exists(Root))
        {
            Directory.Delete(Root, true);
        }
        Directory.CreateDirectory(Home);
    }

    public static string MakeFolder(string parent, string name)
    {
        return Directory.CreateDirectory(Path.Combine(parent, name)).FullName;
    }

    /// <summary>
    /// Writes a shell link file that leads to target: the header with the HasLinkInfo flag, and a
    /// LinkInfo with the local base path.
    /// </summary>
    public static void MakeShortcut(string file, string target)
    {
        byte[] path = Encoding.Default.GetBytes(target + "\0\0");
        byte[] data = new byte[76 + 28 + path.Length];
        BitConverter.GetBytes(76).CopyTo(data, 0);
        BitConverter.GetBytes(2).CopyTo(data, 20);
        BitConverter.GetBytes(28 + path.Length).CopyTo(data, 76);
        BitConverter.GetBytes(28).CopyTo(data, 80);
        BitConverter.GetBytes(1).CopyTo(data, 84);
        BitConverter.GetBytes(28).CopyTo(data, 92);
        BitConverter.GetBytes(28 + path.Length - 1).CopyTo(data, 100);
        path.CopyTo(data, 104);
        File.WriteAllBytes(file, data);
    }
}

/// <summary>Reads and calls what a class keeps to itself.</summary>
internal static class Private
{
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    public static void Call(object owner, string name, params object[] args)
    {
        owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
    }

    public static void PressKey(Form form, Keys key)
    {
        Call(form, "OnKeyDown", new KeyEventArgs(key));
    }
}

/// <summary>
/// Answers the next modal dialog whose class has the given name, from a timer that ticks in
/// the dialog's own message loop.
/// </summary>
internal sealed class DialogAnswer
{
    public delegate void Answer(Form dialog);

    private Timer timer = new Timer();

    private string typeName;

    private Answer answer;

    public DialogAnswer(string typeName, Answer answer)
    {
        this.typeName = typeName;
        this.answer = answer;
        timer.Interval = 100;
        timer.Tick += new EventHandler(Timer_Tick);
        timer.Start();
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
        Form dialog = null;
        foreach (Form form in Application.OpenForms)
        {
            if (form.GetType().Name == typeName && form.Visible)
            {
                dialog = form;
            }
        }
        if (dialog != null)
        {
            timer.Stop();
            answer(dialog);
        }
    }
}
