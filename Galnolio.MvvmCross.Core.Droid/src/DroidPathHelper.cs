/*
 * Database files go in the app's personal folder and temporary files in a "cache" subfolder of it,
 * which is not created here.
 */
using System;
using System.IO;
using SQLite.Net.Interop;

namespace Galnolio.MvvmCross.Core.Droid
{
	public class DroidPathHelper : IPathHelper
	{
		public string DatabaseDirectory => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

		public string TemporaryDirectory => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "cache");
	}
}
