/*
 * A serializable, mutable record for one clip: its ids, its page, bank, clip and camera position,
 * its format and compression settings, in/out points and timecodes, recording and archive states,
 * lock owner, rating and keywords. Most fields are plain auto-properties with no checks. The only
 * logic is the derived LsmId, recomputed on every read from the position fields, and a copy
 * helper.
 */
using System;

namespace Torbetor.MulticamGateway.Dto
{
    [Serializable]
    public class ClipDto
    {
        public long ObjectId { get; set; }

        public string ClipName { get; set; }
        public string SourceName { get; set; }

        public Int32 Page { get; set; }
        public Int32 Bank { get; set; }
        public Int32 Clip { get; set; }
        public char Camera { get; set; }
        public Int32 ServerId { get; set; }

        public Int32 SdtiNumber { get; set; }
        /// <summary>
        /// Takes the last decimal digit of Page, Bank and Clip, then the camera letter, a slash and
        /// SdtiNumber. For example, Page 12, Bank 3, Clip 45, Camera 'B' and SdtiNumber 7 give
        /// "235B/7". The leading + "" makes the expression string concatenation, so the digits are
        /// joined instead of added. A negative value keeps its sign, so Page -3 yields "-3".
        /// Nothing is stored, so changing any of these properties changes the next read.
        /// </summary>
        public string LsmId { get { return (Page % 10) + "" + (Bank % 10) + (Clip % 10) + Camera + "/" + SdtiNumber; } }

        public string UmId { get; set; }
        public string VarId { get; set; }
        public string MaterialId { get; set; }
        public string SourceUmId { get; set; }

        public string VideoFormat { get; set; }
        public string VideoStandard { get; set; }

        public string IntraVideoCompressionType { get; set; }
        public Int32 IntraVideoCompressionRate { get; set; }
        public string IntraEssenceMetadata { get; set; }
        public string LongGopVideoCompressionType { get; set; }
        public Int32 LongGopVideoCompressionRate { get; set; }
        public string LowResVideoCompressionType { get; set; }
        public Int32 LowResVideoCompressionRate { get; set; }
        
        public string AudioMode { get; set; }
        public string AspectRatio { get; set; }
        public string ActiveFormatDescription { get; set; }

        public Int32 ShortIn { get; set; }
        public Int32 ShortOut { get; set; }
        public Int32 FieldIn { get; set; }
        public Int32 FieldOut { get; set; }
        public Int32 TimecodeOffset { get; set; }
        public string CurrentPrimaryTimecode { get; set; }

        public string CurrentUsrTimecode_Standard { get; set; }
        public string CurrentUsrTimecode_Type { get; set; }
        public string CurrentUsrTimecodeIn { get; set; }
        public string CurrentUsrTimecodeOut { get; set; }
        public string CurrentUsrTimecodeShortIn { get; set; }
        public string CurrentUsrTimecodeShortOut { get; set; }

        public string CurrentTODTimecode_Standard { get; set; }
        public string CurrentTODTimecode_Type { get; set; }
        public string CurrentTODTimecodeIn { get; set; }
        public string CurrentTODTimecodeOut { get; set; }
        public string CurrentTODTimecodeShortIn { get; set; }
        public string CurrentTODTimecodeShortOut { get; set; }

        public string ShortDuration { get; set; }
        public string Duration { get; set; }

        public string ArchiveStatus { get; set; }

        public string IntraRecordingStatus { get; set; }
        public string IntraArchiveStatus { get; set; }

        public string LongGopRecordingStatus { get; set; }
        public string LongGopArchiveStatus { get; set; }

        public string LowResRecordingStatus { get; set; }
        public string LowResArchiveStatus { get; set; }

        public bool Pending { get; set; }
        public bool Recording { get; set; }
        public bool Copying { get; set; }

        public string LockInterface { get; set; }
        public Int32 LockUser { get; set; }

        public string Rating { get; set; }
        public string CamPref { get; set; }

        public string Keyword1 { get; set; }
        public string Keyword2 { get; set; }
        public string Keyword3 { get; set; }
        public string Keyword4 { get; set; }
        public string Keyword5 { get; set; }

        public string FillAndKeyUmId { get; set; }
        public string FillAndKeyType { get; set; }

        /// <summary>
        /// Returns a shallow copy made by MemberwiseClone. Every property is a value type or a
        /// string, so editing the copy's properties does not affect the original. A null argument
        /// throws NullReferenceException.
        /// </summary>
        public static ClipDto Copy(ClipDto clip)
        {
            return (ClipDto)clip.MemberwiseClone();
        }
    }
}
