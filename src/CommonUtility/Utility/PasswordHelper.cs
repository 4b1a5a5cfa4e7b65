/*
 * Stores passwords as "salt:hash", both in Base64, using PBKDF2 with SHA256 and 10000 iterations.
 * Hash draws a fresh salt for each call. Check reads the salt back from the saved string and
 * derives again with the same settings.
 */
using System;
using System.Security.Cryptography;

namespace CommonUtility.Utility
{
    /// <summary>
    /// 密码以加盐的 PBKDF2 (SHA256) 保存: "盐:哈希", 均为 Base64
    /// </summary>
    public static class PasswordHelper
    {
        private const int Iterations = 10000;

        public static string Hash(string password)
        {
            // A fresh 16-byte salt means the same password hashes to a different string each time.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            return Convert.ToBase64String(salt) + ":" + Derive(password, salt);
        }

        /// <summary>
        /// 密码是否与保存的 "盐:哈希" 相符
        /// </summary>
        public static bool Check(string password, object saved)
        {
            // A saved value that is null or not a string becomes "", which splits into one part
            // and so answers false.
            string[] parts = (saved as string ?? "").Split(':');
            return parts.Length == 2 && password != null && Derive(password, Convert.FromBase64String(parts[0])) == parts[1];
        }

        private static string Derive(string password, byte[] salt)
        {
            // Produces 32 derived bytes. Changing this count or Iterations makes every stored hash
            // stop matching.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, Iterations, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(pbkdf2.GetBytes(32));
        }
    }
}
