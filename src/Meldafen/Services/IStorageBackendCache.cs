using Meldafen.Services.Models;

namespace Meldafen.Services
{
    /// <summary>
    /// Cache specific StorageBackend object to avoid multiple renews of tokens and credentials.
    /// </summary>
    public interface IStorageBackendCache
    {
        /// <summary>
        /// Get storage backend for the specified storage.
        /// </summary>
        IStorageBackend this[Storage storage] { get; }
    }
}
