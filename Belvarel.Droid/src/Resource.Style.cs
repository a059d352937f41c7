/*
 * Updates Android resource ID values once, before the nested Style class is first used.
 */
#pragma warning disable 1591

namespace Belvarel.Droid
{
	public partial class Resource
	{
		public partial class Style
		{
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Being private, it keeps outside code from creating instances.
			/// </summary>
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
