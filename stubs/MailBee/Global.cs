// Stand-in for the MailBee mail library's Global settings (no registry serves MailBee).
// The licence key is only a setting kept here: nothing checks it and no key ships.
namespace MailBee
{
    /// <summary>Library-wide settings.</summary>
    public static class Global
    {
        /// <summary>Licence key the program hands to the library; only kept.</summary>
        public static string LicenseKey { get; set; }
    }
}
