/*
 * Four hardware info members numbered 1 to 4; default 0 names none.
 */
namespace TalraVio.ServerDataTool.enumeration
{
    public enum HardwareInfo
    {
        Index = 1,
        Type = 2,
        Name = 3,
        Version = 4
    }
}
