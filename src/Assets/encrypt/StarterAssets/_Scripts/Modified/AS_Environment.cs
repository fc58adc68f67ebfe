/// <summary>
/// The types of Environment that the Sniper Kit
/// can load in the Objective Scene, as of v1.0.
/// </summary>
public enum AS_Environment
{
    /// <summary>
    /// An Outdoor Environment
    /// </summary>
    Outdoor,
    /// <summary>
    /// An Indoor Environment
    /// </summary>
    Indoor
}
