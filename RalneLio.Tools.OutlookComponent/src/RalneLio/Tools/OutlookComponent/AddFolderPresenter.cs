/*
 * Backs an add-folder dialog with four jobs: it fills the view's captions, records whether the
 * user cancelled, and fills in the data path. The captions come from a shared resource string
 * manager, which is created on first use. The cancel choice is kept in the view's AddFileCanceled
 * flag. The data path is filled either from a registry-based path reader or from a folder the user
 * picks in a browse dialog. Both path routes build a reader through PathReaderFactory, and only
 * when that reader is a WinLivePathReader do they also derive the calendar and contact paths.
 * Every public entry point catches and logs its own exceptions, so a failure leaves the view
 * partly filled rather than throwing.
 */
using System;

namespace RalneLio.Tools.OutlookComponent
{
	
	internal class AddFolderPresenter
	{
		#region >>> Class Data <<<
		
		private AddFolderView m_AddFileObj;
		/// <summary>
		/// Static, so it is shared by every instance and reassigned by each constructor; the
		/// logging in every catch block depends on a constructor having run first.
		/// </summary>
		private static Logger.ExceptionLogger m_LogObj;
		RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures m_objCommonStruct;
		internal string SelectedFilePath;

		#endregion
		
		#region >>> Class Constructor <<<

