using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using SYSLocalLibrary;
using Xunit;

namespace Tests
{
    public class UiCommonTests
    {
        /// <summary>
        /// Saves an assembly holding the string table "UiRes.Strings" (neutral, or of one culture
        /// as a satellite beside it) and returns the path of the saved file.
        /// </summary>
        private static string SaveStrings(string p_strDir, string p_strCulture, params string[] p_pairs)
        {
            AssemblyName l_name = new AssemblyName(p_strCulture == null ? "UiRes" : "UiRes.resources");
            string l_strDir = p_strDir;
            if (p_strCulture != null)
            {
                l_name.CultureInfo = new CultureInfo(p_strCulture);
                l_strDir = Path.Combine(p_strDir, p_strCulture);
            }
            Directory.CreateDirectory(l_strDir);
            AssemblyBuilder l_ab = AppDomain.CurrentDomain.DefineDynamicAssembly(l_name, AssemblyBuilderAccess.Save, l_strDir);
            ModuleBuilder l_mb = l_ab.DefineDynamicModule(l_name.Name + ".dll", l_name.Name + ".dll");
            var l_writer = l_mb.DefineResource("UiRes.Strings" + (p_strCulture == null ? "" : "." + p_strCulture) + ".resources", "", ResourceAttributes.Public);
            for (int i = 0; i < p_pairs.Length; i += 2)
            {
                l_writer.AddResource(p_pairs[i], p_pairs[i + 1]);
            }
            l_ab.Save(l_name.Name + ".dll");
            return Path.Combine(l_strDir, l_name.Name + ".dll");
        }

        [Fact]
        public void ClassResourceManager_ReadsChosenLanguageAndFallsBack()
        {
            string l_strDir = Path.Combine(Path.GetTempPath(), "UiRes" + Guid.NewGuid().ToString("N"));
            string l_strMain = SaveStrings(l_strDir, null, "HELLO", "Hello", "BYE", "Bye");
            SaveStrings(l_strDir, "de", "HELLO", "Hallo");
            ClassResourceManager l_mgr = new ClassResourceManager("UiRes.Strings", Assembly.LoadFrom(l_strMain));
            try
            {
                ClassResourceManager.setLanguage = null;
                Assert.Equal("Hallo", l_mgr.GetString("HELLO", "de"));
                Assert.Equal("Hello", l_mgr.GetString("HELLO", "en-US"));
                // A string the language lacks comes from the neutral table; an unknown name gives null.
                Assert.Equal("Bye", l_mgr.GetString("BYE", "de"));
                Assert.Null(l_mgr.GetString("NONE", "de"));
                // The program's choice wins over the language the caller passes.
                ClassResourceManager.setLanguage = "de-AT";
                Assert.Equal("Hallo", l_mgr.GetString("HELLO", "en-US"));
            }
            finally
            {
                ClassResourceManager.setLanguage = null;
            }
        }
    }
}
