/*
 * Registers the MvvmCross WebBrowser plugin by naming its loader as the bootstrap type.
 */
using MvvmCross.Plugin;
using MvvmCross.Plugins.WebBrowser;

namespace Belvarel.Droid.Bootstrap
{
    public class WebBrowserPluginBootstrap : MvxPluginBootstrapAction<MvvmCross.Plugins.WebBrowser.PluginLoader>
    {
    }
}
