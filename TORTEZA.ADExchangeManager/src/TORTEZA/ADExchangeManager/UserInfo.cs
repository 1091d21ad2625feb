namespace TORTEZA.ADExchangeManager
{
    #region UserInfo class
    /// <summary>
    /// User Info class.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Uer name.
        /// </summary>
        public string f_strUserName;

        /// <summary>
        /// User principal name.
        /// </summary>
        public string f_strUserPrincipalName;

        /// <summary>
        /// User proxy addresses.
        /// </summary>
        public string f_strProxyAddresse;

        /// <summary>
        /// User's home exchage sever name.
        /// </summary>
        public string f_strmsExchHomeServerName;

        /// <summary>
        /// UserInfo class constructor.
        /// </summary>
        public UserInfo()
        {
            // Every field starts as null; callers must treat null as "not yet known", not as an
            // empty value.
            f_strUserName = null;
            f_strUserPrincipalName = null;
            f_strProxyAddresse = null;
            f_strmsExchHomeServerName = null;
        }
    }
    #endregion UserInfo class
}
