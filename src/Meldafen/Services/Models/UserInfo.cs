namespace Meldafen.Services.Models
{
    public class UserInfo
    {
        public Storage DefaultStorage { get; set; }
    }
}
