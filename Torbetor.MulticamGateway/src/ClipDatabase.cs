using Torbetor.MulticamGateway.Dto;
using Newtonsoft.Json;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// Cursor for clip resources. Clips are ordered as follows
    /// - clips that are not associated with an LSM
    /// - clips associated with LSM in increasing LSM numbers
    /// </summary>
    public class ClipDatabase : AbstractDatabase
    {
        /// <summary>
        /// Create a cursor on the list of clips.
        /// </summary>
        public ClipDatabase(bool includeTrains)
        {
            IncludeTrains = includeTrains;

            if (IncludeTrains)
            {
                OpenDatabaseCursor(null);
            }
            else
            {
                OpenDatabaseCursor(_notATrainFilter);
            }
        }

        /// <summary>
        /// Create a cursor on the list of clips that match a criteria.
        /// </summary>
        /// <remarks>
        /// The type of comparison can be selected from a predefined list.
        /// </remarks>
        public ClipDatabase(bool includeTrains, SQLQuery query)
        {
            IncludeTrains = includeTrains;

            if (IncludeTrains)
            {
                OpenDatabaseCursor(query);
            }
            else
            {
                if (string.IsNullOrWhiteSpace(query.FilterString))
                {
                    query.FilterString = _notATrainFilter.FilterString;
                }
                else
                {
                    query.And(_notATrainFilter);
                }
                OpenDatabaseCursor(query);
            }
        }

        /// <summary>
        /// Should trains be included in the list?
        /// </summary>
        public bool IncludeTrains { get; private set; }

        /// <summary>
        /// Read 'count' elements from a database cursor starting at position 'offset'.
        /// </summary>
        /// <param name="offset">Offset in cursor list where the read should start</param>
        /// <param name="count">Number of clips elements to read (count should be positive, from 1 to value. a value of 0 can not be used)</param>
        /// <remarks>
        /// On output count will contains the number of elements actually read.
        /// On output count is negative if offset+count > number of clips.
        /// </remarks>
        public override string Read(int offset, ref int count)
        {
            ValidateReadArgs(offset, count);
            return MulticamGatewayCore.ReadClipCursor(Cursor.Cursor, offset, ref count, true);
        }

        private void OpenDatabaseCursor(SQLQuery query)
        {
            if (query != null)
            {
                if (string.IsNullOrWhiteSpace(query.FilterString))
                {
                    query.FilterString = _notVirtualClipFilter.FilterString;
                }
                else
                {
                    query.And(_notVirtualClipFilter);
                }
            }
            else
            {
                query = _notVirtualClipFilter;
            }
            string query_json = JsonConvert.SerializeObject(query);

            long cursor_id = MulticamGatewayCore.OpenClipCursor(query_json);

            Cursor = new DatabaseCursor(cursor_id);
        }

        /// <summary>
        /// static initializations
        /// </summary>
        static ClipDatabase()
        {
            _notATrainFilter = new SQLQuery();
            _notATrainFilter.Equals("TrainStatus", 0);

            var is_virtual = new SQLQuery();
            is_virtual.Equals("ServerId", 2147483640);

            _notVirtualClipFilter = new SQLQuery();
            _notVirtualClipFilter.Not(is_virtual);
        }


        private static SQLQuery _notATrainFilter = null;
        private static SQLQuery _notVirtualClipFilter = null;
    }
}
