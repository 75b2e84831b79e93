namespace UnityUtils.Secure
{
    /// <summary>
    /// An int kept in an object of its own, so that fields holding it can be readonly while the
    /// value changes.
    /// </summary>
    public class SecureInt32
    {
        public SecureInt32(int value)
        {
            Value = value;
        }

        public int Value { get; set; }
    }
}
