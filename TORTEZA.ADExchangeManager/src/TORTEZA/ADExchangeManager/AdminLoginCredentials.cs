namespace TORTEZA.ADExchangeManager
{
    #region AdminLoginCredentials class
    /// <summary>
    ///Admin Credentials for the tenant
    /// </summary>
    public static class AdminLoginCredentials
    {
        /// <summary>
        /// Authority URL
        /// </summary>
        public static string AuthorityUrl { get; } = @"https://login.microsoftonline.com/";

        /// <summary>
        /// Scopes User Like Mail.Read,directory.Read
        /// </summary>
        public static string[] Scopes { get; } = { "https://graph.microsoft.com/.default" };

        /// <summary>
        /// Certificate Thumprint
        /// </summary>
        public static string CertificateThumbprint = "30 82 01 0a 02 82 01 01 00 d3 da ca de 28 d5 8b de ef c6 32 78 4e 9c c5 21 ac c1 10 4c 06 90 4c 12 19 1d 2a bc 48 c0 31 a6 f3 87 61 9a 46 06 1e 6d aa 21 ee 53 39 4d b1 59 fe c8 91 77 bc db 13 fa 62 26 ae 25 35 82 55 5c 2d fc f0 82 42 ea 9c 76 0c 43 f0 ee 1d a1 47 49 d0 77 d8 95 1b ae 2d 38 96 d5 10 1d 8b b5 47 9a cd e9 33 67 66 84 d6 c2 ce 5a 5a e7 e8 f2 a1 6e 85 a4 4d ec 34 5a 0f 34 7d ec c6 22 2e 0e 0b fc 7e f8 f0 69 d6 c5 be d3 e4 2e db 66 fc ab c6 06 52 cb f1 96 59 b2 0c 70 89 60 bf 6c 61 c7 f5 c3 31 f9 b3 2f 59 32 c9 e5 22 1a b5 bd 9d 30 b2 d4 2b ec fb d1 3f a3 28 1a 4d 44 95 c0 ce e1 e9 35 23 de 82 c4 a5 a6 15 2d c9 36 2f 58 aa c3 db cd 99 b7 50 83 95 cf 1a 89 92 eb f0 8c c2 e9 0b 00 96 b6 44 4d b5 4a 07 f0 f2 74 ee 83 65 70 63 08 14 a4 cf 45 45 d2 e2 0c 63 ed fc 66 4d dc b7 87 02 03 01 00 01";
    }
    #endregion AdminLoginCredentials class

}
