/*
 * Registers one Java package with TypeManager and turns Java class names in that package into
 * managed types. RegisterPackages passes the lookup callback to TypeManager. Each lookup searches
 * a table of "java:managed" pairs and returns null when nothing matches.
 */
using System;

namespace Java.Interop {

	internal class __TypeRegistrations {

		static string[] package_com_selvitix_roundedimageview_mappings;

		static Converter<string, System.Type> be;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string [] {
						"com/selvitix/roundedimageview",
					},
					new Converter<string, System.Type>[] {
						lookup_com_selvitix_roundedimageview_package,
					}
			);
		}

		/// <summary>
		/// Yields null when the table has no entry for javaType; otherwise it loads the mapped
		/// managed type by name.
		/// </summary>
		private static System.Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return System.Type.GetType (managedType);
		}

		static System.Type lookup_com_selvitix_roundedimageview_package (string klass)
		{
			// The table is built on the first lookup and kept for every later call.
			if (package_com_selvitix_roundedimageview_mappings == null) {
				package_com_selvitix_roundedimageview_mappings = new string[]{
					"com/selvitix/roundedimageview/BuildConfig:ImageViews.Rounded.BuildConfig",
					"com/selvitix/roundedimageview/RoundedDrawable:ImageViews.Rounded.RoundedDrawable",
					"com/selvitix/roundedimageview/RoundedImageView:ImageViews.Rounded.RoundedImageView",
					"com/selvitix/roundedimageview/RoundedTransformationBuilder:ImageViews.Rounded.RoundedTransformationBuilder",
				};
			}
			return Lookup (package_com_selvitix_roundedimageview_mappings, klass);
		}
	}
}
