/*
 * Gathers decryption key entries from the encryption form; each entry holds an encryption method,
 * a key file path and a password. Entries arrive one at a time or in bulk from a CSV file, and
 * they land in one of two per-instance lists. Entries added to m_List_Decrypt_Param are also
 * appended to the shared Common.Reader.m_objListDecryptCredentials, which is also the list
 * RemoveKeyFromCollection deletes from. The temporary-list methods fill
 * m_objlisttempary_decriptParam and never touch the shared list. The encryption type text is
 * matched case-insensitively against "smime" and "openpgp"; any other text leaves the method field
 * at its default value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TORTEZA.MailExaminerCommon;
using RalneLio.Tools.OutlookComponent.Classes;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// This class manages the decryption key credentials
    /// entered on the encryption form
    /// </summary>
	internal class EncryptionFormPresenter
	{
        #region >>> Class Data <<<

        /// <summary>
        /// Event Indicating that FieldValidation has been done
        /// </summary>
        public delegate void EncryptionFormValidation(bool p_formValidated);
        public event EncryptionFormValidation eEncryptionFormValidation;

        private RalneLio.Tools.OutlookComponent.View.AddFile.EncryptionForm m_EncryptionForm;
		private OutlookCompCommonStructures m_objCommonStruct;
		/// <summary>
		/// Static, so it is shared by every instance and replaced by each constructor.
		/// </summary>
		private static Logger.ExceptionLogger m_LogObj;
        /// <summary>
        /// Holds the keys this presenter added. Each of them is also in the shared credentials
        /// list, but removals happen only in the shared list.
        /// </summary>
        internal List<decryptionParams> m_List_Decrypt_Param;
        /// <summary>
        /// Holds keys kept apart from the shared credentials list; nothing in this class copies
        /// them there.
        /// </summary>
        internal List<tempary_decriptParam> m_objlisttempary_decriptParam;
		#endregion

		#region >>> Class Constructor <<<

		public EncryptionFormPresenter(RalneLio.Tools.OutlookComponent.View.AddFile.EncryptionForm p_EncryptionForm)
		{
           m_List_Decrypt_Param = new List<decryptionParams>();
            m_objlisttempary_decriptParam = new List<tempary_decriptParam>();
			m_EncryptionForm = p_EncryptionForm;
			m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
			m_LogObj = m_objCommonStruct.GetLoggerInstance();
		}
		#endregion

		#region >>> Methods <<<
		/// <summary>
        /// This function Initializes all controls
        /// </summary>
        internal void InitializeControlLabelsFromResourceFile()
        {
            try
            {
                // Only makes sure the shared resource manager exists; this form's captions are not
                // set here.
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
                }
            }
            catch (Exception ee)
            {
                m_LogObj.LogError("EncryptionFormPresenter", "InitialiseControlLabelsFromResource", ee);
            }

        }
        #region ::::: Removing Values from Delligate List :::::
        /// <summary>
        /// Removes from the shared list the first entry whose key path and method both match. The
        /// path comparison is exact and case-sensitive. m_List_Decrypt_Param keeps its copy.
        /// </summary>
        internal void RemoveKeyFromCollection(string f_strFilePath, EncryptionMethods encryptoinmethod)
        {
            string f_strMethodName = "RemoveKeyFromCollection";
            try 
            {
                foreach(decryptionParams f_objDecryptParam in Common.Reader.m_objListDecryptCredentials)
                {      //if file path is equal & key type is equal then remove from collection.
                    if(f_objDecryptParam._string_KeyFilePath == f_strFilePath && f_objDecryptParam._enum_encryptoinmethod==encryptoinmethod)
                    {
                        Common.Reader.m_objListDecryptCredentials.Remove(f_objDecryptParam);
                            // Leaving the loop right after Remove is required, because changing a
                            // List while enumerating it makes the enumerator throw on the next
                            // step.
                            break;
                    }
                }
            }
            catch(Exception f_ex)
            {
                m_LogObj.LogError("EncryptionFormPresenter", f_strMethodName, f_ex);
            }
        }
        #endregion
        #region ::::: Performs Actions Required While Adding File info :::::
        /// <summary>
        /// Adds file details to List Collection for Reading file.
        /// </summary>
        /// <param name="f_strFilePath"></param>
        /// <param name="f_txtPass"></param>
        /// <param name="f_EncryptionType"></param>
        internal void Add_to_list_for_getparam(string f_strFilePath, string f_txtPass, string f_EncryptionType)
        {
            string f_strMethodName= "Add_to_list_for_getparam";
            try
            {
                decryptionParams f_objDecryptParam = new decryptionParams();
                // A null encryption type throws here; the exception is caught and logged, and
                // nothing is added to either list.
                if (f_EncryptionType.ToLower() == "smime")
                {
                    f_objDecryptParam._enum_encryptoinmethod = EncryptionMethods.S_MIME;
                }
                else if (f_EncryptionType.ToLower() == "openpgp")
                {
                    f_objDecryptParam._enum_encryptoinmethod = EncryptionMethods.Open_PGP;
                }
                f_objDecryptParam._string_KeyFilePath = f_strFilePath;
                f_objDecryptParam._string_Password = f_txtPass;
                // The same entry goes into both the instance list and the shared list.
                m_List_Decrypt_Param.Add(f_objDecryptParam);
                // Only the new entry is appended to the shared list.
                Common.Reader.m_objListDecryptCredentials.Add(f_objDecryptParam);
            }
            catch (Exception f_ex)
            {
                m_LogObj.LogError("EncryptionFormPresenter",f_strMethodName,f_ex);
            }
        }

        /// <summary>
        /// Adds file details to List Collection for Reading file.
        /// </summary>
        /// <param name="f_strFilePath"></param>
        /// <param name="f_txtPass"></param>
        /// <param name="f_EncryptionType"></param>
        internal void Add_to_templist_for_getparam(string f_strFilePath, string f_txtPass, string f_EncryptionType)
        {
            // There is no try block here, so a null encryption type throws straight to the caller.
            tempary_decriptParam f_objEncryptTempParam = new tempary_decriptParam();
            
            if (f_EncryptionType.ToLower() == "smime")
            {
                f_objEncryptTempParam.m_EncryptionType = EncryptionMethods.S_MIME;
            }
            else if (f_EncryptionType.ToLower() == "openpgp")
            {
                f_objEncryptTempParam.m_EncryptionType = EncryptionMethods.Open_PGP;
            }
            f_objEncryptTempParam.m_KeyFilePath = f_strFilePath;
            f_objEncryptTempParam.m_Password = f_txtPass;
            m_objlisttempary_decriptParam.Add(f_objEncryptTempParam);
        }
        #endregion
        #region ::::: Reads CSV File & Adds contents to list :::::
        internal bool read_CSV_and_addcontent_to_list(string f_strFilePath)
        {
            string f_strMethodName="read_CSV_and_addcontent_to_list";
            // This is the list size before the import, used later to copy only the new rows. For
            // example, with 2 entries already present and 3 valid CSV rows, GetRange(2, 3) copies
            // just those 3.
            int f_intStartCnt=m_List_Decrypt_Param.Count;
            int f_intCnt=0;
            bool f_blnReturnResult=false;
            try
            {
                if(!string.IsNullOrEmpty(f_strFilePath))
                {
                    using (StreamReader SR = new StreamReader(f_strFilePath))
                    {
                        while (!SR.EndOfStream)
                        {
                            f_intCnt++;
                            decryptionParams f_objDecryptParam = new decryptionParams();
                            string f_strReadVal = SR.ReadLine();
                            // The first line is treated as a header and skipped. A file with only
                            // a header adds nothing and returns false.
                            if (f_intCnt != 1)
                            {
                                // The line is split on every comma with no quoting. A row such as
                                // "SMIME,C:\keys\a.pfx,secret" gives three fields, but a password
                                // that contains a comma gives four fields and stops the import.
                                string[] f_strValuesArr = f_strReadVal.Split(',');
                                // A row is rejected if it does not have exactly three fields or if
                                // its three fields are all empty. Either case stops the import, but
                                // rows added before it are kept.
                                if ((f_strValuesArr.Length!=3)||(string.IsNullOrEmpty(f_strValuesArr[0]) && string.IsNullOrEmpty(f_strValuesArr[1]) && string.IsNullOrEmpty(f_strValuesArr[2])))
                                {
                                    f_blnReturnResult = false;
                                    break;
                                }
                                else
                                {
                                    // The type field is compared in upper case, so "smime" and
                                    // "SMIME" both match. A row with any other type is still
                                    // added, with the method left at its default.
                                    if (f_strValuesArr[0].ToUpper() == "SMIME")
                                    {
                                        f_objDecryptParam._enum_encryptoinmethod = EncryptionMethods.S_MIME;
                                    }
                                    else if (f_strValuesArr[0].ToUpper() == "OPENPGP")
                                    {
                                        f_objDecryptParam._enum_encryptoinmethod = EncryptionMethods.Open_PGP;
                                    }
                                    // Rows reaching here have exactly three fields.
                                    f_objDecryptParam._string_KeyFilePath = f_strValuesArr[1];
                                    f_objDecryptParam._string_Password = f_strValuesArr[2];
                                    m_List_Decrypt_Param.Add(f_objDecryptParam);
                                    // The result is true only if at least one data row was read
                                    // and no bad row broke the loop. A bad row resets it to false
                                    // even if earlier rows were added.
                                    f_blnReturnResult = true;
                                }
                            }
                        }
                    }
                }
                // Runs even when the path is empty or the import stopped early, appending the
                // keys this call added to the shared list.
                Common.Reader.m_objListDecryptCredentials.AddRange(m_List_Decrypt_Param.GetRange(f_intStartCnt, m_List_Decrypt_Param.Count - f_intStartCnt));
            }
            catch (Exception f_ex)
            {
                // If the file cannot be opened or read, the result is false. Rows already added to
                // m_List_Decrypt_Param stay there but are not copied to the shared list, because
                // the AddRange step is skipped.
                f_blnReturnResult = false;
                m_LogObj.LogError("EncryptionFormPresenter", f_strMethodName, f_ex);
            }
            return f_blnReturnResult;
        }
        #endregion
        #region ::::: Read CSV and puts it to temp list :::::
        /// <summary>
        /// Parses the CSV the same way as read_CSV_and_addcontent_to_list, with the same header
        /// skip, row check and result rules, but it fills only the temporary list.
        /// </summary>
        internal bool read_CSV_and_addcontent_to_templist(string f_strFilePath)
        {
            string f_strMethodName = "read_CSV_and_addcontent_to_list";
            int f_intCnt = 0;
            bool f_blnReturnResult = false;
            try
            {
                if (!string.IsNullOrEmpty(f_strFilePath))
                {
                    using (StreamReader SR = new StreamReader(f_strFilePath))
                    {
                        while (!SR.EndOfStream)
                        {
                            f_intCnt++;
                            string f_strReadVal = SR.ReadLine();
                            if (f_intCnt != 1)
                            {
                                string[] f_strValuesArr = f_strReadVal.Split(',');
                                if ((f_strValuesArr.Length != 3) || (string.IsNullOrEmpty(f_strValuesArr[0]) && string.IsNullOrEmpty(f_strValuesArr[1]) && string.IsNullOrEmpty(f_strValuesArr[2])))
                                {
                                    f_blnReturnResult = false;
                                    break;
                                }
                                else
                                {
                                    // A new entry is created only for rows that passed the check,
                                    // so rejected lines add nothing.
                                    tempary_decriptParam f_objEncryptionTempParam = new tempary_decriptParam();
                                    if (f_strValuesArr[0].ToUpper() == "SMIME")
                                    {
                                        f_objEncryptionTempParam.m_EncryptionType = EncryptionMethods.S_MIME;
                                    }
                                    else if (f_strValuesArr[0].ToUpper() == "OPENPGP")
                                    {
                                        f_objEncryptionTempParam.m_EncryptionType = EncryptionMethods.Open_PGP;
                                    }
                                    f_objEncryptionTempParam.m_KeyFilePath = f_strValuesArr[1];
                                    f_objEncryptionTempParam.m_Password = f_strValuesArr[2];
                                    m_objlisttempary_decriptParam.Add(f_objEncryptionTempParam);
                                    f_blnReturnResult = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception f_ex)
            {
                f_blnReturnResult = false;
                m_LogObj.LogError("EncryptionFormPresenter", f_strMethodName, f_ex);
            }
            return f_blnReturnResult;
        }
        #endregion
        #endregion
    }
}
