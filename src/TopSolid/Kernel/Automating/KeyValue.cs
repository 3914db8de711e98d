namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// Name-value pair used to specify the name of a parameter value.
    /// </summary>
    [AvailableSinceVersion(7, 8, 0, 0)]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public struct KeyValue
    {
        /// <title>Key</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key;

        /// <title>Value</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value;

        /// <title>Constructor</title>
        public KeyValue(string inKey, string inValue)
        {
            // Either member may be null. Only Key decides emptiness, so a pair with a key and a
            // null value is not empty.
            Key = inKey;
            Value = inValue;
        }

        /// <title>Empty</title>
        public static readonly KeyValue Empty = new KeyValue(null, null);

        /// <title>Is Empty</title>
        public bool IsEmpty { get { return Key == null; } }
    }
}
