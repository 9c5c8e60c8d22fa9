/*
 * Subclasses implement Read, which returns JSON for up to count records from offset and rewrites
 * count with how many came back, and the generic helpers turn that JSON into objects. The
 * subclass-set Cursor backs Count and is closed only by an explicit Dispose, while the finalizer
 * leaves the cursor to its own finalizer.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torbetor.MulticamGateway
{
   public abstract class AbstractDatabase : IDatabase, IDisposable {

      private bool _disposed;

      internal DatabaseCursor Cursor { get; set; }

      public int Count
      {
         get { return Cursor.Count; }
      }

      public T ReadItem<T>(int offset)
      {
         var count = 1;
         var json = Read(offset, ref count);

         // Read reports through count how many records it returned, so zero (or less) means the
         // JSON holds no item.
         if (count <= 0) {
            throw new MulticamGatewayException("ReadItem: no item found");
         }

         return JsonConvert.DeserializeObject<T>(json);
      }
      
      public List<T> ReadItems<T>(int offset, ref int count) {

         // The requested count is saved before Read rewrites it, because a request for 1 is parsed
         // as a bare object and any other request as an array.
         var readCount = count;
         var json = Read(offset, ref count);

         if (readCount == 1) {
            var item = JsonConvert.DeserializeObject<T>(json);
            return count > 0 ? new List<T> { item } : new List<T>();
         }

         return JsonConvert.DeserializeObject<List<T>>(json);
      }

      public abstract string Read(int offset, ref int count);

      ~AbstractDatabase()
      {
         Dispose(false);
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
    
      protected virtual void Dispose(bool disposing)
      {
         if (_disposed) return;

         if (disposing)
         {
            Cursor.Dispose();
         }

         _disposed = true;
      }

      protected static void ValidateReadArgs(int offset, int count)
      {
         // For example, offset 0 with count 1 passes, while count 0 or offset -1 throws.
         if ((count <= 0) || (offset < 0))
         {
            throw new MulticamGatewayException("Invalid IDatabase.Read arguments provided!");
         }
      }

      public static void DumpDatabase() {
         MulticamGatewayCore.DumpDatabase();
      }
   }
}
