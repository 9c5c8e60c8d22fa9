/*
 * Operating system kinds; Unknown is 0, so default(EOperatingSystem) is Unknown.
 */
namespace TalraVio.ServerDataTool.enumeration
{
    public enum EOperatingSystem
    {
        Unknown = 0,
        WindowsCe = 1,
        LinuX = 2
    }
}
