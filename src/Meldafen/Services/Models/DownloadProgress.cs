namespace Meldafen.Services.Models
{
    public class DownloadProgress
    {
        /// <summary>
        /// The fraction done, 0 to 1.
        /// </summary>
        public double Completed { get; set; }
    }
}
