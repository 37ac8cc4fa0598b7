using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MitaRen.Infrastructure
{
    public static class SecurityHash
    {
        const string PasswordChars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        /// <summary>
        /// Hashes the text followed by the salt bytes with the named algorithm ("MD5", "SHA256" ...) and returns it as
        /// Base64, so the same inputs always give the same text to compare with the stored one. The user name is not
        /// hashed: the callers pass the user name or the ID number of one account, and all must agree.
        /// </summary>
        public static string ComputeHash(string plainText, string userName, string hashAlgorithm, byte[] saltBytes)
        {
            var textBytes = Encoding.UTF8.GetBytes(plainText);
            var salted = textBytes.Concat(saltBytes).ToArray();
            using (var algorithm = HashAlgorithm.Create(hashAlgorithm))
            {
                return Convert.ToBase64String(algorithm.ComputeHash(salted));
            }
        }

        /// <summary>A random text of the given length (used as the salt of a password).</summary>
        public static string GenerateRandomPassword(int length)
        {
            var bytes = new byte[length];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            return new string(bytes.Select(b => PasswordChars[b % PasswordChars.Length]).ToArray());
        }
    }
}
