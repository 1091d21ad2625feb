using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	internal class Resources
	{
		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		internal static Bitmap EMLStepImagePath
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("EMLStepImagePath", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap EmlViewerProPlus
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("EmlViewerProPlus", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap NoPreviewAvailable
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("NoPreviewAvailable", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap splash_eml_viewer_pro
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("splash-eml-viewer-pro", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Step_EmlvProPlus
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Step_EmlvProPlus", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;
	}
}
