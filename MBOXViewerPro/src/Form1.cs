/*
 * Starts the viewer from the command line and builds its main window. Main accepts exactly two
 * arguments, a licence value and a code. When the Product Id setting is present, the licence value
 * first goes through a token check. A same-named process check, the licence and code test, a
 * splash window and finally Form1 then run in that order. Form1 only presets option properties
 * inherited from OutlookStyleUIView, while settings are read either through
 * ConfigurationManager.AppSettings or through GetSettingValue, which protects the appSettings
 * section of the executable's config file on disk before reading it.
 */
using GalneVan.Tools;
using GalneVan.Tools.SysMVPCommon;
using RalneLio.Tools.OutlookComponent;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MBOXViewerPro
{
    /// <summary>
    /// Main window: viewing and export behaviour comes from OutlookStyleUIView, and this class only
    /// presets its option properties and, on the two-argument path, resizes the form and places the
    /// stop-loading button.
    /// </summary>
    public class Form1 : OutlookStyleUIView
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        /// <summary>
        /// Parameterless path applies the option set in the parameterless InitializeComponent,
        /// including LicenceType PRO; Main does not use this constructor.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used by Main after the licence check; the licence type and code are stored
        /// on the inherited Exe_License_Type and Exe_License_Code properties only after the layout
        /// is built.
        /// </summary>
        public Form1(string p_LicenseType, string p_UniqueCode)
        {
            InitializeComponent(p_LicenseType, p_UniqueCode);
            this.Exe_License_Code = p_UniqueCode;
            this.Exe_License_Type = p_LicenseType;
        }
        #endregion

        #region Initialize Component

        /// <summary>
        /// disposing is true when called through Dispose(), so managed components are released
        /// then; the base call runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Options are set between SuspendLayout and ResumeLayout(false) so the many property
        /// changes cause one layout pass rather than one per property; LicenceType is set after
        /// layout resumes, and ExportCount 25 and ScanTypeFilter "*.*" are handed to the base as
        /// they stand.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            base.AccessToFileSystem = true;
            base.AttachmentView = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1584, 822);
            base.DisableActivateOption = false;
            base.DisableBackOption = true;
            base.DisableDownloadToolOption = true;
            base.DisableSearchOption = true;
            base.DisableSendLogsOption = true;
            base.DisableUpgradeToProOption = true;
            base.ExpandAllNodesOption = true;
            base.ExportAsEML = true;
            base.ExportAsMSG = true;
            base.ExportAsPST = true;
            base.ExportCount = 25;
            base.FilterOptionsForExport = true;
            base.HELP_DETAILS = GalneVan.Tools.SysMVPCommon.HelpType.MBOX_VIEWER_PRO;
            base.IsSTMTRequired = false;
            this.Name = "Form1";
            base.NormalMailView = true;
            base.Outlook = false;
            base.ProVersion = false;
            base.Redemption = false;
            base.SaveScanResult = true;
            base.ScanTypeFilter = "*.*";
            base.ShowExportOption = true;
            this.Text = "Form1";
            this.ResumeLayout(false);

            base.LicenceType = GalneVan.Tools.SysMVPCommon.LicType.PRO;
        }

        /// <summary>
        /// Variant used with licence arguments: a larger client area of 1810 x 1055 with matching 8
        /// x 20 font scaling, ProPlusVersion on, and the inherited sysBtnStopLoading placed at x
        /// 1542 near the right edge; options not set here, such as LicenceType and ExportCount,
        /// keep whatever the base class holds.
        /// </summary>
        private void InitializeComponent(string p_LicenseType, string p_UniqueCode)
        {
            this.SuspendLayout();

            this.sysBtnStopLoading.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.sysBtnStopLoading.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.sysBtnStopLoading.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Peru;
            this.sysBtnStopLoading.Location = new System.Drawing.Point(1542, 0);

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1810, 1055);
            base.DisableBackOption = true;
            base.DisableDownloadToolOption = true;
            base.DisableSearchOption = true;
            base.ExpandAllNodesOption = true;
            base.ExportAsEML = true;
            base.ExportAsMSG = true;
            base.ExportAsPST = true;
            base.FilterOptionsForExport = true;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "Form1";
            base.ProPlusVersion = true;
            base.ProVersion = false;
            base.SaveScanResult = true;
            this.Text = "Form1";

            this.ResumeLayout(false);
        }

        #endregion

    }

    #region Program

    /// <summary>
    /// Entry point plus helpers for single-instance detection, localized startup alerts and reading
    /// protected config settings.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Any other argument count, including none, skips everything and the process exits
            // without a window or message.
            if (args != null && args.Length == 2)
            {
                // Title comes from the Company and Product settings read through the cached
                // ConfigurationManager; a missing key yields null, which concatenates as empty
                // text.
                string title = ConfigurationManager.AppSettings.Get("Company") + " " + ConfigurationManager.AppSettings.Get("Product");

                // The token check runs only when Product Id has a non-empty value; GetSettingValue
                // protects the config file on disk as a side effect of reading it.
                if (!String.IsNullOrEmpty(GetSettingValue("Product Id")))
                {
                    // args[0] is replaced by whatever ValidateJwtToken returns for the raw
                    // argument and the Product Id value.
                    args[0] = SysStartUpHelper.ValidateParameters.ValidateJwtToken(args[0], GetSettingValue("Product Id"));

                    // An empty result is mapped to DEMO, so it is then handled by the demo branch
                    // below.
                    if (args[0] == "")
                    {
                        args[0] = "DEMO";
                    }
                }
                string licType = args[0];
                string unId = args[1];

                // The instance check comes before the licence branch, so a second launch is
                // refused with a warning whatever its arguments.
                if (CheckIfAppRunning())
                {
                    SysUtil.ShowAlert(title, GetMessage("application is already running"), Choice.OK, IconType.WARNING);
                    return;
                }
                // Comparison is on the upper-cased value, so demo, Demo and DEMO all match; the
                // code must then be 100 or 101 or the process ends without a message.
                if (licType.ToUpper() == "DEMO")
                {
                    Common.IsDemoVersion = true;
                    if (!(unId == "100" || unId == "101")) return;
                }
                else if (licType.ToUpper() == "FULL")
                {
                    // Full licence: code 101 also sets the static PreActivatedbtn before Form1 is
                    // built, 100 runs without it, and any other code exits silently; for example
                    // FULL 101 starts preactivated while FULL 102 shows nothing.
                    Common.IsDemoVersion = false;
                    if (unId == "101")
                        OutlookStyleUIView.PreActivatedbtn = true;
                    else if (unId != "100")
                        return;
                }
                else
                {
                    // Any licence value other than DEMO or FULL shows the localized error alert
                    // and exits.
                    SysUtil.ShowAlert(title, GetMessage("Error occurs while license validation"), Choice.OK, IconType.ERROR);
                    return;
                }
                // Visual styles and text rendering defaults must be set before the first form is
                // created, which is why they come after all checks but before the splash.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //Startup Splash screen
                Splash splashScreen = new Splash();
                // Run blocks until the splash closes itself at the end of its fade, so Form1 is
                // created only afterward on the same thread.
                Application.Run(splashScreen);

                Application.Run(new Form1(licType, unId));
            }
        }
        /// <summary>
        /// Counts processes carrying this process's name; more than one means another copy, or any
        /// process sharing the name, is running. Errors while querying processes are swallowed and
        /// reported as not running.
        /// </summary>
        static bool CheckIfAppRunning()
        {
            bool isRunning = false;

            try
            {
                string processName = Process.GetCurrentProcess().ProcessName;

                Process[] processes = Process.GetProcessesByName(processName);

                if (processes.Length > 1)
                {
                    isRunning = true;
                }

            }
            catch (Exception)
            {

            }
            return isRunning;
        }
        /// <summary>
        /// Reads the Language setting and, as a side effect, sets ClassResourceManager.setLanguage
        /// to the matching culture code. Case labels are exact and case sensitive: "German" and
        /// "Deutsch" both map to de, while "german" falls to default English. Example: Language =
        /// "svenska" sets sv and returns the Swedish text for a known key.
        /// </summary>
        private static string GetMessage(string Message)
        {
            // This initial value matters only if reading the setting throws; a successful read
            // overwrites it, possibly with null.
            string strLanguage = "en-US";

            try
            {
                strLanguage = ConfigurationManager.AppSettings.Get("Language");
                // A null or unlisted Language value takes the default branch and sets en-US.
                switch (strLanguage)
                {
                    case "english":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "en-US";
                        if (Message == "application is already running")
                            return "Another instance of the application is already running.";
                        else if (Message == "Error occurs while license validation")
                            return "Error occurs while license validation.";
                        // Breaking out happens only for message texts other than the two known
                        // keys; the method then returns strLanguage, the raw Language setting,
                        // rather than a message.
                        break;
                    case "hungarian":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "hu";
                        if (Message == "application is already running")
                            return "Az alkalmazás egy másik példánya már fut.";
                        else if (Message == "Error occurs while license validation")
                            return "Hiba történt a licenc érvényesítése során.";
                        break;
                    case "norwegian":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "no";
                        if (Message == "application is already running")
                            return "En annen forekomst av programmet kjører allerede.";
                        else if (Message == "Error occurs while license validation")
                            return "Det oppstår en feil under lisensvalidering.";
                        break;
                    case "danish":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "da";
                        if (Message == "application is already running")
                            return "En anden forekomst af applikationen kører allerede.";
                        else if (Message == "Error occurs while license validation")
                            return "Der opstår en fejl under licensvalidering.";
                        break;
                    case "polish":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "pl";
                        if (Message == "application is already running")
                            return "Inna instancja aplikacji jest już uruchomiona.";
                        else if (Message == "Error occurs while license validation")
                            return "Wystąpił błąd podczas weryfikacji licencji.";
                        break;
                    case "portuguese":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "pt-PT";
                        if (Message == "application is already running")
                            return "Outra instância do aplicativo já está em execução.";
                        else if (Message == "Error occurs while license validation")
                            return "Ocorreu um erro durante a validação da licença.";
                        break;
                    case "french":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "fr";
                        if (Message == "application is already running")
                            return "Une autre instance de l'application est déjà en cours d'exécution.";
                        else if (Message == "Error occurs while license validation")
                            return "Une erreur se produit lors de la validation de la licence.";
                        break;
                    case "italian":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "it";
                        if (Message == "application is already running")
                            return "Un'altra istanza dell'applicazione è già in esecuzione.";
                        else if (Message == "Error occurs while license validation")
                            return "Si verifica un errore durante la convalida della licenza.";
                        break;
                    case "japanese":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "ja";
                        if (Message == "application is already running")
                            return "アプリケーションの別のインスタンスが既に実行されています。";
                        else if (Message == "Error occurs while license validation")
                            return "ライセンスの検証中にエラーが発生しました。";
                        break;
                    case "russian":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "ru";
                        if (Message == "application is already running")
                            return "Другой экземпляр приложения уже запущен.";
                        else if (Message == "Error occurs while license validation")
                            return "Произошла ошибка при проверке лицензии.";
                        break;
                    case "Czech":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "cs";
                        if (Message == "application is already running")
                            return "Jiná instance aplikace již běží.";
                        else if (Message == "Error occurs while license validation")
                            return "Při ověřování licence dojde k chybě.";
                        break;
                    case "German":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "de";
                        if (Message == "application is already running")
                            return "Eine andere Instanz der Anwendung wird bereits ausgeführt.";
                        else if (Message == "Error occurs while license validation")
                            return "Fehler tritt während der Lizenzvalidierung auf.";
                        break;
                    case "Spanish":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "es";
                        if (Message == "application is already running")
                            return "Ya se está ejecutando otra instancia de la aplicación.";
                        else if (Message == "Error occurs while license validation")
                            return "Se produce un error durante la validación de la licencia.";
                        break;
                    case "Turkish":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "tr";
                        if (Message == "application is already running")
                            return "Uygulamanın başka bir örneği zaten çalışıyor.";
                        else if (Message == "Error occurs while license validation")
                            return "Lisans doğrulaması sırasında bir hata oluştu.";
                        break;
                    case "Nederlands":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "nl";
                        if (Message == "application is already running")
                            return "Er is al een ander exemplaar van de toepassing actief.";
                        else if (Message == "Error occurs while license validation")
                            return "Er treedt een fout op tijdens de licentievalidatie.";
                        break;
                    case "chinese":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "zh";
                        if (Message == "application is already running")
                            return "该应用程序的另一个实例已在运行。";
                        else if (Message == "Error occurs while license validation")
                            return "许可证验证时出错。";
                        break;
                    case "Deutsch":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "de";
                        if (Message == "application is already running")
                            return "Eine andere Instanz der Anwendung wird bereits ausgeführt.";
                        else if (Message == "Error occurs while license validation")
                            return "Fehler tritt während der Lizenzvalidierung auf.";
                        break;
                    case "Italiano":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "it";
                        if (Message == "application is already running")
                            return "Un'altra istanza dell'applicazione è già in esecuzione.";
                        else if (Message == "Error occurs while license validation")
                            return "Si verifica un errore durante la convalida della licenza.";
                        break;
                    case "Indonesia":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "id";
                        if (Message == "application is already running")
                            return "Contoh lain dari aplikasi sudah berjalan.";
                        else if (Message == "Error occurs while license validation")
                            return "Terjadi kesalahan saat validasi lisensi.";
                        break;
                    case "dansk":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "da";
                        if (Message == "application is already running")
                            return "En anden forekomst af applikationen kører allerede.";
                        else if (Message == "Error occurs while license validation")
                            return "Der opstår en fejl under licensvalidering.";
                        break;
                    case "svenska":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "sv";
                        if (Message == "application is already running")
                            return "En annan instans av programmet körs redan.";
                        else if (Message == "Error occurs while license validation")
                            return "Ett fel uppstår vid licensvalidering.";
                        break;
                    case "Vietnamese":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "vi";
                        if (Message == "application is already running")
                            return "Một phiên bản khác của ứng dụng đang chạy.";
                        else if (Message == "Error occurs while license validation")
                            return "Xảy ra lỗi trong khi xác thực giấy phép.";
                        break;
                    case "Thai":
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "th";
                        if (Message == "application is already running")
                            return "อินสแตนซ์อื่นของแอปพลิเคชันกำลังทำงานอยู่";
                        else if (Message == "Error occurs while license validation")
                            return "เกิดข้อผิดพลาดขณะตรวจสอบใบอนุญาต";
                        break;
                    default:
                        SYSLocalLibrary.ClassResourceManager.setLanguage = "en-US";
                        if (Message == "application is already running")
                            return "Another instance of the application is already running.";
                        else if (Message == "Error occurs while license validation")
                            return "Error occurs while license validation.";
                        break;
                }
            }
            catch (Exception)
            {

            }

            // Reached for an unknown message or an exception: returns the Language value read so
            // far, or en-US if the read itself threw.
            return strLanguage;
        }
        /// <summary>
        /// Reads one appSettings value from the executable's config file. encryptConfigSection
        /// first saves the section protected to disk if it is not already, then
        /// decryptConfigSection unprotects only its own in-memory copy and saves nothing, so the
        /// file stays protected. A fresh Configuration is then opened and read. Returns null when
        /// the section is empty, when the key is missing (the indexer yields null and the Value
        /// access throws into the catch), or when any step fails.
        /// </summary>
        public static string GetSettingValue(string keyName)
        {
            string retValue = null;
            try
            {
                encryptConfigSection("appSettings");
                decryptConfigSection("appSettings");

                KeyValueConfigurationCollection ss = null;
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection section = config.GetSection("appSettings");
                ss = config.AppSettings.Settings;
                if (ss.Count != 0)
                {
                    // Unprotecting here changes only this Configuration object; no Save follows.
                    if (section.SectionInformation.IsProtected)
                    {
                        section.SectionInformation.UnprotectSection();
                    }
                    retValue = ss[keyName].Value;
                }
            }
            catch (Exception)
            {

            }
            return retValue;
        }
        /// <summary>
        /// Protects the named section with DataProtectionConfigurationProvider (Windows DPAPI) and
        /// writes the whole config with ForceSave and Full mode, so the save happens even though no
        /// setting value changed. An already protected section is left untouched and still returns
        /// true. false means opening, protecting or saving threw, for example when the config file
        /// cannot be written or the section name is unknown and GetSection gives null.
        /// </summary>
        public static bool encryptConfigSection(string p_strSectName)
        {
            try
            {
                Configuration config =
                       ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection section = config.GetSection(p_strSectName);

                if (!(section.SectionInformation.IsProtected))
                {
                    // Encrypt the section.
                    section.SectionInformation.ProtectSection(
                        "DataProtectionConfigurationProvider");
                    section.SectionInformation.ForceSave = true;
                    // Save the current configuration.
                    config.Save(ConfigurationSaveMode.Full);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Opens its own Configuration and unprotects the section in memory; since Save is never
        /// called, nothing reaches disk and the change does not carry over to the separate objects
        /// other methods open. Returns false only when an exception is thrown, such as a null
        /// section for an unknown name.
        /// </summary>
        public static bool decryptConfigSection(string p_strSectName)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection section = config.GetSection(p_strSectName);
                KeyValueConfigurationCollection ss = null;

                if (section.SectionInformation.IsProtected)
                {
                    section.SectionInformation.UnprotectSection();
                }

                ss = config.AppSettings.Settings;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
    #endregion
}
