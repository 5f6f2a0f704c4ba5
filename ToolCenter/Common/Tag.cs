namespace ToolCenter.Common
{
    /// <summary>
    /// The signed-in user's rights in the tool centre.
    /// </summary>
    public static class Tag
    {
        /// <summary>
        /// The privilege to edit system indicators and to lock indicators with a password. No start
        /// or setting raises it.
        /// </summary>
        public static bool Priority;
    }
}
