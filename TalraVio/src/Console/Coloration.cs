/*
 * Pairs a MulticamColor with a hexadecimal colour string, the form used by ChangeColor's lists.
 */
namespace TalraVio.Console
{
    public class Coloration
    {
        public Coloration()
        {
        }
        public Coloration(MulticamColor color, string hexa)
        {
            Type = color;
            HexaColor = hexa;
        }

        public MulticamColor Type { get; set; }
        public string HexaColor { get; set; }


    }
}
