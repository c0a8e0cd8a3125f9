// Stand-in for the FontAwesome.Sharp library, which is not served by NuGet. It names only the
// icons and fonts the program's forms use; the program has no icon font to draw them with.
namespace FontAwesome.Sharp
{
    public enum IconChar
    {
        None,
        ArrowsRotate,
        Clone,
        MagnifyingGlass,
        Play,
        Stop,
        Uikit,
        User
    }

    public enum IconFont
    {
        Auto
    }
}
