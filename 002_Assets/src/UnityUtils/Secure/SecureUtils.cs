using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityUtils.Secure
{
    /// <summary>Security helpers (GenerateSecureToken for server requests).</summary>
    public static class SecureUtils
    {
        /// <summary>
        /// The token the server checks a request's values against: the SHA-256 of the values, each
        /// ended by a line break, in lower-case hex.
        /// </summary>
        public static string GenerateSecureToken(params string[] values)
        {
            var text = new StringBuilder();
            foreach (string value in values)
            {
                text.Append(value).Append('\n');
            }

            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()));
                return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }
}
