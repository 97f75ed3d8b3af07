namespace Meldafen.Services.Models
{
    public class Job
    {
        public string Id { get; set; }
    }
}
