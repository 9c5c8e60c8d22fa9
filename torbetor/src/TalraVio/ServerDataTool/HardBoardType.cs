/*
 * Board types keyed by explicit integers: Unknown is 1 and the named boards run contiguously from
 * 1001 to 1018, so a cast value such as 0 or 1019 names no member.
 */
namespace TalraVio.ServerDataTool
{
    public enum HardBoardType
    {
        Unknown = 1,
        MtpcBoard = 1001,
        HctxCPUBoard = 1002,
        HctxCTLModule = 1003,
        HctxGBEBoard = 1004,
        CohxBaseBoard = 1005,
        CohxModule = 1006,
        ACodec = 1007,
        V3XBaseBoard = 1008,
        V3XModule = 1009,
        H3XCPUBoard = 1010,
        H3XGBEBoard = 1011,
        MultiviewerBoard = 1012,
        V4XBaseBoard = 1013,
        V4XModule = 1014,
        TGE = 1015,
        H3XPCPUBoard = 1016,
        H4XCPUBoard = 1017,
        R4X = 1018
    }
}
