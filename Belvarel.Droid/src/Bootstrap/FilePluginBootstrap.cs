/*
 * Registers the MvvmCross File plugin by naming its loader as the bootstrap type.
 */
using MvvmCross.Plugin;
using MvvmCross.Plugins.File;

namespace Belvarel.Droid.Bootstrap
{
    public class FilePluginBootstrap : MvxPluginBootstrapAction<MvvmCross.Plugins.File.PluginLoader>
    {
    }
}
