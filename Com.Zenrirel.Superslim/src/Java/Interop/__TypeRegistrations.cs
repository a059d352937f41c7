/*
 * Registers an empty set of Java package mappings with TypeManager; Lookup maps a Java type name
 * to a .NET Type, returning null when no mapping or type exists.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[0], new Converter<string, Type>[0]);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string lookup = TypeManager.LookupTypeMapping (mappings, javaType);
			if (lookup == null) {
				return null;
			}
			return Type.GetType (lookup);
		}
	}
}
