/*
 * Reads, refreshes and reissues encrypted license files, and derives a license status from them.
 * On the running side, UpdateLicensFile decrypts the single *.Lic file beside the assembly into a
 * DecryptTemp folder and fills the shared LicenseInfo field from its XML. It stamps first-run
 * dates, remaining days and the machine ID, then generates a re-encrypted license in the assembly
 * folder. IsFullVersion combines that with ValidateLicenseFile, which checks dates recorded per
 * GUID in a JobTable, and with the disk-serial check in CheckHDNumber. On the issuing side,
 * GetXMLDetails decrypts a given license and leaves its XML on disk, and CreateFullVersion edits
 * that XML into a demo or full license written to a destination folder. Several getters read the
 * objLicenseInfo field, and CreateFullVersion reuses the SecurityManager that GetXMLDetails
 * creates, so results depend on an earlier call on the same instance.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;
using System.Security.Cryptography;


namespace SysLicensGeneration
{
    /// <summary>
    /// Values returned by IsFullVersion. ValidLicense, LicenseExpired and InvalidLicense also come
    /// out of ValidateLicenseFile and ComapareDate as intermediate results, and IsFullVersion maps
    /// ValidLicense and LicenseExpired onto the demo or full variants according to the VERSION
    /// element.
    /// </summary>
    public enum LicenseStatus { DemoVersion, FullVersion, 
        DemoVersionExpired, FullVersionExpired, 
        InvalidLicense, UnableToUpdateLicensFile, 
        ValidLicense, LicenseExpired }

    
    /// <summary>
    /// Keeps the LicenseInfo from the last load so the getters and status checks can reuse it;
    /// SysLicenseUtil shares a single instance through its static field.
    /// </summary>
    public class LicenseDetails
    {

        /// <summary>
        /// Class name passed to ExceptionLogger.LogError by several catch blocks; it is set in the
        /// constructor.
        /// </summary>
        private string m_strClassName;
        /// <summary>
        /// Used for decryption and encryption. It is set by GetMaxUsersAllowed, GetProductName and
        /// GetXMLDetails, and both CreateFullVersion overloads read it without creating it, so one
        /// of those methods must run first on the same instance.
        /// </summary>
        SecurityManager m_objSecurityMgr;
        /// <summary>
        /// Assigned only by GetXMLDetails; UpdateLicensFile, GetMaxUsersAllowed and GetProductName
        /// declare locals of the same name that hide it.
        /// </summary>
        XMLDetails objXMLDetails;
        /// <summary>
        /// Shared license state. Each loading method replaces it with a new LicenseInfo before
        /// reading XML. It stays null until the first load, and the getters that read it before
        /// then throw into their catch blocks and return their defaults.
        /// </summary>
        LicenseInfo objLicenseInfo;

        /// <summary>
        /// Leaves objLicenseInfo unset; the first loading call creates it.
        /// </summary>
        public LicenseDetails()
        {
            m_strClassName = "ValidateLicens";
            m_objSecurityMgr = null;
            objXMLDetails = null;
        }

        /// <summary>
        /// Update Licens File
        /// </summary>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        public bool UpdateLicensFile(out string p_strMessage)
        {
            
            string strDecrytLicFile;
            string strDecrryptedXmlFile;
            string strUpdatedXMLPath=null;
            string strEnctyptedFile;
            string strProdName = null;
            string strMachineID;
            string strAppPath;
            string strAppTempPath;
            string strLicenseFile;
            string[] strFilesPath;
            SecurityManager objSecurMgr=null;
            XMLDetails objXMLDetails=null;
            bool blnRetStatus = false;

            int intRemainingDays = 0;
    
            // Stays null unless the CHECKDATE test below finds a stored check time that is not
            // earlier than now; IsFullVersion treats any non-empty message as InvalidLicense.
            p_strMessage = null;

            // Both the license search and the temporary decrypt folder are relative to the
            // directory of the executing assembly, not the working directory.
            strAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            strAppTempPath = strAppPath + "\\DecryptTemp";
            
            try
            {

                // Clears any files left in DecryptTemp by an earlier run before decrypting; the
                // finally block clears the folder again.
                DeleteDecryptFolder(strAppTempPath);

               strLicenseFile= strAppPath;
               // Only *.Lic files directly in the assembly folder are considered; subfolders are
               // not searched.
               strFilesPath = Directory.GetFiles(strLicenseFile, "*.Lic", SearchOption.TopDirectoryOnly);
              
               // Exactly one license file is required. With none, or with two or more, the method
               // only cleans up and returns false with p_strMessage still null, which
               // IsFullVersion reports as UnableToUpdateLicensFile.
               if (strFilesPath.Length == 1)
                {
                   
                    objLicenseInfo = new LicenseInfo();
                    objSecurMgr = new SecurityManager();

                    // Runs once, since the guard above allows a single file.
                    for (int i = 0; i < strFilesPath.Length; i++)
                    {
                        

                        // A null or empty result from the decrypt skips all processing of the
                        // file, and the method returns false.
                        strDecrytLicFile = objSecurMgr.DecryptLicensFile(strFilesPath[i].ToString());

                        if (!string.IsNullOrEmpty(strDecrytLicFile))
                        {
                            objXMLDetails = new XMLDetails();
                            // The return value is used as the path of the decrypted XML and loaded
                            // below.
                            strDecrryptedXmlFile = objXMLDetails.ReadXMLData();

                            if (!string.IsNullOrEmpty(strDecrryptedXmlFile))
                            {
                                XmlNode objNode;


                                var xmlDoc = new XmlDocument();

                                // A load failure is only logged and the document stays empty. The
                                // first unguarded node access below, CHECKDATE's InnerText, then
                                // throws, so the outer catch logs it and the method returns false.
                                try
                                {
                                    xmlDoc.Load(strDecrryptedXmlFile);
                                }
                                catch (Exception ex)
                                {
                                    ExceptionLogger.LogError("ValidateLicen", "UpdateLicenFile", ex);
                                }

                                //Get the GUID
                                objNode = xmlDoc.SelectSingleNode("DATA/GUID");
                                if (objNode != null)
                                {
                                    objLicenseInfo.LicenseGuid = objNode.InnerText.ToString();
                                }

                                //Get the Product Name
                                objNode = xmlDoc.SelectSingleNode("DATA/PRODUCTNAME");
                                if (objNode != null)
                                {
                                    objLicenseInfo.productName = objNode.InnerText;
                                    strProdName = objNode.InnerText.Trim();
                                }

                                //Get the demo period
                                objNode = xmlDoc.SelectSingleNode("DATA/DEMOPERIOD");
                                if (objNode != null)
                                {
                                    objLicenseInfo.DemoPeriod = objNode.InnerText;

                                }

                                XmlNode objVer;
                                XmlNode objMACHID;
                                XmlNode objStartDate;
                                XmlNode objEndDate;
                                XmlNode objPainDays;

                                // VERSION, MACHINEID, STARTDATE and CHECKDATE are dereferenced
                                // without null checks, so a license lacking any of them ends in
                                // the outer catch with a false result.
                                objVer = xmlDoc.SelectSingleNode("DATA/VERSION");
                                objMACHID = xmlDoc.SelectSingleNode("DATA/MACHINEID");
                                objStartDate = xmlDoc.SelectSingleNode("DATA/STARTDATE");
                                objEndDate = xmlDoc.SelectSingleNode("DATA/CHECKDATE");

                                objNode = xmlDoc.SelectSingleNode("DATA/BUSINESSLICENSE");

                                // LicenseType keeps the raw BUSINESSLICENSE text; CheckHDNumber
                                // skips the machine match only when it equals YES exactly.
                                if (objNode != null && !string.IsNullOrEmpty(objNode.InnerText))
                                {
                                    objLicenseInfo.LicenseType = objNode.InnerText.ToString();
                                }


                                // CHECKDATE holds the time of the previous run. A stored value
                                // that is not earlier than now means the clock is at or behind
                                // that run, which sets p_strMessage. In every branch CHECKDATE is
                                // then overwritten with the current time, so the next run compares
                                // against this one.
                                if (!string.IsNullOrEmpty(objEndDate.InnerText))
                                {
                                    // Convert.ToDateTime parses with the current culture and
                                    // DateTime.ToString writes with it, so the stored text has to
                                    // round-trip under the same culture.
                                    DateTime checkDate = Convert.ToDateTime(objEndDate.InnerText);
                                    DateTime currdate = DateTime.Now;

                                    if (!(checkDate<currdate))
                                    {
                                        objLicenseInfo.Version = objVer.InnerText;
                                        p_strMessage = "Trying to change installed date";
                                        objEndDate.InnerText = DateTime.Now.ToString();
                                    }
                                    else
                                        objEndDate.InnerText = DateTime.Now.ToString();
                                   
                                }
                                else
                                    objEndDate.InnerText = DateTime.Now.ToString();


                                //Get Started Date
                                if (!string.IsNullOrEmpty(objStartDate.InnerText))
                                {
                                    // STARTDATE is present, so the license has run before and the
                                    // installed date comes from the file.
                                    objLicenseInfo.InstalledDate = Convert.ToDateTime(objStartDate.InnerText);

                                    // PAINDINGDAY holds the remaining days last written. It must
                                    // exist, since its InnerText is read without a null check.
                                    objPainDays = xmlDoc.SelectSingleNode("DATA/PAINDINGDAY");

                                    if (!string.IsNullOrEmpty(objPainDays.InnerText))
                                    {
                                        int intpaindays = Convert.ToInt32(objPainDays.InnerText);
                                        // Convert.ToInt32 rounds the fractional day count to the
                                        // nearest whole number, with ties to even, so 12.6 elapsed
                                        // days count as 13.
                                        int Days = Convert.ToInt32((DateTime.Now - objLicenseInfo.InstalledDate).TotalDays);
                                      
                                        // Example: DEMOPERIOD 30 and 13 counted days give 17
                                        // remaining. DEMOPERIOD must parse as an integer, or the
                                        // outer catch ends the run.
                                        intRemainingDays = Convert.ToInt32(objLicenseInfo.DemoPeriod) - Days;

                                        // The stored count only goes down. A fresh value of 17
                                        // against a stored 20 is written back, while a fresh 22
                                        // (for instance after the clock was set back) is ignored
                                        // and the stored 20 is kept and reported.
                                        if (intRemainingDays<= intpaindays)
                                        {
                                            objPainDays.InnerText = intRemainingDays.ToString();
                                            objLicenseInfo.RemainingDays = intRemainingDays;
                                            intRemainingDays = intRemainingDays;
                                        }
                                        else
                                        {
                                            objLicenseInfo.RemainingDays = intpaindays;
                                            intRemainingDays = intpaindays;
                                        }
                                        
                                        
                                    }
                                }

                                else
                                {
                                    // There is no STARTDATE yet, so this is the first run of a
                                    // newly issued license: the install time is now, and it is
                                    // written into the file.
                                    objLicenseInfo.InstalledDate = DateTime.Now;
                                    objStartDate.InnerText = DateTime.Now.ToString();

                                    objPainDays = xmlDoc.SelectSingleNode("DATA/PAINDINGDAY");
                                    // An empty PAINDINGDAY gets the full DEMOPERIOD, since the
                                    // elapsed days round to 0 at this point. Licenses from
                                    // CreateFullVersion already carry PAINDINGDAY equal to the
                                    // period, so they take the else branch with the same result.
                                    if (string.IsNullOrEmpty(objPainDays.InnerText))
                                    {

                                        int Days = Convert.ToInt32((DateTime.Now - objLicenseInfo.InstalledDate).TotalDays);
                                      
                                         intRemainingDays = Convert.ToInt32(objLicenseInfo.DemoPeriod) - Days;
                                        objPainDays.InnerText = intRemainingDays.ToString();
                                        objLicenseInfo.RemainingDays = intRemainingDays;
                                        intRemainingDays = intRemainingDays;
                                    }
                                    else
                                    {
                                        // The stored value must parse as an integer; otherwise the
                                        // outer catch ends the run.
                                        objLicenseInfo.RemainingDays = Convert.ToInt32(objPainDays.InnerText);
                                    }

                                }

                                XmlNode objEndtDate;

                                // ENDDATE is the expiry. When it is empty, as CreateFullVersion
                                // leaves it, it is set to now plus DEMOPERIOD days and saved, so
                                // the expiry is fixed on the first run and read back unchanged
                                // afterwards.
                                objEndtDate = xmlDoc.SelectSingleNode("DATA/ENDDATE");

                                if (!string.IsNullOrEmpty(objEndtDate.InnerText))
                                {
                                    objLicenseInfo.ExpiryDate = Convert.ToDateTime(objEndtDate.InnerText);
                                }
                                else
                                {
                                    // Convert.ToInt16 limits DEMOPERIOD to 32767 days here; a
                                    // larger value throws into the outer catch. Example: a period
                                    // of 30 on the first run gives an expiry 30 days after now.
                                    TimeSpan ts = new TimeSpan(Convert.ToInt16(objLicenseInfo.DemoPeriod), 0, 0, 0);
                                    objLicenseInfo.ExpiryDate = DateTime.Now.Add(ts);

                                    objEndtDate.InnerText = objLicenseInfo.ExpiryDate.ToString();
                                }


                                //Get the HDD Number
                                if (!string.IsNullOrEmpty(objMACHID.InnerText))
                                {
                                    // A stored MACHINEID is kept as is; only an empty one is
                                    // filled below.
                                    objLicenseInfo.machineID = objMACHID.InnerText;
                                }
                                else
                                {
                                    // On a first run without a machine ID, the current disk serial
                                    // is written into the license, binding it to this machine for
                                    // CheckHDNumber. If the serial cannot be read, the node stays
                                    // empty and the next run tries again.
                                    strMachineID = HDDNumber();
                                    if (!string.IsNullOrEmpty(strMachineID))
                                    {
                                        objLicenseInfo.machineID = strMachineID.Trim();

                                        objMACHID.InnerText = objLicenseInfo.machineID;
                                    }
                                }


                                if (!string.IsNullOrEmpty(objVer.InnerText))
                                {
                                    objLicenseInfo.Version = objVer.InnerText;

                                }
                                // The updated XML is saved inside DecryptTemp, which the finally
                                // block removes once the new license has been produced.
                                strUpdatedXMLPath = Path.Combine(strAppTempPath, "Updated.xml");
                                xmlDoc.Save(strUpdatedXMLPath);

                            }
                            // EncryptXMLFile reports success as a bool, and a license is generated
                            // from the updated XML only when it succeeds.
                            bool blnEncrypted = objSecurMgr.EncryptXMLFile(strUpdatedXMLPath);
                            
                            if(blnEncrypted)
                            {
                                CreateXML objCXM = new CreateXML();
                                string m_AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                                // The new license goes to the assembly folder under the product
                                // name read above, which is null when PRODUCTNAME was missing.
                                // GenerateLicense returns the path that EncryptLicensFile then
                                // processes.
                                strEnctyptedFile = objCXM.GenerateLicense(strUpdatedXMLPath, m_AppPath, strProdName);

                                // Success is judged only by a non-empty path from
                                // EncryptLicensFile; the variable is reused to hold that result.
                                strDecrryptedXmlFile = objSecurMgr.EncryptLicensFile(strEnctyptedFile);
                                if(!string.IsNullOrEmpty(strDecrryptedXmlFile))
                                {
                                    blnRetStatus = true;
                                }                                
                            }

                        }
                    }
                    
                }                


            }
            catch (Exception ex)
            {
                // Any exception, including missing nodes and unparsable numbers or dates, is
                // logged and yields false. p_strMessage keeps whatever was set before the failure.
                ExceptionLogger.LogError(m_strClassName,"UpdateLicensFile",ex);
            }

            finally
            {
                // Runs on every exit path, so the decrypted license data is removed from
                // DecryptTemp.
                DeleteDecryptFolder(strAppTempPath);
            }


            return blnRetStatus;
        }


       

        //MaxUsers
        internal string GetMaxUsersAllowed()
        {
            // Follows the same single-license search and decrypt steps as UpdateLicensFile, but
            // only reads MAXUSERS and writes nothing back.
            string strDecrytLicFile;
            string strDecrryptedXmlFile;
            // Returned unchanged when there is no single license, the decrypt yields nothing or
            // MAXUSERS is absent, so callers get "0" rather than null in those cases.
            string strMaxUsersAllowed = "0";
            XMLDetails objXMLDetails = null;
            string strAppPath;
            string strAppTempPath;
            string strLicenseFile;
            string strFiles = "";
            string[] strFilesPath;


            strAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            strAppTempPath = strAppPath + "\\DecryptTemp";

            try
            {
                DeleteDecryptFolder(strAppTempPath);

                strLicenseFile = strAppPath;
                strFilesPath = Directory.GetFiles(strLicenseFile, "*.Lic", SearchOption.TopDirectoryOnly);

                // As in UpdateLicensFile, exactly one *.Lic file in the assembly folder is
                // required.
                if (strFilesPath.Length == 1)
                {
                    strFiles = strFilesPath[0];
                    if (!string.IsNullOrEmpty(strFiles))
                    {

                        objLicenseInfo = new LicenseInfo();
                        // Sets the shared SecurityManager field, which the CreateFullVersion
                        // overloads later reuse on this instance.
                        m_objSecurityMgr = new SecurityManager();


                        {
                            strDecrytLicFile = m_objSecurityMgr.DecryptLicensFile(strFiles.ToString());

                            if (!string.IsNullOrEmpty(strDecrytLicFile))
                            {
                                objXMLDetails = new XMLDetails();
                                strDecrryptedXmlFile = objXMLDetails.ReadXMLData();

                                if (!string.IsNullOrEmpty(strDecrryptedXmlFile))
                                {
                                    XmlNode objNode;



                                    var xmlDoc = new XmlDocument();

                                    // After a load failure the empty document has no MAXUSERS
                                    // node, so the default "0" is returned.
                                    try
                                    {
                                        xmlDoc.Load(strDecrryptedXmlFile);
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionLogger.LogError("ValidateLicen", "UpdateLicenFile", ex);
                                    }

                                    //Get the Max Users
                                    objNode = xmlDoc.SelectSingleNode("DATA/MAXUSERS");
                                    if (objNode != null)
                                    {
                                        objLicenseInfo.productName = objNode.InnerText;
                                        // The value is returned as trimmed text and is not checked
                                        // to be numeric.
                                        strMaxUsersAllowed = objNode.InnerText.Trim();
                                    }

                                 


                                }

                            }
                        }




                    }

                }
                // This cleanup runs only when nothing above threw; otherwise the delete at the
                // start of the next load clears DecryptTemp. Its own failures are ignored.
                try
                {
                    DeleteDecryptFolder(strAppTempPath);
                }
                catch { }

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError(m_strClassName, "GetMaxUsersAllowed", ex);
            }

          
            return strMaxUsersAllowed;
        }

        /// <summary>
        /// Decrypts the license at the given path instead of searching the assembly folder, and
        /// returns its trimmed PRODUCTNAME. The decrypt still uses the DecryptTemp folder beside
        /// the assembly, which is cleared before and after.
        /// </summary>
        internal string GetProductName(string p_LicFileName)
        {
            string strDecrytLicFile;
            string strDecrryptedXmlFile;
            string strProdName = null;
            XMLDetails objXMLDetails=null;
            string strAppPath;
            string strAppTempPath;
            string strLicenseFile;

            strAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            strAppTempPath = strAppPath + "\\DecryptTemp";
    
            try
            {
                DeleteDecryptFolder(strAppTempPath);

                strLicenseFile = strAppPath;

                    // A null or empty file name skips all work and returns null.
                    if (!string.IsNullOrEmpty(p_LicFileName))
                    {
                        
                        objLicenseInfo = new LicenseInfo();
                        // Also replaces the shared SecurityManager field.
                        m_objSecurityMgr = new SecurityManager();


                        {
                            strDecrytLicFile = m_objSecurityMgr.DecryptLicensFile(p_LicFileName.ToString());

                            if (!string.IsNullOrEmpty(strDecrytLicFile))
                            {
                                objXMLDetails = new XMLDetails();
                                strDecrryptedXmlFile = objXMLDetails.ReadXMLData();

                                if (!string.IsNullOrEmpty(strDecrryptedXmlFile))
                                {
                                    XmlNode objNode;



                                    var xmlDoc = new XmlDocument();

                                    // After a load failure the empty document has no PRODUCTNAME,
                                    // so null is returned.
                                    try
                                    {
                                        xmlDoc.Load(strDecrryptedXmlFile);
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionLogger.LogError("ValidateLicen", "UpdateLicenFile", ex);
                                    }

                                    //Get the Product Name
                                    objNode = xmlDoc.SelectSingleNode("DATA/PRODUCTNAME");
                                    if (objNode != null)
                                    {
                                        objLicenseInfo.productName = objNode.InnerText;
                                        strProdName = objNode.InnerText.Trim();
                                    }


                                }

                            }
                        }




                    }

                // This delete is skipped when an exception is thrown above; a later call then
                // clears the folder at its start.
                DeleteDecryptFolder(strAppTempPath);
                
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError(m_strClassName, "GetProductName", ex);
            }
         

            return strProdName;
        }


        /// <summary>
        /// Delete All the Decrypted Files in the Temp Folder
        /// </summary>
        /// <param name="f_strApplicationPath"></param>
        private static void DeleteDecryptFolder(string f_strApplicationPath)
        {
            // Never throws: every failure is logged, so callers can use it in finally blocks. A
            // folder that does not exist is left alone.
            try
            {
                if (Directory.Exists(f_strApplicationPath))
                {
                    // Files are deleted one by one, so a file that cannot be removed is logged on
                    // its own and the rest are still tried.
                    string[] strFiles = Directory.GetFiles(f_strApplicationPath);
                    for (int i = 0; i < strFiles.Length; i++)
                    {
                        try
                        {
                            File.Delete(strFiles[i]);
                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.LogError("LicenseDetails", "DeleteFile", ex);
                        }
                    }

                    // The recursive delete removes the folder with any remaining files and
                    // subfolders. If it fails, the outer catch logs the error and the success
                    // message is skipped.
                    Directory.Delete(f_strApplicationPath,true);

                    ExceptionLogger.LogInformation("Temp Folder Deleted Successfully!!");
                }
            }
            catch (Exception ex)
            {

                ExceptionLogger.LogError("LicenseDetails", "DeleteDecrptFolder", ex);
            }
        }   

        

        /// <summary>
        /// Read the details from the Licence file and Retrun the Device Data File
        /// </summary>
        /// <param name="p_strSourcesLicenseFilePath">licence File path</param>
        /// <returns>Path of the Device Data File</returns>
        public String GetXMLDetails(string p_strSourcesLicenseFilePath)
        {
            string strDecrytLicFile;
            string strDecrryptedXmlFile = null;

            string strAppPath;
            string strAppTempPath;

            // The temp folder is taken beside the given license file, not beside the assembly.
            strAppPath = Path.GetDirectoryName(p_strSourcesLicenseFilePath);            
            strAppTempPath = strAppPath + "\\DecryptTemp";

            try
            {
                // Clears earlier decrypt output in that folder first.
                DeleteDecryptFolder(strAppTempPath);

                objLicenseInfo = new LicenseInfo();

                // Creates the SecurityManager that the CreateFullVersion overloads reuse, so this
                // method has to be called first on the same instance.
                m_objSecurityMgr = new SecurityManager();

                // Unlike the reading methods, nothing is deleted afterwards. The decrypted XML
                // stays on disk for CreateFullVersion, whose finally block deletes the folder that
                // contains the path it receives.
                strDecrytLicFile = m_objSecurityMgr.DecryptLicensFile(p_strSourcesLicenseFilePath);

                if (!string.IsNullOrEmpty(strDecrytLicFile))
                {
                    objXMLDetails = new XMLDetails();
                    strDecrryptedXmlFile = objXMLDetails.ReadXMLData();


                }

            }
            catch (Exception ex)
            {
                // On failure the returned path stays null, and CreateFullVersion given null skips
                // its work and returns false.
                ExceptionLogger.LogError(m_strClassName, "GetXMLDetails", ex);
            }
           
            return strDecrryptedXmlFile;

           
        }

        /// <summary>
        /// Create the Full Version of the Licese file
        /// </summary>
        /// <param name="f_blnExtendedDemo">bool value if Extended Demo Product</param>
        /// <param name="f_blnUnLimitedPeriodFullVer">bool value if the License is UnLimited Period (Valid for Full Version)</param>
        /// <param name="p_strDcrptedLicensXMlFilePath">Licence File XML Path</param>
        /// <param name="p_intLicenPeriod">License Period</param>
        /// <param name="p_strDestPath">Path of the distribution folder</param>
        /// <returns></returns>
        public bool CreateFullVersion(bool f_blnExtendedDemo, bool f_blnUnLimitedPeriodFullVer,bool f_blnBusinessLicense, string p_strDcrptedLicensXMlFilePath, 
            int p_intLicenPeriod,string p_strDestPath,out string p_ProductName )
        {

            // Turns a decrypted license XML into a newly issued one. It sets a new GUID and the
            // period, clears the install-time fields so the target machine starts afresh on its
            // first UpdateLicensFile run, then encrypts the result into p_strDestPath. MACHINEID
            // and MAXUSERS are left unchanged.
            string strUpdatedXMLPath = null;
            string strEnctyptedFile;
            bool blnRetStatus = false;
            string strProdName=null;
            p_ProductName = null;

            // Folder holding the decrypted XML. Updated.xml is written there, and the whole folder
            // is deleted in the finally block. A null path gives null here, and the method returns
            // false.
            String strDrive = Path.GetDirectoryName(p_strDcrptedLicensXMlFilePath);

            try
            {
                objLicenseInfo = new LicenseInfo();

                if (!string.IsNullOrEmpty(p_strDcrptedLicensXMlFilePath))
                {

                   
                    var xmlDoc = new XmlDocument();

                    // A load failure is logged, and the empty document then matches no nodes, so
                    // every guarded edit below is skipped.
                    try
                    {
                        xmlDoc.Load(p_strDcrptedLicensXMlFilePath);
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.LogError("Licensedetails", "CreateFullVersion", ex);
                    }

                    //Get the GUID   
                    XmlNode objGUIDNode = xmlDoc.SelectSingleNode("DATA/GUID");
                    // Each issued license gets a fresh GUID, so ValidateLicenseFile records it as
                    // a new job-table entry instead of matching the dates stored for the source
                    // license.
                    if (objGUIDNode != null)
                    {
                        Guid guid = Guid.NewGuid();
                        bool blnCreateLicense = true;

                        objGUIDNode.InnerText = guid.ToString();
                    }

                    //Get the Product Name
                    XmlNode objProdNameNode = xmlDoc.SelectSingleNode("DATA/PRODUCTNAME");
                    // p_ProductName stays null when PRODUCTNAME is missing or empty.
                    if (objProdNameNode != null && !string.IsNullOrEmpty(objProdNameNode.InnerText))
                    {
                        objLicenseInfo.productName = objProdNameNode.InnerText;
                        strProdName = objProdNameNode.InnerText.Trim();

                        p_ProductName = strProdName;
                    }

                    XmlNode objDemoPeriodNode = xmlDoc.SelectSingleNode("DATA/DEMOPERIOD");
                    // DEMOPERIOD is the length in days for both demo and full licenses;
                    // UpdateLicensFile derives the expiry and the remaining days from it.
                    if (objDemoPeriodNode != null)
                    {
                        objLicenseInfo.DemoPeriod = p_intLicenPeriod.ToString();


                        objDemoPeriodNode.InnerText = p_intLicenPeriod.ToString();
                    }


                    XmlNode objStartDate;
                    XmlNode objPainDays;
                    XmlNode objVersion;
                    XmlNode objEndtDate;
                    XmlNode objCheckDate;
                    XmlNode objBusLicense;

                    //Clear the Start Date
                    objStartDate = xmlDoc.SelectSingleNode("DATA/STARTDATE");
                    // Emptying STARTDATE, ENDDATE and CHECKDATE and setting PAINDINGDAY to the
                    // period makes the next UpdateLicensFile take its first-run branches. Those
                    // set the install time to now, the expiry to now plus the period, and the
                    // remaining days to the stored period.
                    if (objStartDate != null)
                    {
                        objStartDate.InnerText = string.Empty;
                    }


                     


                    //Set Pain Days according to the Demo Perios
                    objPainDays = xmlDoc.SelectSingleNode("DATA/PAINDINGDAY");
                    if (objPainDays != null)
                    {
                        objPainDays.InnerText = p_intLicenPeriod.ToString();
                    }



                    //Clear the End tDate
                    objEndtDate = xmlDoc.SelectSingleNode("DATA/ENDDATE");
                    if (objEndtDate != null)
                    {
                        objEndtDate.InnerText = string.Empty;
                        
                    }

                    //Set Full or Demo Version
                    objVersion = xmlDoc.SelectSingleNode("DATA/VERSION");
                    if (objVersion != null)
                    {
                        // Only DEMO or FULL is written; IsFullVersion compares the value after
                        // ToUpper.
                        if(f_blnExtendedDemo)
                        {
                            objLicenseInfo.Version = "DEMO";
                            objVersion.InnerText = "DEMO";
                        }
                        else
                        {
                            objLicenseInfo.Version = "FULL";
                            objVersion.InnerText = "FULL";
                        }

                        
                    }

                    // UNLIMITEDPERIOD is only ever set to YES here and is never cleared, so a
                    // source license that already carries YES keeps it.
                    if(f_blnUnLimitedPeriodFullVer)
                    {
                        XmlNode objNode = xmlDoc.SelectSingleNode("DATA/UNLIMITEDPERIOD");
                        if (objNode != null)
                        {
                            objNode.InnerText = "YES";
                        }
                    }

                    // BUSINESSLICENSE set to YES makes CheckHDNumber accept any machine; when the
                    // flag is false the source value is left as it is.
                    if (f_blnBusinessLicense)
                    {
                        
                        objBusLicense = xmlDoc.SelectSingleNode("DATA/BUSINESSLICENSE");
                        if(objBusLicense!=null)
                        {
                            objBusLicense.InnerText = "YES";
                        }
                    }

                    //Clear Checkk Date

                    objCheckDate = xmlDoc.SelectSingleNode("DATA/CHECKDATE");
                    if (objCheckDate != null)
                    {
                        objCheckDate.InnerText = string.Empty;
                    }

                    // Written next to the decrypted XML; the directory check only matters when
                    // that folder no longer exists.
                    strUpdatedXMLPath = Path.Combine(strDrive, "Updated.xml");

                    if (!Directory.Exists(strDrive))
                        Directory.CreateDirectory(strDrive);

                    xmlDoc.Save(strUpdatedXMLPath);

                    // m_objSecurityMgr is not created in this method. Without a prior
                    // GetXMLDetails or other loader on this instance it is null, and the resulting
                    // exception is logged and yields false.
                    bool blnEncrypted = m_objSecurityMgr.EncryptXMLFile(strUpdatedXMLPath);

                    if (blnEncrypted)
                    {
                        CreateXML objCXM = new CreateXML();
                        

                        // Unlike UpdateLicensFile, the license is generated into the caller's
                        // destination folder.
                        strEnctyptedFile = objCXM.GenerateLicense(strUpdatedXMLPath, p_strDestPath, strProdName);

                        // The parameter is reused to hold the encrypted result; only whether it is
                        // empty decides the return value.
                        p_strDcrptedLicensXMlFilePath = m_objSecurityMgr.EncryptLicensFile(strEnctyptedFile);
                        if (!string.IsNullOrEmpty(p_strDcrptedLicensXMlFilePath))
                        {
                            blnRetStatus = true;
                        }
                    }

                   
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError(m_strClassName, "UpdateLicensFile", ex);
            }

           
            finally
            {
                // Removes the folder that held the decrypted XML, including Updated.xml, whatever
                // the outcome.
                DeleteDecryptFolder(strDrive);
            }




            return blnRetStatus;
        }

        /// <summary>
        /// Create the Full Version of the Licese file
        /// </summary>
        /// <param name="f_blnExtendedDemo">bool value if Extended Demo Product</param>
        /// <param name="f_blnUnLimitedPeriodFullVer">bool value if the License is UnLimited Period (Valid for Full Version)</param>
        /// <param name="p_strDcrptedLicensXMlFilePath">Licence File XML Path</param>
        /// <param name="p_intLicenPeriod">License Period</param>
        /// <param name="p_strDestPath">Path of the distribution folder</param>
        /// <returns></returns>
        public bool CreateFullVersion(bool f_blnExtendedDemo, bool f_blnUnLimitedPeriodFullVer, bool f_blnBusinessLicense, string p_strDcrptedLicensXMlFilePath,
            int p_intLicenPeriod, string p_strDestPath, out string p_ProductName,string  m_MaxUsersAllowed)
        {

            // Same steps as the overload above, except that the MAXUSERS element is also set to
            // m_MaxUsersAllowed.
            string strUpdatedXMLPath = null;
            string strEnctyptedFile;
            bool blnRetStatus = false;
            string strProdName = null;
            p_ProductName = null;

            String strDrive = Path.GetDirectoryName(p_strDcrptedLicensXMlFilePath);

            try
            {
                objLicenseInfo = new LicenseInfo();

                if (!string.IsNullOrEmpty(p_strDcrptedLicensXMlFilePath))
                {


                    var xmlDoc = new XmlDocument();

                    try
                    {
                        xmlDoc.Load(p_strDcrptedLicensXMlFilePath);
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.LogError("Licensedetails", "CreateFullVersion", ex);
                    }

                    //Get the GUID   
                    XmlNode objGUIDNode = xmlDoc.SelectSingleNode("DATA/GUID");
                    if (objGUIDNode != null)
                    {
                        Guid guid = Guid.NewGuid();
                        bool blnCreateLicense = true;

                        objGUIDNode.InnerText = guid.ToString();
                    }

                    //Get the Product Name
                    XmlNode objProdNameNode = xmlDoc.SelectSingleNode("DATA/PRODUCTNAME");
                    if (objProdNameNode != null && !string.IsNullOrEmpty(objProdNameNode.InnerText))
                    {
                        objLicenseInfo.productName = objProdNameNode.InnerText;
                        strProdName = objProdNameNode.InnerText.Trim();

                        p_ProductName = strProdName;
                    }

                    XmlNode objDemoPeriodNode = xmlDoc.SelectSingleNode("DATA/DEMOPERIOD");
                    if (objDemoPeriodNode != null)
                    {
                        objLicenseInfo.DemoPeriod = p_intLicenPeriod.ToString();


                        objDemoPeriodNode.InnerText = p_intLicenPeriod.ToString();
                    }


                    XmlNode objStartDate;
                    XmlNode objPainDays;
                    XmlNode objVersion;
                    XmlNode objEndtDate;
                    XmlNode objCheckDate;
                    XmlNode objBusLicense;

                    //Clear the Start Date
                    objStartDate = xmlDoc.SelectSingleNode("DATA/STARTDATE");
                    if (objStartDate != null)
                    {
                        objStartDate.InnerText = string.Empty;
                    }





                    //Set Pain Days according to the Demo Perios
                    objPainDays = xmlDoc.SelectSingleNode("DATA/PAINDINGDAY");
                    if (objPainDays != null)
                    {
                        objPainDays.InnerText = p_intLicenPeriod.ToString();
                    }



                    //Clear the End tDate
                    objEndtDate = xmlDoc.SelectSingleNode("DATA/ENDDATE");
                    if (objEndtDate != null)
                    {
                        objEndtDate.InnerText = string.Empty;

                    }

                    //Set Full or Demo Version
                    objVersion = xmlDoc.SelectSingleNode("DATA/VERSION");
                    if (objVersion != null)
                    {
                        if (f_blnExtendedDemo)
                        {
                            objLicenseInfo.Version = "DEMO";
                            objVersion.InnerText = "DEMO";
                        }
                        else
                        {
                            objLicenseInfo.Version = "FULL";
                            objVersion.InnerText = "FULL";
                        }


                    }

                    if (f_blnUnLimitedPeriodFullVer)
                    {
                        XmlNode objNode = xmlDoc.SelectSingleNode("DATA/UNLIMITEDPERIOD");
                        if (objNode != null)
                        {
                            objNode.InnerText = "YES";
                        }
                    }

                    if (f_blnBusinessLicense)
                    {

                        objBusLicense = xmlDoc.SelectSingleNode("DATA/BUSINESSLICENSE");
                        if (objBusLicense != null)
                        {
                            objBusLicense.InnerText = "YES";
                        }
                    }

                    //Clear Checkk Date

                    objCheckDate = xmlDoc.SelectSingleNode("DATA/CHECKDATE");
                    if (objCheckDate != null)
                    {
                        objCheckDate.InnerText = string.Empty;
                    }

                    //Set Max Users
                  
                        XmlNode objMaxUsersNode = xmlDoc.SelectSingleNode("DATA/MAXUSERS");
                        // The value is written without validation; GetMaxUsersAllowed later reads
                        // it back as trimmed text and falls back to "0" only when the node is
                        // absent.
                        if (objMaxUsersNode != null)
                        {
                            objMaxUsersNode.InnerText = m_MaxUsersAllowed;
                        }
                    


                    strUpdatedXMLPath = Path.Combine(strDrive, "Updated.xml");

                    if (!Directory.Exists(strDrive))
                        Directory.CreateDirectory(strDrive);

                    xmlDoc.Save(strUpdatedXMLPath);

                    // Depends on a SecurityManager created by an earlier call on this instance, as
                    // in the other overload.
                    bool blnEncrypted = m_objSecurityMgr.EncryptXMLFile(strUpdatedXMLPath);

                    if (blnEncrypted)
                    {
                        CreateXML objCXM = new CreateXML();


                        strEnctyptedFile = objCXM.GenerateLicense(strUpdatedXMLPath, p_strDestPath, strProdName);

                        p_strDcrptedLicensXMlFilePath = m_objSecurityMgr.EncryptLicensFile(strEnctyptedFile);
                        if (!string.IsNullOrEmpty(p_strDcrptedLicensXMlFilePath))
                        {
                            blnRetStatus = true;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError(m_strClassName, "UpdateLicensFile", ex);
            }


            finally
            {
                // Deletes the decrypted XML's folder on every exit path.
                DeleteDecryptFolder(strDrive);
            }




            return blnRetStatus;
        }

        /// <summary>
        /// Get the HDD Serial Number
        /// </summary>
        /// <returns></returns>
        public string HDDNumber()
        {
            // Null is returned when the serial lookup throws; both callers treat null or empty as
            // no machine ID.
            string strSerNo=null;

            try
            {
                HDDSerialNumber objHdd = new HDDSerialNumber();
                strSerNo = objHdd.getSerialNumber();
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("ValidateLicens", "HDDNumber", ex);
            }
            return strSerNo;
        }

        /// <summary>
        /// Get the Remaining day for License Expiration.
        /// </summary>
        /// <returns></returns>
        public int GetRemainingDayForExpiration()
        {
            // Returns RemainingDays as left by the last UpdateLicensFile or by
            // CalCulateRemainingDays during ValidateLicenseFile. When nothing has been loaded yet,
            // the null field throws into the catch and 0 is returned.
            int intRemainingDay = 0;
            string strbool;

            

            try
            {
                if (objLicenseInfo.InstalledDate == null)
                { bool retStats = UpdateLicensFile(out strbool); }

                if (objLicenseInfo.InstalledDate != null)
                {

                    // Negative counts are reported as 0: RemainingDays of -3 after expiry returns
                    // 0, while 12 returns 12.
                    if (objLicenseInfo.RemainingDays >= 0)
                    {
                        intRemainingDay = objLicenseInfo.RemainingDays;
                    }
                }
               
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("LicenseDetails", "RemainingDayForExpiration", ex);
            }

            return intRemainingDay;

        }

        /// <summary>
        /// Get The Application ID
        /// </summary>
        /// <returns></returns>
        public string GetAppId()
        {
            // The empty string is the fallback when no GUID can be read.
            string strAppID= string.Empty;
            string strbool;
            try
            {
                // When the loaded info has no GUID, a full UpdateLicensFile run reads it, which
                // also rewrites the license. If no license was ever loaded, objLicenseInfo is
                // null, this access throws and the empty string is returned.
                if (objLicenseInfo.LicenseGuid == null)
                     UpdateLicensFile(out strbool);

                if (objLicenseInfo.LicenseGuid != null)
                    strAppID= objLicenseInfo.LicenseGuid;

            }
                catch (Exception ex)
            {
                ExceptionLogger.LogError("LicenseDetails", "RemainingDayForExpiration", ex);
            }
            return strAppID;
        }

        public DateTime GetProductInstalledDate()
        {
            // The current time is the fallback, and it is also returned when no license has been
            // loaded and the field access throws.
            DateTime instDate=DateTime.Now;
            string strbool;

            try
            {
                if (objLicenseInfo.InstalledDate == null)
                { bool retStats = UpdateLicensFile(out strbool); }

                if (objLicenseInfo.InstalledDate != null)
                {
                    {
                        instDate = objLicenseInfo.InstalledDate;
                    }
                }

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("LicenseDetails", "RemainingDayForExpiration", ex);
            }

            return instDate;
        }

        /// <summary>
        /// Returns the License Status 
        /// </summary>
        /// <returns></returns>
        public LicenseStatus IsFullVersion()
        {
            string strbool;

           

            // Refreshes the license first. This rebuilds objLicenseInfo, advances CHECKDATE and
            // the remaining days and regenerates the license file, and every check below reads the
            // state it leaves.
            bool retStatus = UpdateLicensFile(out strbool);

            // Result of the job-table date check, refined by the branches below.
            LicenseStatus licensStatus = ValidateLicenseFile();

            try
            {
                // The branches are tried in order. A rollback message wins and gives
                // InvalidLicense even when the update succeeded; a failed update without a message
                // gives UnableToUpdateLicensFile; the rest combine the date result with VERSION.
                if (!string.IsNullOrEmpty(strbool))
                {
                    licensStatus = LicenseStatus.InvalidLicense; ;

                }
                else if (!retStatus && string.IsNullOrEmpty(strbool))
                    licensStatus = LicenseStatus.UnableToUpdateLicensFile;

                else if (LicenseStatus.ValidLicense == licensStatus && objLicenseInfo.Version.ToUpper() == "DEMO")
                {  licensStatus = LicenseStatus.DemoVersion; }
                else if (LicenseStatus.ValidLicense == licensStatus && objLicenseInfo.Version.ToUpper() == "FULL")
                {
                    // Full licenses must also match this machine unless BUSINESSLICENSE is YES.
                    if (!CheckHDNumber()) 
                    {  licensStatus = LicenseStatus.InvalidLicense; }
                    else
                    { licensStatus = LicenseStatus.FullVersion; }

                }
                else if (LicenseStatus.LicenseExpired == licensStatus && objLicenseInfo.Version.ToUpper() == "DEMO")
                {  licensStatus = LicenseStatus.DemoVersionExpired; }
                else if (LicenseStatus.LicenseExpired == licensStatus && objLicenseInfo.Version.ToUpper() == "FULL")
                {   licensStatus = LicenseStatus.FullVersionExpired; }
                else if (!CheckHDNumber())
                   {  licensStatus = LicenseStatus.InvalidLicense; }



            }
            catch (Exception ex)
            {

                // A null Version makes ToUpper throw, and the status then stays as
                // ValidateLicenseFile returned it. Other combinations, such as InvalidLicense from
                // the dates or a VERSION other than DEMO or FULL, become InvalidLicense on a
                // machine mismatch and otherwise keep that result.
                ExceptionLogger.LogError("LicenseDetails", "IsFullVersion", ex);
            }

            // Example: a DEMO license whose job-table end date has passed gets LicenseExpired from
            // ValidateLicenseFile and DemoVersionExpired here.
            return licensStatus;
        }



       


#region Checks Version

        LicenseStatus ValidateLicenseFile()
        {
            // ValidLicense is also the result when no GUID is loaded, when the GUID is seen for
            // the first time, or when the lookup throws.
            LicenseStatus l_Status = LicenseStatus.ValidLicense;

            string m_Id=null;
            JobTable objJT = new JobTable();
            DataTable objDataTable = null;
            DateTime p_StartDate=DateTime.Now;
            DateTime p_EndDate=DateTime.Now;


            try
            {

                if (objLicenseInfo.LicenseGuid != null && objLicenseInfo.InstalledDate != null && objLicenseInfo.ExpiryDate != null)
                {
                   
                    // The license GUID is the key into the job table.
                    m_Id = objLicenseInfo.LicenseGuid;

                    // The job table keeps a row per license GUID with start and end dates, read
                    // here by position 1 and 2. After the first sighting, these stored dates
                    // decide expiry, not the dates in the license file.
                    objDataTable = objJT.GetJobDetail();

                    DataRow[] foundRows;

                    // Single quotes in the GUID are doubled so the value stays a literal inside
                    // the DataTable filter expression.
                    foundRows = objDataTable.Select("Id='" + m_Id.Replace("'", "''") + "'");

                    if (foundRows.Length > 0)
                    {
                        // When several rows match, each is compared and the status of the last one
                        // is kept.
                        foreach (DataRow dr in foundRows)
                        {
                            
                            object[] row = dr.ItemArray;

                            p_StartDate = Convert.ToDateTime(row[1]);
                            p_EndDate = Convert.ToDateTime(row[2]);

                            l_Status = ComapareDate(p_StartDate, p_EndDate);

                            
                        }

                        
                    }
                    else
                    {
                        // First sighting: the install and expiry dates from the license are
                        // recorded and saved, and the status stays ValidLicense for this call.
                        DataRow dtRow = objDataTable.NewRow();
                       
                        dtRow["Id"] = m_Id;
                        dtRow["StartDate"] = objLicenseInfo.InstalledDate;
                        dtRow["EndDate"] = objLicenseInfo.ExpiryDate;
                        objDataTable.Rows.Add(dtRow);
                        objJT.SaveJobDetail(objDataTable);
                    }
                }

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError(m_strClassName, "ValidateLicenseFile", ex);
            }

            return l_Status;

        }

           
        LicenseStatus ComapareDate(DateTime P_StartDate,DateTime P_EndDate)
        {
           

            try
            {
                DateTime Currentdate = System.DateTime.Now;
                // DateTime.Compare returns a negative, zero or positive value for now being
                // before, equal to or after each date.
                int returnStartValue = DateTime.Compare(Currentdate, P_StartDate);
                int returnEndValue = DateTime.Compare(Currentdate, P_EndDate);
                int intRemainingDays = 0;
                //between start and end date
                if (returnStartValue > 0 && returnEndValue < 0)
                {
                    // Inside the window the remaining days still decide. Example: start 10 days
                    // ago, end 20 days ahead and DEMOPERIOD 30 give 20 and ValidLicense;
                    // DEMOPERIOD 8 gives -2 and LicenseExpired.
                    intRemainingDays = CalCulateRemainingDays(P_StartDate);
                    if (intRemainingDays > 0)
                    return LicenseStatus.ValidLicense ;
                    else return LicenseStatus.LicenseExpired;
                }

                //equal to start and end date
                if (returnStartValue == 0 && returnEndValue == 0)
                {
                    // Reached only when the start and end dates are the same instant and equal the
                    // current time.
                    intRemainingDays = CalCulateRemainingDays(P_StartDate);
                    if (intRemainingDays > 0)
                        return LicenseStatus.ValidLicense;
                    else return LicenseStatus.LicenseExpired;
                }

                //after end date
                //expired licens
                if (returnStartValue > 0 && returnEndValue > 0)
                {

                   // Called for its effect on RemainingDays; the status is already decided.
                   CalCulateRemainingDays(P_StartDate);
                    return LicenseStatus.LicenseExpired;
                }



                //before start date
                //invalid licens
                if (returnStartValue < 0 && returnEndValue < 0)
                {
                    // Now is earlier than the recorded start date.
                    CalCulateRemainingDays(P_StartDate);
                    return LicenseStatus.InvalidLicense;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError(m_strClassName, "ComapreDate", ex);
            }

            // Any combination not matched above falls through to ValidLicense, as does an
            // exception. This includes now equal to only one of the dates, and an end date before
            // the start.
            return LicenseStatus.ValidLicense;
       
        }

        int CalCulateRemainingDays(DateTime P_InstalledDate)
        {
            int intRemainingDays = 0;
            

            try
            {


              
                    // Elapsed days are rounded as in UpdateLicensFile and measured from the start
                    // date passed in, which comes from the job table.
                    int Days = Convert.ToInt32((DateTime.Now - P_InstalledDate).TotalDays);
                    // DEMOPERIOD must parse as an integer; otherwise the catch logs it and 0 is
                    // returned.
                    int intTemp = Convert .ToInt32(objLicenseInfo.DemoPeriod) - Days;

                    // Once RemainingDays has reached 0 or below, it is pinned to 0 until the next
                    // load sets it again; otherwise it is overwritten with the new count, which
                    // may be negative. Example: stored 5, DEMOPERIOD 30 and 31 elapsed days give
                    // -1, stored and returned, and the next call stores 0.
                    if (objLicenseInfo.RemainingDays>0)
                    {
                        objLicenseInfo.RemainingDays = intTemp;
                        intRemainingDays = intTemp;
                    }
                    else
                    { objLicenseInfo.RemainingDays = 0;
                        intTemp = 0;
                    }
               
            }
            catch(Exception ex)
            {
                ExceptionLogger.LogError (m_strClassName,"CalCulateRemainingDays",ex);
            }
            return intRemainingDays ;
        }
        /// <summary>
        /// Get the System HD Number and compare with the Licensed machine ID
        /// </summary>
        /// <returns>true if success</returns>
        public bool CheckHDNumber()
        {
            bool blnRetVal = false;

            try
            {
                // Business licenses skip the machine match. The test is an exact, case-sensitive
                // comparison with the text read from BUSINESSLICENSE.
                if (objLicenseInfo.LicenseType == "YES")
                {
                    blnRetVal = true;
                    return blnRetVal;
                }
                // A null or empty serial leaves the result false.
                string strHDNUmber = HDDNumber();

                if (!string.IsNullOrEmpty(strHDNUmber))
                {
                    // machineID is the MACHINEID text from the license. The current serial is
                    // trimmed and then compared ordinally, so any difference in case or inner
                    // characters fails.
                    if (objLicenseInfo.machineID == strHDNUmber.Trim())
                        blnRetVal = true;
                }
            }
            catch (Exception ex)
            {

                ExceptionLogger.LogError("LicenseDetails", "CheckHDNumber", ex);
            }
            return blnRetVal;
        }

        #endregion
    }
}
