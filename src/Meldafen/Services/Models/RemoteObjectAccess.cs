namespace Meldafen.Services.Models
{
    /// <summary>
    /// Access to the object ObjectId given to the user UserId.
    /// </summary>
    public class RemoteObjectAccess
    {
        public string ObjectId { get; set; }

        public string UserId { get; set; }
    }
}
