using System.Security.Cryptography;

namespace Meldafen.Services.Helpers
{
    public static class UniqueKeyGenerator
    {
        private const string Characters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        /// <summary>
        /// A random key of letters and digits, safe in paths and blob names.
        /// </summary>
        public static string GetUniqueKey(int length)
        {
            return new string(RandomNumberGenerator.GetItems<char>(Characters, length));
        }
    }
}
