/*
 * Service status values 1 to 3; the default value 0 names no member.
 */
namespace TalraVio.Snmp.ServerDataTool.enumeration
{
    public enum EServiceStatus
    {
        Unknown = 1,
        Disabled = 2,
        Enabled = 3
    }
}
