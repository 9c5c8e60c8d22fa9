/*
 * Holds one disk's reported attributes as a plain settable record: an identifier, a DskState
 * value, and capacity, temperature, model, revision level and serial kept as strings, so no unit
 * or numeric range is enforced.
 */
namespace TalraVio.Snmp.ServerDataTool
{
    using torbetor.services.xnetmonitor.evsserver;

    public class DiskInfo
    {
        public string Id { get; set; }
        public DskState State { get; set; }
        public string Capacity { get; set; }
        public string Temperature { get; set; }
        public string Model { get; set; }
        public string RevLevel { get; set; }
        public string Serial { get; set; }
        public DiskInfo(string id, DskState state, string capacity, string temperature, string model, string revLevel, string serial)
        {
            Id = id;
            State = state;
            Capacity = capacity;
            Temperature = temperature;
            Model = model;
            RevLevel = revLevel;
            Serial = serial;
        }
    }
}