		public AddFolderPresenter (AddFolderView p_AddFile)
		{
			m_AddFileObj = p_AddFile;
			// The common structures object comes from GetInstance, and the logger is taken from it
			// right away so the catch blocks below can log.
			m_objCommonStruct = RalneLio.Tools.OutlookComponent.Classes.OutlookCompCommonStructures.GetInstance();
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
				// The manager is created only if nothing else has created it yet. Its base name is
				// this namespace plus ".OutlookComponent", and it is loaded from the assembly that
				// holds OutlookStyleUIView.
				if (Common.ClassObjects.ResourceStrManager == null)
				{
					Common.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(OutlookStyleUIView).Assembly);
				}
				// Each caption is looked up by key in the current Common.Strings.AppLanguage. The
				// lookups share one try block, so if one throws, every caption after it stays
				// unset.
				m_AddFileObj.LabelHeaderText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_HEADER", Common.Strings.AppLanguage);
				m_AddFileObj.LabelSelectFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_LABEL_SELECT_FILE", Common.Strings.AppLanguage);
				m_AddFileObj.LabelScanModeText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_SCAN_MODE", Common.Strings.AppLanguage);
				m_AddFileObj.RadioButton_QuickText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_QUICK", Common.Strings.AppLanguage);
				m_AddFileObj.RadioButton_AdvanceText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_RADIOBUTTON_ADVANCED", Common.Strings.AppLanguage);
				m_AddFileObj.BtnAddFileText = Common.ClassObjects.ResourceStrManager.GetString("ADDFILEFORM_BUTTON_ADDFILE", Common.Strings.AppLanguage);
				m_AddFileObj.BtnBrowseText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_BROWSE", Common.Strings.AppLanguage);
				m_AddFileObj.BtnCancelText = Common.ClassObjects.ResourceStrManager.GetString("COMMON_ACTION_CANCEL", Common.Strings.AppLanguage);
			}
			catch (Exception ex) { m_LogObj.LogError("AddFilePresenter", "InitializeControlLabelsFromResourceFile", ex); }
		}
		/// <summary>
		/// This function is for Browse button click event
		/// </summary>
		internal void btnBrowse_Click()
		{
			try{Browse();}
			catch (Exception ex) { m_LogObj.LogError("AddFilePresenter", "btnBrowse_Click", ex); }
		}
		/// <summary>
		/// This function is for btnCancel button click event
		/// </summary>
		internal void btnCancel_Click()
		{
			// The flag is the only outcome of Cancel; btnAddFile_Click sets the same flag to
			// false.
			try { m_AddFileObj.AddFileCanceled = true; }
			catch (Exception ex) { m_LogObj.LogError("AddFilePresenter", "btnCancel_Click", ex); }
		}
		/// <summary>
		/// This function is for btnAddFile button click event
		/// </summary>
		internal void btnAddFile_Click()
		{
			try{m_AddFileObj.AddFileCanceled = false;}
			catch (Exception ex) { m_LogObj.LogError("AddFilePresenter", "btnAddFile_Click", ex); }
		}
		/// <summary>
		/// Set default win live Path
		/// </summary>
		internal void SetWinLiveStorageLocation()
		{
			try
			{
				RalneLio.Tools.OutlookComponent.Classes.PathReaderFactory winLivePath = new RalneLio.Tools.OutlookComponent.Classes.PathReaderFactory();
				RalneLio.Tools.OutlookComponent.Classes.IPathReader objLivePath = winLivePath.CreateInstance(RalneLio.Tools.OutlookComponent.Classes.availablePathReader.WindowsLiveMailReader);
				// A null or empty registry path returns early, before any calendar or contact path
				// is touched, so the view keeps whatever it held.
				string strPath = Convert.ToString(objLivePath.GetPathFromRegistry());
				if (!String.IsNullOrEmpty(strPath))
				{
					m_AddFileObj.SelectedFilePath = strPath;
				}
				else
                    return;
                
                // Only a WinLivePathReader can supply calendar and contact paths; any other reader
                // leaves them unchanged.
                if (objLivePath is RalneLio.Tools.OutlookComponent.Classes.WinLivePathReader)
                {
                    // The calendar path is derived from the registry path and written only when it
                    // is non-empty. The contact path is written unconditionally on the next line,
                    // even if GetContactPath returns null.
                    strPath = ((objLivePath as RalneLio.Tools.OutlookComponent.Classes.WinLivePathReader).getCalenderPath(strPath));
                    if (!String.IsNullOrEmpty(strPath))
                        m_AddFileObj.CalendarPath = strPath;
                    m_AddFileObj.ContactPath = (objLivePath as RalneLio.Tools.OutlookComponent.Classes.WinLivePathReader).GetContactPath();
                }
            }
			catch (Exception ex) { m_LogObj.LogError("AddFilePresenter", "GetWinLiveStorageLocation", ex); }
		}
        #endregion
        #region ::::: Private  Methods :::::
        /// <summary>
        /// This functions opens a folder browse dialog so user can select initial 
        /// scan data directory
        /// </summary>
        private void Browse()
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                // With the New Folder button hidden, the user can only pick a folder that already
                // exists.
                folderBrowserDialog.ShowNewFolderButton = false;    //Setting the property to False, so user can't create a new folder.
                if (System.Windows.Forms.DialogResult.OK == folderBrowserDialog.ShowDialog())
                {
                    // An OK result with an empty selection sets no paths.
                    if (folderBrowserDialog.SelectedPath != string.Empty)
                    {
                        m_AddFileObj.SelectedFilePath = folderBrowserDialog.SelectedPath;

                        RalneLio.Tools.OutlookComponent.Classes.PathReaderFactory winLivePath = new RalneLio.Tools.OutlookComponent.Classes.PathReaderFactory();
                        RalneLio.Tools.OutlookComponent.Classes.IPathReader objLivePath = winLivePath.CreateInstance(RalneLio.Tools.OutlookComponent.Classes.availablePathReader.WindowsLiveMailReader);

                        if (objLivePath is RalneLio.Tools.OutlookComponent.Classes.WinLivePathReader)
                        {
                            string strCalendarPath = ((objLivePath as RalneLio.Tools.OutlookComponent.Classes.WinLivePathReader).getCalenderPath(folderBrowserDialog.SelectedPath));
                            // A null calendar path leaves the view's CalendarPath as it was.
                            // Unlike SetWinLiveStorageLocation, an empty string returned here is
                            // still written to the view.
                            if (strCalendarPath == null)
                                strCalendarPath = "";
                            else
                                m_AddFileObj.CalendarPath = strCalendarPath;
                             // The contact path does not depend on the chosen folder; it comes
                             // only from the reader.
                             m_AddFileObj.ContactPath = (objLivePath as RalneLio.Tools.OutlookComponent.Classes.WinLivePathReader).GetContactPath();
                        }
                    }//end -if (folderBrowserDialog.SelectedPath != string.Empty)
                }//end - if (System.Windows.Forms.DialogResult.OK == folderBrowserDialog.ShowDialog())
                // The dialog is disposed after ShowDialog returns, whether or not the user chose
                // OK.
                folderBrowserDialog.Dispose();
            }
            catch (Exception ex) { m_LogObj.LogError("AddFilePresenter", "Browse", ex); }
        }
        #endregion
	}
}
