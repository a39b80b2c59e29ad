/*
 * Resolves UI strings and the license RTF from resources embedded in the assembly. The static
 * constructor creates a manager for the "en" table to use as a fallback. Init switches to another
 * language only when a matching lang_ resource exists. GetString looks in the chosen table, then
 * in the default table, and finally returns the key itself. The current language also decides
 * which license_ resource GetLicenseRtf reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace ActionMan
{
	public static class Localizer
	{
		static readonly string DefaultLanguage = "en";
		static string[] Languages = null;

		private static string Language = null;
		private static ResourceManager resManager = null;
		private static ResourceManager resManagerDefault = null;

		private static readonly string resPattern = "ActionMan.Resources.lang_";
		private static readonly string licPattern = "ActionMan.Resources.license_";

		static Localizer()
		{
			var current = Assembly.GetExecutingAssembly();

			string defaultResource = resPattern + DefaultLanguage;
			// Takes the two characters after the prefix of each resource name; for example,
			// ActionMan.Resources.lang_ru.resources yields ru.
			Languages = current.GetManifestResourceNames().Where( x => x.StartsWith( resPattern ) )
				.Select( x => x.Substring( resPattern.Length, 2 ) )
				.ToArray();
			resManagerDefault = new ResourceManager( defaultResource, current );

			Language = DefaultLanguage;
		}

		public static void Init( string language )
		{
			// The language is stored even when no table matches, so GetLicenseRtf still tries that
			// language's RTF before falling back to the default.
			Language = language;
			string specifiedResource = resPattern + language;

			var current = Assembly.GetExecutingAssembly();
			string theOnlyOne = current.GetManifestResourceNames().Where( r => r == specifiedResource + ".resources" ).FirstOrDefault();
			if( theOnlyOne != null )
			{
				resManager = new ResourceManager( specifiedResource, current );
			}
		}

		public static string Localize( this string str )
		{
			return GetString( str );
		}

		public static string GetString( string name )
		{
			string res;

			if( resManager != null )
			{
				res = resManager.GetString( name );
				if( res != null )
				{
					return res;
				}
			}

			res = resManagerDefault.GetString( name );
			if( res != null )
			{
				return res;
			}

			// Returning the key means a missing entry shows its name rather than null or an empty
			// string.
			return name;
		}

		public static string GetLicenseRtf()
		{
			string res = string.Empty;
			var current = Assembly.GetExecutingAssembly();

			using( Stream s = current.GetManifestResourceStream( string.Format( "{0}{1}.rtf", licPattern, Language ) ) )
			{
				if( s != null )
				{
					using( var sr = new StreamReader( s ) )
					{
						res = sr.ReadToEnd();
					}
				}
				else
				{
					using( Stream sDef = current.GetManifestResourceStream( string.Format( "{0}{1}.rtf", licPattern, DefaultLanguage ) ) )
					{
						using( var sr = new StreamReader( sDef ) )
						{
							res = sr.ReadToEnd();
						}
					}
				}
			}

			return res;
		}
	}
}
