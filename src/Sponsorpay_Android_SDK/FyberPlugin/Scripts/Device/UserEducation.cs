namespace FyberPlugin
{
    /// <summary>
    /// An enum class defining the user education level
    /// Education is a configured and parameter based attribute defining the user's highest education level achieved.
    /// More Service configuration at Service side
    /// </summary>
    public enum UserEducation
    {
        /// <summary>
        /// No answer for education level
        /// </summary>
        other,
            
        /// <summary>
        /// User education is 'None'
        /// </summary>
        none,
            
        /// <summary>
        /// User high school
        /// </summary>
        high_school,
            
        /// <summary>
        /// User in college
        /// </summary>
        in_college,
            
        /// <summary>
        /// User in some college
        /// </summary>
        some_college,
            
        /// <summary>
        /// User is associate
        /// </summary>
        associates,
            
        /// <summary>
        /// User achieved bachelors degree 
        /// </summary>
        bachelors,
            
        /// <summary>
        /// User achieved masters degree 
        /// </summary>
        masters,
            
        /// <summary>
        /// User achieved doctorate degree 
        /// </summary>
        doctorate
    }  
}
