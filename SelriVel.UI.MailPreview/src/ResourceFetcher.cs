/*
 * Looks up localised strings for ResourceMapper.SelectedLanguage through a resource manager built
 * over this assembly, and falls back to the requested name when nothing is found. GetString uses
 * the name itself as the key, while GetStringValue first reads a public field of that name from a
 * new ResourceMapper by reflection and uses the field's value as the key. LocalManager is static,
 * so each new instance replaces the manager that all instances share.
 */
namespace SelriVel.UI.MailPreview
{
    using System;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;

    using SYSLocalLibrary;

    class ResourceFetcher
    {
        #region ---------- Variables ----------
        private string CLASS_NAME;
        public static ClassResourceManager LocalManager;

        #endregion ---------- Variables ----------

        #region ---------- Constructor ----------
        public ResourceFetcher()
        {
            #region ---------- Local Variables Initialization ----------
            CLASS_NAME = "ResourceFetcher";
            LocalManager = null;
            #endregion ---------- Local Variables Initialization ----------

            // The base name repeats the namespace on both sides of the dot, e.g.
            // "SelriVel.UI.MailPreview.SelriVel.UI.MailPreview", and is looked up in this class's
            // own assembly.
            LocalManager = new ClassResourceManager(string.Concat(base.GetType().Namespace, ".", base.GetType().Namespace),
                base.GetType().Assembly);

        }
        #endregion ---------- Constructor ----------

        public string GetString(string p_name)
        { 
            string returnText = string.Empty;
            // A missing or empty entry returns the key itself, e.g. an unknown "btnOk" comes back
            // as "btnOk".
            returnText = LocalManager.GetString(p_name, ResourceMapper.SelectedLanguage); 
       
            if (string.IsNullOrEmpty(returnText))
                return p_name;
            else
                return returnText;
        }

        public string GetStringValue(string p_name)
        {
            string returnText = string.Empty;
            // If the field is missing the lookup key is an empty string; either way, a miss
            // returns p_name rather than the field's value.
            returnText = LocalManager.GetString(tryGetFieldValue(p_name), ResourceMapper.SelectedLanguage);
            
            if (string.IsNullOrEmpty(returnText))
                return p_name;
            else
                return returnText;
        }

        protected virtual string tryGetFieldValue(string p_fieldName)
        {
            ResourceMapper objResourceMapper = null;
            string returnValue = string.Empty;
            try
            {
                objResourceMapper = new ResourceMapper();

                // GetField with no binding flags finds only public members, matched by exact case.
                System.Reflection.FieldInfo fi = objResourceMapper.GetType().GetField(p_fieldName);

                if(fi != null && String.Equals(p_fieldName, fi.Name, StringComparison.OrdinalIgnoreCase))
                {
                    // Notes : fetch value of field based on its name.
                    returnValue = Convert.ToString(fi.GetValue(objResourceMapper));
                }
            }
            catch (Exception ex)
            {
                // Reflection errors are logged and an empty string is returned.
                MessageClass.m_objLogFile.LogError(this.CLASS_NAME, "tryGetFieldValue", ex);
            }
            finally
            {
                objResourceMapper = null;
            }
            return returnValue;
        }
    }
}
