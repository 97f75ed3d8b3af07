namespace Meldafen.Services.Models
{
    public class Analysis
    {
        public string Id { get; set; }
    }
}
