// Stand-in for Microsoft.AspNet.Web.Optimization (not served on NuGet here): bundles are kept as lists
// of files, and Styles.Render writes a <link> for each included file that exists; no minifying.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Hosting;

namespace System.Web.Optimization
{
    public class Bundle
    {
        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; }
        public List<string> Files { get; } = new List<string>();

        public Bundle Include(params string[] virtualPaths)
        {
            Files.AddRange(virtualPaths);
            return this;
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath) { }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }
    }

    public class BundleCollection : List<Bundle> { }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
    }

    public static class Styles
    {
        public static IHtmlString Render(params string[] paths)
        {
            var links = from bundle in BundleTable.Bundles
                        where paths.Contains(bundle.Path)
                        from file in bundle.Files
                        where File.Exists(HostingEnvironment.MapPath(file))
                        select "<link href=\"" + VirtualPathUtility.ToAbsolute(file) + "\" rel=\"stylesheet\"/>";
            return new HtmlString(string.Join("\n", links));
        }
    }
}
