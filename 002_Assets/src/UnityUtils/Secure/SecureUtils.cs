// SKELETON: declared from its callers, to be written for real.
namespace UnityUtils.Secure
{
    /// <summary>Security helpers (GenerateSecureToken for server requests).</summary>
    public static class SecureUtils
    {
        public static string GenerateSecureToken(string p0, string p1, string p2, string p3, string p4)
        {
            throw new System.NotImplementedException();
        }
    }
}
