// Stand-in for Aspose.Words.Loading (HtmlLoadOptions, IResourceLoadingCallback, ResourceLoadingArgs,
// ResourceLoadingAction): the library is not served by any registry. Used by Document's HTML load.
namespace Aspose.Words.Loading
{
    /// <summary>What the loader does with an external resource.</summary>
    public enum ResourceLoadingAction
    {
        Default,
        Skip
    }

    /// <summary>The resource that is about to be loaded.</summary>
    public class ResourceLoadingArgs
    {
        internal ResourceLoadingArgs(string p_strUri)
        {
            this.OriginalUri = p_strUri;
        }

        /// <summary>The URI as written in the document.</summary>
        public string OriginalUri { get; private set; }
    }

    /// <summary>Decides for each external resource whether it is loaded.</summary>
    public interface IResourceLoadingCallback
    {
        ResourceLoadingAction ResourceLoading(ResourceLoadingArgs args);
    }

    /// <summary>Options of an HTML load.</summary>
    public class HtmlLoadOptions
    {
        public IResourceLoadingCallback ResourceLoadingCallback { get; set; }
    }
}
