/*
 * Channel configurations where only Unknown is set explicitly to 1, so each later member takes the
 * previous value plus one (Recorder 2, Player 3, up to UltraMotion10xTorbetorParity 21); inserting
 * a member shifts every value after it.
 */
namespace TalraVio.ServerDataTool
{
   public enum XsvrAvChnCfg
    {
       Unknown = 1,
       Recorder,
       Player,
       RecDualLink,
       PlayDualLink,
       Rec3DDualLink,
       Play3DDualLink,
       SuperMotion3xTorbetorParityDeprecated,
       SuperMotion3xIdenticalParity,
       SuperMotion3xTorbetorParity,
       SuperMotion2xTorbetorParity,
       Rec3D,
       Play3D,
       SuperMotion3xDualLinkTorbetorParity,
       SuperMotion2xDualLinkTorbetorParity,
       SuperMotion3x3DDualLinkTorbetorParity,
       SuperMotion2x3DDualLinkTorbetorParity,
       SuperMotion3x3DTorbetorParity,
       SuperMotion2x3DTorbetorParity,
       UltraMotion6xTorbetorParity,
       UltraMotion10xTorbetorParity
    }
}
