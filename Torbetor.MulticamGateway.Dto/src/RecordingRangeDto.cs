/*
 * A serializable record for one recording range: a start timecode with its standard and type, a
 * duration string, the start field and an in-progress flag.
 */
using System;

namespace Torbetor.MulticamGateway.Dto
{
    [Serializable]
    public class RecordingRangeDto
    {
        public string TimecodeIn_Standard { get; set; }
        public string TimecodeIn_Type { get; set; }
        public string TimecodeIn { get; set; }
        public string Duration { get; set; }
        public Int32 FieldIn { get; set; }
        public bool InProgress { get; set; }
    }
}
