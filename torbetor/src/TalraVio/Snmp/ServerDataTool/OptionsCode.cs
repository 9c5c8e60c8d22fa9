/*
 * Pairs an integer code number with its text description, both settable after construction.
 */
namespace TalraVio.Snmp.ServerDataTool
{
    public class OptionsCode
    {
        public int Number { get; set; }
        public string Description { get; set; }
        public OptionsCode(int number, string description)
        {
            Number = number;
            Description = description;
        }
    }
  }
