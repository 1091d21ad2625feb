/*
 * Hosts a Windows Shell preview handler COM object inside a WinForms control. Open finds the
 * handler's CLSID for a file extension in HKEY_CLASSES_ROOT and creates the COM object, or reuses
 * it when the CLSID is unchanged. It then initializes the handler from a file path, a read-only
 * stream or a shell item, depending on which interface the handler has. Finally it hands over this
 * control's window handle and client rectangle and calls DoPreview. UnloadPreviewHandler runs
 * before each new load and on disposal to call Unload and close the held stream. OnPaint draws the
 * status text in ErrorMessage and the border.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using PreviewHandlers.Interfaces;
using Microsoft.Win32;
using System.IO;
using Logger;

namespace PreviewHandlers.PreviewControls
{
    #region Interop structure
    [System.Reflection.Obfuscation]
    public class OfficeFilesPreviewControl : System.Windows.Forms.Control, PreviewHandlers.Interfaces.IPreview
    {
        /// <summary>
        /// The live COM handler. It is kept across Open calls and released only when a different
        /// CLSID is needed, or on Dispose.
        /// </summary>
        object mCurrentPreviewHandler;
        /// <summary>
        /// CLSID of mCurrentPreviewHandler, and Guid.Empty before the first load. Open compares
        /// against it to decide whether to reuse the object.
        /// </summary>
        Guid mCurrentPreviewHandlerGUID;
        /// <summary>
        /// Stream given to a stream-initialized handler. UnloadPreviewHandler closes and clears it,
        /// including streams passed in to Open(Stream, Guid).
        /// </summary>
        Stream mCurrentPreviewHandlerStream;
        string mErrorMessage;
        Color mBorderColor;
        BorderStyle mBorderStyle;
        private readonly string definition;

        /// <summary>
        /// Exception Logger variable.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        public const string CLASS_NAME = "OfficeFilesPreviewControl";
        /// <summary>
        /// With PreserveSig false, a failing HRESULT is thrown as an exception rather than
        /// returned. The out object is marshaled as the interface named by riid, which is parameter
        /// index 2.
        /// </summary>
        [DllImport("shell32.dll",
            CharSet = CharSet.Unicode,
            PreserveSig = false)]
        static extern void SHCreateItemFromParsingName(
           [In, MarshalAs(UnmanagedType.LPWStr)] string pszPath,
           [In] IntPtr pbc,
           [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid,
           [Out, MarshalAs(UnmanagedType.Interface, IidParameterIndex = 2)] out IShellItem ppv);

        /// <summary>
        /// Status text that OnPaint draws centered; setting it repaints the control. An empty
        /// string means no text is drawn, and Open sets that once a handler is about to draw.
        /// </summary>
        string ErrorMessage
        {
            get
            {
                return mErrorMessage;
            }
            set
            {
                mErrorMessage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// CLSID of the handler last loaded, hidden from the designer's property grid.
        /// </summary>
        [Browsable(false), ReadOnly(true)]
        public Guid CurrentPreviewHandler
        {
            get { return mCurrentPreviewHandlerGUID; }
        }

        /// <summary>
        /// Overridden only to give the designer a White default, matching what the constructor
        /// sets.
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [DefaultValue(typeof(Color), "ControlDark")]
        public Color BorderColor
        {
            get
            {
                return mBorderColor;
            }
            set
            {
                mBorderColor = value;
                Invalidate();
            }
        }

        [DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle
        {
            get
            {
                return mBorderStyle;
            }
            set
            {
                mBorderStyle = value;
                Invalidate();
            }
        }

        #endregion


        /// <summary>
        /// UserPaint lets OnPaint draw the message and border. The "No file loaded." text stays
        /// until Open changes it.
        /// </summary>
        public OfficeFilesPreviewControl()
        {
            definition = string.Empty;
            mCurrentPreviewHandlerGUID = Guid.Empty;

            this.BackColor = System.Drawing.Color.White;
            mBorderColor = SystemColors.ControlDark;
            mBorderStyle = BorderStyle.FixedSingle;

            this.Size = new System.Drawing.Size(320, 240);
            ErrorMessage = "No file loaded.";

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
        }



        #region Helper functions
        /// <summary>
        /// Unloads before releasing, so Unload is called while the COM object still exists.
        /// FinalReleaseComObject then drops every runtime reference to it, whatever the disposing
        /// flag is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            UnloadPreviewHandler();
            if (mCurrentPreviewHandler != null)
            {
                Marshal.FinalReleaseComObject(mCurrentPreviewHandler);
                mCurrentPreviewHandler = null;
                GC.Collect();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Finds the handler CLSID in HKCR. It first checks a shellex subkey under the extension
        /// key, or under Excel.CSV for .csv, then the same subkey under the ProgID named by the
        /// extension key's default value. Example: for "a.docx" it opens HKCR\.docx, and if that
        /// has no entry and its default value is X, it tries HKCR\X\shellex\{...}. It returns
        /// Guid.Empty when the extension key or both entries are missing. A malformed default value
        /// makes new Guid throw, and that exception is rethrown.
        /// </summary>
        Guid GetPreviewHandlerGUID(string filename)
        {
            try
            {
                RegistryKey rkExtension = Registry.ClassesRoot.OpenSubKey(Path.GetExtension(filename));
                RegistryKey rkPreviewHandler = null;
                if (rkExtension != null)
                {
                    // Only the exact casings ".CSV" and ".csv" take this branch. "Excel.CSV" is
                    // opened read-only; if it is absent the extension key is kept.
                    if (rkExtension.Name == "HKEY_CLASSES_ROOT\\.CSV" || rkExtension.Name == "HKEY_CLASSES_ROOT\\.csv")
                    {
                        rkExtension = Registry.ClassesRoot.OpenSubKey("Excel.CSV") ?? rkExtension;
                        rkPreviewHandler = rkExtension.OpenSubKey("shellex\\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                    }
                    else
                if (rkExtension.Name == "HKEY_CLASSES_ROOT\\.wma")
                    {
                        // Only the exact lowercase ".wma" key uses this other shellex subkey.
                        rkPreviewHandler = rkExtension.OpenSubKey("shellex\\{BB2E617C-0920-11D1-9A0B-00C04FC2D6C1}");
                    }
                    else
                    {
                        rkPreviewHandler = rkExtension.OpenSubKey("shellex\\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                    }
                    if (rkPreviewHandler != null)
                        return new Guid(Convert.ToString(rkPreviewHandler.GetValue(null)));

                    // Convert.ToString turns a missing default value into an empty string rather
                    // than null, so the ProgID lookup below still runs.
                    string appID = Convert.ToString(rkExtension.GetValue(null));
                    if (appID != null)
                    {
                        rkPreviewHandler = Registry.ClassesRoot.OpenSubKey(appID + "\\shellex\\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                        if (rkPreviewHandler != null)
                            return new Guid(Convert.ToString(rkPreviewHandler.GetValue(null)));
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }

            return Guid.Empty;
        }
        #endregion

        #region Overidden methods
        /// <summary>
        /// Draws the status text whenever it is non-empty, centered with an ellipsis. Then it draws
        /// an inset border for Fixed3D, a one-pixel rectangle for FixedSingle, and no border
        /// otherwise.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (mErrorMessage != string.Empty)
            {
                TextRenderer.DrawText(e.Graphics, mErrorMessage, Font,
                    ClientRectangle, ForeColor,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }

            if (mBorderStyle == BorderStyle.Fixed3D)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, mBorderColor, ButtonBorderStyle.Inset);
            }
            else if (mBorderStyle == BorderStyle.FixedSingle)
            {
                using (Pen p = new Pen(mBorderColor))
                {
                    Rectangle r = ClientRectangle;
                    // DrawRectangle's right and bottom edges fall one pixel past the given size
                    // and would be clipped. For a 320x240 control, the outline runs from 0,0 to
                    // 319,239.
                    r.Width--;
                    r.Height--;
                    e.Graphics.DrawRectangle(p, r);
                }
            }
        }

        /// <summary>
        /// Keeps the hosted preview window the same size as the control; errors from the handler
        /// are ignored.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            try
            {
                if (mCurrentPreviewHandler is IPreviewHandler)
                {
                    Rectangle Rectan = ClientRectangle;
                    ((IPreviewHandler)mCurrentPreviewHandler).SetRect(ref Rectan);
                }
            }
            catch(Exception)
            {
            }
        }
        #endregion

        #region Perform the File Open
        /// <summary>
        /// Loads a file into the matching shell preview handler. It returns true only when the
        /// handler implements IPreviewHandler and DoPreview completes. Otherwise it returns false,
        /// with ErrorMessage giving the reason, such as "No preview available." for an extension
        /// with no registered handler. Handler failures set the corrupt-file message and are
        /// rethrown to the caller.
        /// </summary>
        public bool Open(string filename)
        {
            try
            {
                // The previous preview is unloaded first, so its stream is closed and the file
                // released before the next load.
                UnloadPreviewHandler();

                if (string.IsNullOrEmpty(filename)) { ErrorMessage = "No file loaded."; return false; }

                Guid previewHandler = GetPreviewHandlerGUID(filename);

                ErrorMessage = "";
                if (previewHandler != Guid.Empty)
                {
                    try
                    {
                        // The same CLSID reuses the existing COM object. A different one releases
                        // the old object before creating the new one.
                        if (previewHandler != mCurrentPreviewHandlerGUID)
                        {
                            mCurrentPreviewHandlerGUID = previewHandler;
                            if (mCurrentPreviewHandler != null)
                                Marshal.FinalReleaseComObject(mCurrentPreviewHandler);
                            Type t = Type.GetTypeFromCLSID(mCurrentPreviewHandlerGUID);
                            mCurrentPreviewHandler = Activator.CreateInstance(t);
                        }

                        // Initialization is tried in this order: file path, then stream, then
                        // shell item.
                        if (mCurrentPreviewHandler is IInitializeWithFile)
                        {
                            ((IInitializeWithFile)mCurrentPreviewHandler).Initialize(filename, 0);
                        }
                        else if (mCurrentPreviewHandler is IInitializeWithStream)
                        {
                            if (File.Exists(filename))
                            {
                                // This stream belongs to the control until UnloadPreviewHandler
                                // closes it. It is opened read-only and shares the file with other
                                // programs.
                                mCurrentPreviewHandlerStream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                StreamWrapper mCurrentPreviewHandlerStreamWrapper = new StreamWrapper(mCurrentPreviewHandlerStream);
                                ((IInitializeWithStream)mCurrentPreviewHandler).Initialize(mCurrentPreviewHandlerStreamWrapper, 0);
                            }
                            else
                            {
                                ErrorMessage = "File not found.";
                            }
                        }
                        else if (mCurrentPreviewHandler is IInitializeWithItem)
                        {
                            IShellItem shellItem;
                            Guid shellItemID = new Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe");
                            // The interface ID passed as riid tells the shell which interface to
                            // return in shellItem.
                            SHCreateItemFromParsingName(filename, IntPtr.Zero, shellItemID, out shellItem);
                            ((IInitializeWithItem)mCurrentPreviewHandler).Initialize(shellItem, 0);
                        }

                        if (mCurrentPreviewHandler is IPreviewHandler)
                        {
                            // The handler draws as a child of this control's window, inside the
                            // given client rectangle.
                            Rectangle Rectan = ClientRectangle;
                            ((IPreviewHandler)mCurrentPreviewHandler).SetWindow(Handle, ref Rectan);
                            ((IPreviewHandler)mCurrentPreviewHandler).DoPreview();
                            return true;
                        }
                    }
                    catch (Exception exc)
                    {
                        ErrorMessage = "Preview could not be generated due to corrupt file";
                        throw exc;
                    }
                }
                else
                {
                    ErrorMessage = "No preview available.";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return false;
        }
        #endregion

        #region Perform the File Open from Stream
        /// <summary>
        /// Same flow as Open(string), but with a stream and CLSID from the caller, and stream
        /// initialization only. The control takes over the stream only when the handler is
        /// stream-initialized, and UnloadPreviewHandler closes it on the next load or on disposal.
        /// Handler errors are logged and shown with their message, and false is returned instead of
        /// throwing.
        /// </summary>
        public bool Open(Stream stream, Guid previewHandler)
        {
            try
            {
                UnloadPreviewHandler();

                if (stream == null) { ErrorMessage = "No file loaded."; return false; }

                ErrorMessage = "";
                if (previewHandler != Guid.Empty)
                {
                    try
                    {
                        if (previewHandler != mCurrentPreviewHandlerGUID)
                        {
                            mCurrentPreviewHandlerGUID = previewHandler;
                            if (mCurrentPreviewHandler != null)
                                Marshal.FinalReleaseComObject(mCurrentPreviewHandler);
                            Type t = Type.GetTypeFromCLSID(mCurrentPreviewHandlerGUID);
                            mCurrentPreviewHandler = Activator.CreateInstance(t);
                        }

                        if (mCurrentPreviewHandler is IInitializeWithStream)
                        {

                            mCurrentPreviewHandlerStream = stream;
                            StreamWrapper mCurrentPreviewHandlerStreamWrapper = new StreamWrapper(mCurrentPreviewHandlerStream);
                            ((IInitializeWithStream)mCurrentPreviewHandler).Initialize(mCurrentPreviewHandlerStreamWrapper, 0);
                        }

                        if (mCurrentPreviewHandler is IPreviewHandler)
                        {
                            Rectangle Rectan = ClientRectangle;
                            ((IPreviewHandler)mCurrentPreviewHandler).SetWindow(Handle, ref Rectan);
                            ((IPreviewHandler)mCurrentPreviewHandler).DoPreview();
                            return true;
                        }
                    }
                    catch (Exception exc)
                    {
                        ErrorMessage = "Preview could not be generated.\n" + exc.Message;
                        m_objLogFile.LogError(CLASS_NAME, "Open", exc);
                    }
                }
                else
                {
                    ErrorMessage = "No preview available.";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return false;
        }
        #endregion
        /// <summary>
        /// Unload the preview handler if the files you have been working on are in read-only mode 
        /// this is done to prevent locking of those files.
        /// </summary>
        #region Function to Unload Preview Handler
        public void UnloadPreviewHandler()
        {
            // Errors from Unload or Close are logged and not thrown, so Open and Dispose carry on.
            try
            {
                // Both the Unload call and closing the stream happen whenever either is held.
                if (mCurrentPreviewHandler != null || mCurrentPreviewHandlerStream != null)
                {
                    // Unload is called, but the COM object is kept so the next Open can reuse it.
                    if (mCurrentPreviewHandler is IPreviewHandler)
                    {
                        ((IPreviewHandler)mCurrentPreviewHandler).Unload();
                    }
                    if (mCurrentPreviewHandlerStream != null)
                    {

                        mCurrentPreviewHandlerStream.Close();
                        mCurrentPreviewHandlerStream = null;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "UnloadPreviewHandler", ex);
            }
        }
        #endregion
        /// <summary>
        /// IPreview entry point. It clears the control's Text, opens the file and logs any
        /// exception from Open instead of throwing it. The bool result is dropped, so a failure
        /// shows only through ErrorMessage.
        /// </summary>
        public void Preview(string path)
        {
            try
            {
                this.ResetText();

                this.Open(path);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "Open", ex);
            }
        }

        public void AttachmentPreview(object Param)
        {
        }

        public void Preview(Interfaces.PreviewParam pParam)
        {
        }
    }
}
