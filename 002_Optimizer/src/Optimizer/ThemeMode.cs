namespace Optimizer
{
    // The two theme modes a Palette is built for.
    public enum ThemeMode
    {
        Light,
        Dark
    }
}
