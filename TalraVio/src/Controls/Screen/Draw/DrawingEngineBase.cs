/*
 * The base class of both drawing engines, which fixes the grid at 80 columns by 25 lines.
 */
namespace TalraVio.Controls.Screen.Draw;

public abstract class DrawingEngineBase
 {
        protected int _nbColumns = 80;
        protected int _nbLines = 25;

        protected DrawingEngineBase()
        {
             
        }



    }
