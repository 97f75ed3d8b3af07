using System;
using Meldafen.Services.Models;

namespace Meldafen.Services
{
    /// <summary>
    /// Makes the backend for a storage by its Type.
    /// </summary>
    public class StorageBackendFactory
    {
        private readonly IPlatformClient _client;

        public StorageBackendFactory(IPlatformClient client)
        {
            _client = client;
        }

        public IStorageBackend Create(Storage storage)
        {
            switch (storage.Type)
            {
                case AzureBlobStorageBackend.StorageType:
                    return new AzureBlobStorageBackend(_client, storage);
                default:
                    throw new NotSupportedException("Unsupported storage type - " + storage.Type);
            }
        }
    }
}
