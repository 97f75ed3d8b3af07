using System.Collections.Generic;
using Meldafen.Services.Models;

namespace Meldafen.Services
{
    /// <summary>
    /// One backend per storage, keyed by the storage's Id, since the platform hands out a new
    /// Storage instance with every object. Safe for parallel parts.
    /// </summary>
    public class StorageBackendCache : IStorageBackendCache
    {
        private readonly StorageBackendFactory _factory;
        private readonly Dictionary<string, IStorageBackend> _backends = new Dictionary<string, IStorageBackend>();

        public StorageBackendCache(StorageBackendFactory factory)
        {
            _factory = factory;
        }

        public IStorageBackend this[Storage storage]
        {
            get
            {
                lock (_backends)
                {
                    if (!_backends.TryGetValue(storage.Id, out var backend))
                    {
                        backend = _factory.Create(storage);
                        _backends.Add(storage.Id, backend);
                    }

                    return backend;
                }
            }
        }
    }
}
