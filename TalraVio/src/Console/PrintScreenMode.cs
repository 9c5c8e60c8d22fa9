namespace TalraVio.Console
{
    /// <summary>
    /// PrintScreen Mode
    /// </summary>
    public enum PrintScreenMode
    {
        /// <summary>
        /// Copy only in Text mode
        /// </summary>
        TEXT,
        /// <summary>
        /// Copy with bitmap file
        /// </summary>
        BITMAP
    }
}
