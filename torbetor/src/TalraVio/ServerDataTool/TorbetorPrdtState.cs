/*
 * Product states numbered 1 to 8 without gaps, each marked EnumMember for data-contract
 * serialization.
 */
using System.Runtime.Serialization;

namespace TalraVio.ServerDataTool
{
    public enum TorbetorPrdtState
    {
        [EnumMember]
        Unknown = 1,
        [EnumMember]
        Running = 2,
        [EnumMember]
        InMaintenance = 3,
        [EnumMember]
        Faulty = 4,
        /// <summary>
        /// Disabled is 5 here but 4 in TorbetorElState, where 5 is Idling, so values moving between
        /// the two enums must be matched by name rather than by integer.
        /// </summary>
        [EnumMember]
        Disabled = 5,
        [EnumMember]
        Initializing = 6,
        [EnumMember]
        Resetting = 7,
        [EnumMember]
        Halted = 8
    }
}
