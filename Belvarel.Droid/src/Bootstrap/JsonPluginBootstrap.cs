/*
 * Registers the MvvmCross Json plugin by naming its loader as the bootstrap type.
 */
using MvvmCross.Plugin;
using MvvmCross.Plugins.Json;

namespace Belvarel.Droid.Bootstrap
{
	public class JsonPluginBootstrap : MvxPluginBootstrapAction<MvvmCross.Plugins.Json.PluginLoader>
	{
	}
}
