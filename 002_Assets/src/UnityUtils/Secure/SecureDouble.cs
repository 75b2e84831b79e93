namespace UnityUtils.Secure
{
    /// <summary>
    /// A double kept in an object of its own, so that fields holding it can be readonly while the
    /// value changes.
    /// </summary>
    public class SecureDouble
    {
        public SecureDouble(double value)
        {
            Value = value;
        }

        public double Value { get; set; }
    }
}
