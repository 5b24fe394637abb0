/// <summary>
/// Holds no state and no members beyond a parameterless constructor.
/// </summary>
public sealed class ShellLinkHelper
{
    public ShellLinkHelper()
    {
    }
}
