/*
 * Server states keyed by explicit integers; default(EServerState) is Halted, since Halted is 0.
 */
namespace TalraVio.ServerDataTool 
{
    public enum EServerState
    {
        Halted = 0,
        Intitializing = 1,
        Running = 2,
        InMaintenance = 3,
        //unused 4,5
        Boot = 6,
        //unused 7
        PreBoot = 8

        
    }
}
