namespace FyberPlugin
{
    /// <summary>
    /// An enum class defining the user marital status 
    /// Martial status Publisher provided parameter 
    /// Will be overwritten by a service side configuration
    /// More UserService configuration at service side
    /// </summary>
    public enum UserMaritalStatus
    {
        /// <summary>
        /// User is single
        /// </summary>
        single,
            
        /// <summary>
        /// User is in a relationship 
        /// </summary>
        relationship,
            
        /// <summary>
        /// User is married
        /// </summary>
        married,
            
        /// <summary>
        /// User is divorced
        /// </summary>
        divorced,
            
        /// <summary>
        /// User is engaged
        /// </summary>
        engaged,
            
    }  
}
