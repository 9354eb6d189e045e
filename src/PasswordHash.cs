/*
 * Salted slow hash of a login password, as stored in a password column. Hash gives "$" followed by
 * the base64 of a random 16-byte salt and the 20-byte PBKDF2-HMAC-SHA256 of the password (49
 * characters, so it fits an nvarchar(50) column); Verify checks a typed password against it in
 * fixed time. IsHash tells a stored hash from a password stored as plain text by older versions.
 */
using System;
using System.Security.Cryptography;

namespace EldaRia
{
    internal static class PasswordHash
    {
        private const int SaltLength = 16;
        private const int HashLength = 20;
        private const int Iterations = 100000;

        public static string Hash(string password)
        {
            byte[] salt = new byte[SaltLength];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            byte[] all = new byte[SaltLength + HashLength];
            Buffer.BlockCopy(salt, 0, all, 0, SaltLength);
            Buffer.BlockCopy(Derive(password, salt), 0, all, SaltLength, HashLength);
            return "$" + Convert.ToBase64String(all);
        }

        public static bool IsHash(string stored)
        {
            return Decode(stored) != null;
        }

        /// <summary>True when password hashes to the stored hash; false for a value that is no hash.</summary>
        public static bool Verify(string password, string stored)
        {
            byte[] all = Decode(stored);
            if (all == null || password == null) return false;
            byte[] salt = new byte[SaltLength];
            Buffer.BlockCopy(all, 0, salt, 0, SaltLength);
            byte[] hash = Derive(password, salt);
            // Every byte is compared, so the time taken does not tell where a difference lies.
            int diff = 0;
            for (int i = 0; i < HashLength; i++) diff |= hash[i] ^ all[SaltLength + i];
            return diff == 0;
        }

        private static byte[] Derive(string password, byte[] salt)
        {
            using (var kdf = new Rfc2898DeriveBytes(password, salt, Iterations, HashAlgorithmName.SHA256))
                return kdf.GetBytes(HashLength);
        }

        private static byte[] Decode(string stored)
        {
            if (stored == null || stored.Length != 49 || stored[0] != '$') return null;
            byte[] all;
            try { all = Convert.FromBase64String(stored.Substring(1)); }
            catch (FormatException) { return null; }
            return all.Length == SaltLength + HashLength ? all : null;
        }
    }
}
