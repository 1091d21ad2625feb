namespace TORTEZA.ADExchangeManager
{
    #region Constants class
    /// <summary>
    /// Constants class that holds all constants required for SysInfo project.
    /// </summary>
    internal static class Constants
    {                        
        /// <summary>
        /// The UserProperties class constant strings. (Active directory entry user attribute names)
        /// </summary>
        public class UserProperties
        {
        }

        /// <summary>
        /// The CustomAttributesDataType class constat strings. (Custom attributs data type in Active directory)
        /// </summary>
        public class CustomAttributesDataType
        {
        }

        /// <summary>
        /// The CustomAttributeProperties class constant strings. (Names of Custom attributes for schema class 'user')
        /// </summary>
        public class CustomAttributeProperties
        {
        }

        /// <summary>
        /// The General class constants strings.
        /// </summary>
        public class General
        {
        }

        /// <summary>
        /// Schema class strings.
        /// </summary>
        public class Schema
        {
        }

        /// <summary>
        /// The LDAP class constant strings.
        /// </summary>
        public class LDAP
        {
        }        
    }
    #endregion Constants class
}
