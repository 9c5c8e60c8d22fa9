/*
 * Holds nine unsigned memory figures for a server, either all zero or parsed from nine strings in
 * a fixed order. The nested enum lists the same nine figures in that order with values 7 through
 * 15, so a figure's position in the string array equals its enum value minus 7; for example,
 * RamDiskTotal is 11 and is read from values[4].
 */
namespace TalraVio.Snmp.ServerDataTool
{
    public class ServerMemoryUsage
    {
        public ServerMemoryUsage()
        {
            PhysicalMemoryTotal = 0;
            PhysicalMemoryUsed = 0;
            MulticamProcessTotal = 0;
            MulticamProcessUsed = 0;
            RamDiskTotal = 0;
            RamDiskUsed = 0;
            RamTorbetorTotal = 0;
            RamTorbetorUsed = 0;
            PhysicalMemoryUsedPercentage = 0;
        }

        public override string ToString()
        {
            return Tools.Common.GetFieldsAndProperties(this);
        }

        /// <summary>
        /// Parses by position: values[0] through values[8] fill the properties in declaration
        /// order, and any extra elements are ignored. Fewer than nine elements throw
        /// IndexOutOfRangeException, and uint.Parse throws on a null, non-numeric, negative or
        /// above-uint.MaxValue string, so no object is built.
        /// </summary>
        public ServerMemoryUsage(string[] values)
        {
            PhysicalMemoryTotal = uint.Parse(values[0]);
            PhysicalMemoryUsed = uint.Parse(values[1]);
            MulticamProcessTotal = uint.Parse(values[2]);
            MulticamProcessUsed = uint.Parse(values[3]);
            RamDiskTotal = uint.Parse(values[4]);
            RamDiskUsed = uint.Parse(values[5]);
            RamTorbetorTotal = uint.Parse(values[6]);
            RamTorbetorUsed = uint.Parse(values[7]);
            PhysicalMemoryUsedPercentage = uint.Parse(values[8]);
        }

        public enum OidServerMemory
        {
            PhysicalMemoryTotal = 7, // this is physical memory total 
            PhysicalMemoryUsed = 8, // this is  physical memory used 
            MulticamProcessTotal = 9,
            MulticamProcessUsed = 10,
            RamDiskTotal = 11, // this is  ram disk total 
            RamDiskUsed = 12,// this is ram disk used
            RamTorbetorTotal = 13,// this is ram torbetor total
            RamTorbetorUsed = 14, // this is ram torbetor used
            PhysicalMemoryUsedPercentage = 15,// this is physical memory used in percentage 
        }

        public uint PhysicalMemoryTotal { get; set; }

        public uint PhysicalMemoryUsed { get; set; }

        public uint MulticamProcessTotal { get; set; }

        public uint MulticamProcessUsed { get; set; }

        public uint RamDiskTotal { get; set; }

        public uint RamDiskUsed { get; set; }

        public uint RamTorbetorTotal { get; set; }

        public uint RamTorbetorUsed { get; set; }

        /// <summary>
        /// Stored as the whole number that was parsed; the class never works it out from
        /// PhysicalMemoryUsed and PhysicalMemoryTotal.
        /// </summary>
        public uint PhysicalMemoryUsedPercentage { get; set; }
    }
}
