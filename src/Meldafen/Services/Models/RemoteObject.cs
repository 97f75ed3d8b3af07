namespace Meldafen.Services.Models
{
    /// <summary>
    /// A stored file: Id is given by the platform when the object is created, PathInStorage is
    /// where its bytes live in Storage.
    /// </summary>
    public class RemoteObject
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string PathInStorage { get; set; }

        public Storage Storage { get; set; }
    }
}
