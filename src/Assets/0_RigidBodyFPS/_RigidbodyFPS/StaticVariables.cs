/// <summary>
/// Values that live across scenes: the level to load and the audio settings.
/// </summary>
public static class StaticVariables
{
    public static int curLevel;
    /// <summary>
    /// Both start true, so sound and music are on until a toggle clears them.
    /// </summary>
    public static bool sound = true, music = true;
}
