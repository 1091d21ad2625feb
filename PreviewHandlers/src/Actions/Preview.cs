/*
 * Shows a preview inside the panel named "pnlPreview", found anywhere under the supplied
 * container. Both entry points dispose and clear the panel's old control, create a new control
 * from the file type's PreviewType through Activator, dock it to fill the panel and pass it the
 * input. DoAction takes a path and DoActionParam takes an ActionParam. When no preview type is
 * known, DoAction shows a placeholder image and a localized alert, while DoActionParam falls back
 * to EMlPreview.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PreviewHandlers.AbstractClasses;
using Action = PreviewHandlers.AbstractClasses.Action;
using PreviewHandlers.Attributes;
using PreviewHandlers.Controls;
using PreviewHandlers.Enums;
using GalneVan.Tools;

namespace PreviewHandlers.Actions
{
    [ActionAttributes(ActionName = "Preview", IsDefaultAction = true, ActionsGroupTypes = new GroupTypes[] { GroupTypes.File })]
    public class Preview : Action
    {
        // Read once from the "Product" app setting by the static constructor and used as an
        // argument to the alert; it is null if that setting is absent.
        public static string Product_Name = null;

        static Preview()
        {
            Product_Name = ConfigurationManager.AppSettings.Get("Product");
        }
        public override void DoAction(string path, FileType parFileType, System.Windows.Forms.Control Preview_Container)
        {
            Interfaces.IPreview IPrevewObj = null;
            try
            {
                if (FileExists(path))
                {
                    // Find searches every descendant of the container. If no control has this
                    // name, the empty result makes the [0] indexer throw, and that exception is
                    // rethrown from the catch below.
                    Panel pnlPreview = (Panel)Preview_Container.Controls.Find("pnlPreview", true)[0];
                    Control disposeform;
                    // The previous preview control is disposed before the panel is cleared, so
                    // each call starts from an empty panel.
                    if(pnlPreview.Controls.Count > 0)
                    {
                        disposeform = pnlPreview.Controls[0];
                        disposeform.Dispose();
                    }
                    pnlPreview.Controls.Clear();
                    // A null parFileType, or one without a PreviewType, gets an ImagePreview whose
                    // stretched background is NoPreviewAvailable.gif from the executing assembly's
                    // folder. Its Preview method is not called, so the file itself is never read.
                    if (parFileType == null || parFileType.PreviewType == null)
                    {
                        IPrevewObj = (Interfaces.IPreview)Activator.CreateInstance(typeof(PreviewControls.ImagePreview));
                        pnlPreview.Controls.Add((Control)IPrevewObj);
                        ((Control)IPrevewObj).Dock = DockStyle.Fill;
                        ((Control)IPrevewObj).BackColor = System.Drawing.Color.White;
                        ((Control)IPrevewObj).Margin = new Padding(0);
                        ((Control)IPrevewObj).BackgroundImage = System.Drawing.Image.FromFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\NoPreviewAvailable.gif");
                        ((Control)IPrevewObj).BackgroundImageLayout = ImageLayout.Stretch;
                        ((Control)IPrevewObj).Visible = true;
                        // The alert text comes from UnsupportedFileTypeException for whatever
                        // SelectedLanguage was set beforehand. The return skips the normal path
                        // below.
                        SysUtil.ShowAlert("PrinoVex", Product_Name, Common.UnsupportedFileTypeException.ReturnString(Common.UnsupportedFileTypeException.SelectedLanguage), Choice.OK, IconType.WARNING);
                        return;
                    }
                    Type ControlType = parFileType.PreviewType;
                    // PreviewType needs a public parameterless constructor and must derive from
                    // Control and implement IPreview; otherwise the creation or one of the casts
                    // throws.
                    IPrevewObj = (Interfaces.IPreview)Activator.CreateInstance(ControlType);
                    pnlPreview.Controls.Add((Control)IPrevewObj);
                    ((Control)IPrevewObj).Dock = DockStyle.Fill;
                    ((Control)IPrevewObj).BackColor = System.Drawing.Color.White;
                    ((Control)IPrevewObj).Margin = new Padding(0);
                    IPrevewObj.Preview(path);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void DoActionParam(Interfaces.ActionParam pActinonParams)
        {
            Interfaces.IPreview IPrevewObj = null;
            try
            {

                Panel pnlPreview = (Panel)pActinonParams._Preview_Container.Controls.Find("pnlPreview", true)[0];
                if (pnlPreview.Controls.Count > 0)
                {
                    Control disposeform = pnlPreview.Controls[0];
                    disposeform.Dispose();
                }
                pnlPreview.Controls.Clear();
                // With no preview type, EMlPreview is used, and unlike DoAction no alert or
                // placeholder image is shown.
                if (pActinonParams._parFileType == null || pActinonParams._parFileType.PreviewType == null)
                {
                    IPrevewObj = (Interfaces.IPreview)Activator.CreateInstance(typeof(PreviewControls.EMlPreview));
                }
                else
                {
                    Type ControlType = pActinonParams._parFileType.PreviewType;
                    IPrevewObj = (Interfaces.IPreview)Activator.CreateInstance(ControlType);
                }
                pnlPreview.Controls.Add((Control)IPrevewObj);
                ((Control)IPrevewObj).Dock = DockStyle.Fill;
                ((Control)IPrevewObj).BackColor = System.Drawing.Color.White;
                ((Control)IPrevewObj).Margin = new Padding(0);
                // _PreviewParams must be a PreviewParam or null; any other object makes this cast
                // throw InvalidCastException.
                IPrevewObj.Preview((Interfaces.PreviewParam)pActinonParams._PreviewParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
