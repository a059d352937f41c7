#pragma warning disable 1591

namespace Galnolio.MvvmCross.Core.Droid
{
	public partial class Resource
	{
		public class Boolean
		{
			public const int isTablet = 2130968576;
		}
	}
}
#pragma warning restore 1591
