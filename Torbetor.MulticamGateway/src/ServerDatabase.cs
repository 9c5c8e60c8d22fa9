/*
 * Exposes servers through a native cursor: each constructor opens one, either unfiltered or with
 * an SQLQuery serialized to JSON, and Read checks its arguments before paging through it.
 */
using Newtonsoft.Json;

namespace Torbetor.MulticamGateway
{
    public class ServerDatabase : AbstractDatabase
    {
        public ServerDatabase()
            : base()
        {
            var cursorId = MulticamGatewayCore.OpenServerCursor();
            Cursor = new DatabaseCursor(cursorId);
        }

        public ServerDatabase(SQLQuery query)
            : base()
        {
            var cursorOptions= JsonConvert.SerializeObject(query);
            var cursorId = MulticamGatewayCore.OpenServerCursor(cursorOptions);
            Cursor = new DatabaseCursor(cursorId);
        }

        public override string Read(int offset, ref int count)
        {
            ValidateReadArgs(offset, count);
            
            // Reads here always pass lazy as true.
            return MulticamGatewayCore.ReadServerCursor(Cursor.Cursor, offset, ref count, true);
        }
    }
}
