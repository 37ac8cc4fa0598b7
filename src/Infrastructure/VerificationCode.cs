/*
 * Builds random codes from a cryptographic generator, drawing each character from Chars with
 * rejection sampling so every character is equally likely.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Web;

namespace MitaRen.Infrastructure
{
    public class VerificationCode
    {
        const string Chars = "012345";
        private static readonly RandomNumberGenerator Random = RandomNumberGenerator.Create();
        const int DefaultVerificationCodeLength = 4;

        public static string Generate(int length)
        {
            return new string(Enumerable.Repeat(Chars, length)
              .Select(s => s[NextIndex(s.Length)]).ToArray());
        }

        public static string Generate()
        {
            return Generate(DefaultVerificationCodeLength);
        }

        private static int NextIndex(int max)
        {
            var buffer = new byte[4];
            // For max 6, uint.MaxValue % 6 is 3, so the limit is 4294967292. Rejecting values at
            // or above it leaves a count divisible by 6, which removes modulo bias.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)max);
            uint value;
            do
            {
                Random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % (uint)max);
        }
    }
}
