/*
 * Appearance choices: a Light or Dark theme, which the label styles check, and ten named styles.
 */
namespace ElroRa.Settings
{
    public enum UITheme
    {
        Light,
        Dark
    }

    public enum UIStyle
    {
        Axolotl,
        FireOpal,
        Forest,
        Lisianthus,
        Neptune,
        Petunia,
        Ruby,
        Sky,
        Spinel,
        Supernova
    }
}
