namespace FyberPlugin
{
    /// <summary>
    /// An enum class defining the user connection type 
    /// Connection type is a configured attribute defining the user's connection type (WIFI or 3G)
    /// More UserService configuration at service side
    /// </summary>
    public enum UserConnection
    {
        /// <summary>
        /// The type of connection user is connected in - Wifi
        /// </summary>
        wifi,
            
        /// <summary>
        /// The type of connection user is connected in - 3G
        /// </summary>
        three_g
    }  
}
