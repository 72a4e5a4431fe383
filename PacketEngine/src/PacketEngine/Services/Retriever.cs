/*
 * Implements IRetriever over an IDatabase with the standard dispose pattern: Dispose passes true,
 * and the finalizer passes false.
 */
using System;
using PacketEngine.Interfaces;

namespace PacketEngine.Services
{
    public partial class Retriever : IRetriever
    {
        private readonly IDatabase database;

        private static Func<Bssid, ulong> bssidSelector;

        #region IDisposable implementation

        ~Retriever()
        {
            this.Dispose(false);
        }

        #endregion

        public void Dispose()
        {
            this.Dispose(true);
            // Cleanup has already run, so the finalizer need not run it again.
            GC.SuppressFinalize(this);
        }
    }
}
