/// <summary>
/// Screen size and notch width, set by GameStats at start-up.
/// </summary>
public static class commonunity
{
    public static int _width;
    public static int _hight;
    public static float _notchSize;
}
