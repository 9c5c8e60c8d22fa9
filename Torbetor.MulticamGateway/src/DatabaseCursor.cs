/*
 * Wraps one gateway cursor handle: Count asks the gateway afresh on each read, and the handle is
 * closed once, by Dispose or the finalizer, with _disposed stopping a second close.
 */
using System;

namespace Torbetor.MulticamGateway
{
   internal class DatabaseCursor : IDisposable
   {
      private bool _disposed;

      public DatabaseCursor(long cursor)
      {
         Cursor = cursor;
      }

      public long Cursor
      {
         get;
         private set;
      }

      public int Count
      {
         get
         {
            return MulticamGatewayCore.GetCount(Cursor);
         }
      }

      ~DatabaseCursor()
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

         MulticamGatewayCore.CloseCursor(Cursor);

         _disposed = true;
      }
   }
}
