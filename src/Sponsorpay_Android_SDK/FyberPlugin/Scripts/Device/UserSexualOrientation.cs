namespace FyberPlugin
{
    /// <summary>
    /// An enum class defining the user sexul orientation
    /// Will be overwritten by a service side configuration
    /// More UserService configuration at service side
    /// </summary>
    public enum UserSexualOrientation
    {
        /// <summary>
        /// User is straight 
        /// </summary>
        straight,
        /// <summary>
        /// User is bisexual
        /// </summary>
        bisexual,
        /// <summary>
        /// User is gay
        /// </summary>
        gay,
        /// <summary>
        /// We Dont know
        /// </summary>
        unknown
    }
}
