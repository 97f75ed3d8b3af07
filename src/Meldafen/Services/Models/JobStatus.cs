namespace Meldafen.Services.Models
{
    public class JobStatus
    {
        public string Id { get; set; }
    }
}
