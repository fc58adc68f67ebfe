namespace FyberPlugin
{
    /// <summary>
    /// An enum class defining the user gender 
    /// All enum values are strings, their index is sent in the Ad request
    /// Every other value will be ignored
    /// Will be overwritten by a service side configuration
    /// More UserService configuration at service side
    /// </summary>
    public enum UserGender
    {
        // These must be in the order expected by the server.
        /// <summary>
        /// Male = M
        /// </summary>
        male,
        /// <summary>
        /// Female = F
        /// </summary>
        female,
        /// <summary>
        /// 'O' (other), 'U' (unknown) or empty
        /// </summary>
        other
    }  
}
