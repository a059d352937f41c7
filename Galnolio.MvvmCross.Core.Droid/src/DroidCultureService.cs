namespace Galnolio.MvvmCross.Core.Droid
{
	/// <summary>
	/// Both answers are the device locale's language code, for example "de".
	/// </summary>
	public class DroidCultureService : ICultureService
	{
		public string GetCurrentCulture() => Java.Util.Locale.Default.Language;

		public string GetCurrentLanguage() => Java.Util.Locale.Default.Language;
	}
}
