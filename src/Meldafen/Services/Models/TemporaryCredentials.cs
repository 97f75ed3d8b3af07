using System;

namespace Meldafen.Services.Models
{
    /// <summary>
    /// Base of the per-backend storage credentials. They expire at Expiration.
    /// </summary>
    public class TemporaryCredentials
    {
        public DateTimeOffset Expiration { get; set; }
    }
}
