namespace FyberPlugin
{
    /// <summary>
    /// An enum class defining the user ethnicity 
    /// Will be overwritten by a service side configuration
    /// More UserService configuration at service side
    /// </summary>
    public enum UserEthnicity
    {
        // These must be in the order expected by the server.
        /// <summary>
        /// User is Asian
        /// </summary>
        asian,
        /// <summary>
        /// User is black
        /// </summary>
        black,
        /// <summary>
        /// User is Hispanic
        /// </summary>
        hispanic,
        /// <summary>
        /// User is Indian
        /// </summary>
        indian,
        /// <summary>
        /// User is Middle easten
        /// </summary>
        middle_eastern,
        /// <summary>
        /// User is native American
        /// </summary>
        native_american,
        /// <summary>
        /// User is pacific islander
        /// </summary>
        pacific_islander,
        /// <summary>
        /// User is white
        /// </summary>
        white,
        /// <summary>
        /// User is other
        /// </summary>
        other
    }   
}
