namespace TORTEZA.IPM.Common
{
    /// <summary>
    /// Names of item properties shared by the writers.
    /// </summary>
    public class PropertyCollectionUtility
    {
        public class SysCorePropStrings
        {
            /// <summary>
            /// Name of the property read in place of a date that holds no value. The items have
            /// no property of this name, so such a date is left out of the output.
            /// </summary>
            public const string PROP_UNDEFINED = "Undefined";
        }
    }
}
