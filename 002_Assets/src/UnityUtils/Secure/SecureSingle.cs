namespace UnityUtils.Secure
{
    /// <summary>
    /// A float kept in an object of its own, so that fields holding it can be readonly while the
    /// value changes.
    /// </summary>
    public class SecureSingle
    {
        public SecureSingle(float value)
        {
            Value = value;
        }

        public float Value { get; set; }
    }
}
