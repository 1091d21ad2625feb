/*
 * Works out the folder where Outlook keeps per-user files by finding OUTLOOK.EXE through the App
 * Paths registry entry and checking its file version. Versions 7 to 12 map to the roaming AppData
 * Outlook folder, later ones to the local RoamCache folder. An empty string comes back when
 * Outlook cannot be found.
 */
using Logger;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    public class DATPathReader : IPathReader
    {
        private static ExceptionLogger LogObj;
        private OutlookCompCommonStructures m_objCommonStruct;

        public DATPathReader()
        {
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }


        public override object GetPathFromRegistry()
        {
            string strPath = string.Empty;
                string _OutlookRegPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";
                string _OutlookRegPathin64b = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";

                // The unnamed default value of the App Paths key holds the full path to
                // OUTLOOK.EXE; the null-conditional calls turn a missing key into null instead of
                // an exception.
                string _OutlookExePath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_OutlookRegPath)?.GetValue("", "")?.ToString();

                if (string.IsNullOrEmpty(_OutlookExePath))
                {
                    // Falls back to the WOW6432Node copy of the key, where 32-bit installs on
                    // 64-bit Windows register their App Paths entry.
                    _OutlookExePath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_OutlookRegPathin64b)?.GetValue("", "")?.ToString();
                }
                if (!string.IsNullOrEmpty(_OutlookExePath) && File.Exists(_OutlookExePath))
                {
                    FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(_OutlookExePath);
                    // Matching is by prefix of the version string: "12.0.6606.1000" picks the
                    // Roaming folder, while "16.0.x" falls to the RoamCache branch.
                    if (fileVersionInfo.FileVersion.StartsWith("7") || fileVersionInfo.FileVersion.StartsWith("8") ||
                                        fileVersionInfo.FileVersion.StartsWith("9") || fileVersionInfo.FileVersion.StartsWith("10") ||
                                        fileVersionInfo.FileVersion.StartsWith("11") || fileVersionInfo.FileVersion.StartsWith("12"))
                    {
                        strPath += Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\AppData\\Roaming\\Microsoft\\Outlook";
                    }
                    else
                    {
                        strPath += Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\AppData\\Local\\Microsoft\\Outlook\\RoamCache";
                }


            }
            return strPath;
        }

            
      }
}
