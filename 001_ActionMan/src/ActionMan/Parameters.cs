using System;
using System.Collections.Generic;
using System.IO;
using Promt.NoRef;

namespace ActionMan
{
	/// <summary>
	/// Reads an action's parameters: key=value pairs and a bare value under "single".
	/// </summary>
	public static class Parameters
	{
		public const string Single = "single";

		public static Dictionary<string, string> Parse( IEnumerable<string> args )
		{
			// Keys are case-insensitive, so "Path=x" and "path=y" are one key and the later value
			// wins.
			var prms = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
			foreach( string arg in args )
			{
				// eq > 0 means a leading '=' does not start a key: "=x" is stored whole under
				// "single".
				int eq = arg.IndexOf( '=' );
				if( eq > 0 )
				{
					// The split is at the first '=', so the value may hold more: "path=a=b" gives
					// path -> "a=b".
					prms[ arg.Substring( 0, eq ) ] = arg.Substring( eq + 1 );
				}
				else
				{
					// Only the last bare value is kept.
					prms[ Single ] = arg;
				}
			}
			return prms;
		}

		public static string Get( Dictionary<string, string> prms, string key )
		{
			string value;
			if( prms == null || !prms.TryGetValue( key, out value ) )
			{
				throw new ArgumentException( $"Required parameter '{key}' is missing" );
			}
			return value;
		}

		public static string GetOptional( Dictionary<string, string> prms, string key, string defaultValue )
		{
			string value;
			return prms != null && prms.TryGetValue( key, out value ) ? value : defaultValue;
		}

		/// <summary>
		/// The "dir" parameter: a two-letter direction prefix such as "er".
		/// </summary>
		public static int GetDirId( Dictionary<string, string> prms )
		{
			return Get( prms, "dir" ).PrefixToDirId();
		}

		public static string GetPath( Dictionary<string, string> prms, bool mustExist = false )
		{
			string path = Get( prms, "path" );
			// Either a file or a directory satisfies mustExist.
			if( mustExist && !File.Exists( path ) && !Directory.Exists( path ) )
			{
				throw new FileNotFoundException( $"Path not found: {path}", path );
			}
			return path;
		}

		public static string GetSingle( Dictionary<string, string> prms )
		{
			return Get( prms, Single );
		}
	}
}
