namespace HWRcomponent
{
    /// <summary>
    /// None, the centered position, is value 0 and so the default. The other values each name a
    /// horizontal and a vertical position.
    /// </summary>
    public enum Alignment
    {
        /// <summary>
        /// Normal Center
        /// </summary>
        None,
        /// <summary>
        /// Left and Middle
        /// </summary>
        LeftMid, 
        /// <summary>
        /// Left and Top
        /// </summary>
        LeftTop, 
        /// <summary>
        /// RIght and Top
        /// </summary>
        RightTop, 
        /// <summary>
        /// Left and Bottom
        /// </summary>
        LeftBot, 
        /// <summary>
        /// Right and Bottom
        /// </summary>
        RightBot, 
        /// <summary>
        /// Middle and Top
        /// </summary>
        MiddleTop, 
        /// <summary>
        /// Middle and Bottom
        /// </summary>
        MiddleBot
    }
}
