/*
 * Defines the enums and the database interface shared across the gateway. ConnectionOptions is a
 * uint flag set, so sync choices can be OR-ed together. ClipEventType fixes explicit numeric
 * codes. IDatabase pages through results by offset and count, either as raw strings or as typed
 * items, and is disposable.
 */
using System;
using System.Collections.Generic;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// Members take implicit values 0 to 22 in declaration order, so reordering them changes every
    /// value.
    /// </summary>
    internal enum BusinessObjectType
    {
        AudioElementBoType,
        AudioTrackBoType,
        ClipBoType,
        ControllerBoType,
        KeywordBoType,
        PlaylistHeaderBoType,
        PlaylistBoType,
        QueryBoType,
        RowBoType,
        ServerBoType,
        TagBoType,
        TimecodeStandardBoType,
        TimelineHeaderBoType,
        TimelineBoType,
        VideoElementBoType,
        VideoTrackBoType,
        PlayerBoType,
        PlayerStateBoType,
        LSMRemoteStateBoType,
        OperationConfigBoType,
        ServerConfigBoType,
        ChannelConfigBoType,
        GlobalConfigBoType,
        /// <summary>
        /// As the last member, its value of 23 equals the number of members before it.
        /// </summary>
        MaxBoType
    }

    public enum ConnectionStatus
    {
        Disconnected,
        Connecting,
        Synchronized,
        SynchronizationLost,
        SynchronizationInProgress
    }

    [Flags]
    public enum ConnectionOptions : uint
    {
        SyncSdtiServers                 = 1,
        SyncClips                       = 2,
        SyncPlaylistsTimelinesHeader    = 4,
        /// <summary>
        /// The value 12 is 4 plus 8, so selecting playlist elements also sets the
        /// SyncPlaylistsTimelinesHeader bit.
        /// </summary>
        SyncPlaylistElements            = 12,
        SyncChannelState                = 16,
        SyncOperationConfigChange       = 32,
        SyncKeywords                    = 64,
        SyncRecorders                   = 128,
        /// <summary>
        /// Sets all 32 bits of the uint, which includes any bit not named here.
        /// </summary>
        SyncAll                         = 0xffffffff,
    }

    public enum ClipEventType
    {
        /// <summary>
        /// Values are explicit, so the numeric codes stay fixed if members are reordered.
        /// </summary>
        AllUpdated  = 0,
        ClearAll    = 1,
        Created     = 2,
        Copied      = 3,
        Deleted     = 4,
        Moved       = 5,
        Pushed      = 6,
        Updated     = 7
    }

    public enum CopyMode
    {
        Long,
        Short,
    }

    public interface IDatabase : IDisposable {
        int Count { get; }
        /// <summary>
        /// As in the caller's cursor reads, count is by ref so the call can report how many entries
        /// it returned.
        /// </summary>
        string Read(int offset, ref int count);
        T ReadItem<T>(int offset);
        List<T> ReadItems<T>(int offset, ref int count);
    }
}
