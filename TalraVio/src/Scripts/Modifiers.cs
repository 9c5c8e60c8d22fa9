namespace TalraVio.Scripts
{
    enum Modifiers : uint
    {
        None = 0x0,
        /// <summary>
        /// ALT Modifier
        /// </summary>
        ALT = 0x1,
        /// <summary>
        /// SHIFT Modifier
        /// </summary>
        SHIFT = 0x2,
        /// <summary>
        /// CTRL Modifier
        /// </summary>
        CTRL = 0x4
    }
}
