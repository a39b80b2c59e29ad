using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ActionMan
{
	/// <summary>
	/// The setup variables, seeded from the appSettings of App.config, and the folders and
	/// databases derived from them.
	/// </summary>
	public static class ProgramLib
	{
		private static readonly Dictionary<string, string> variables = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
		private static readonly List<string> changed = new List<string>();

		static ProgramLib()
		{
			foreach( string key in ConfigurationManager.AppSettings.AllKeys )
			{
				string value = ConfigurationManager.AppSettings[ key ];
				variables[ key ] = string.IsNullOrEmpty( value ) ? null : value;
			}
		}

		/// <summary>
		/// Returns null when the variable is unset.
		/// </summary>
		public static string GetVariable( string name )
		{
			string value;
			return variables.TryGetValue( name, out value ) ? value : null;
		}

		public static void SetVariable( string name, string value )
		{
			variables[ name ] = value;
			if( !changed.Contains( name, StringComparer.OrdinalIgnoreCase ) )
			{
				changed.Add( name );
			}
		}

		/// <summary>
		/// The variables set since the start, as "name = value" lines, in the order first set.
		/// </summary>
		public static IEnumerable<string> ChangedVariables()
		{
			return changed.Select( name => $"{name} = {GetVariable( name )}" );
		}

		public static string RootFolder
		{
			get { return GetVariable( "RootFolder" ); }
			set { SetVariable( "RootFolder", value ); }
		}

		private static string ExeFolder
		{
			get { return Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ); }
		}

		private static string Folder( string name )
		{
			return Path.Combine( ExeFolder, GetVariable( name ) ?? string.Empty );
		}

		public static string DataFolder
		{
			get { return Folder( "DataFolder" ); }
		}

		/// <summary>
		/// Its PROTECT subfolder holds the licence files.
		/// </summary>
		public static string InstallDataFolder
		{
			get { return Folder( "InstallDataFolder" ); }
		}

		public static string ParentFolder
		{
			get { return Path.GetDirectoryName( InstallDataFolder.TrimEnd( Path.DirectorySeparatorChar ) ); }
		}

		public static int DCSPort
		{
			get { return int.Parse( GetVariable( "DCSPort" ) ); }
		}

		/// <summary>
		/// The connection string of the database server, with no database.
		/// </summary>
		public static string MakeMainCS()
		{
			return $"Data Source={Folder( "DbServer" )}";
		}

		public static DbInfo GetDbInfo( Db db )
		{
			string name = GetVariable( db + "DbName" );
			return new DbInfo
			{
				Name = name,
				CS = $"{MakeMainCS()};Initial Catalog={name}",
				Type = (int)db
			};
		}

		public static void TraceLine( string format, params object[] args )
		{
			Console.WriteLine( args.Length == 0 ? format : string.Format( format, args ) );
		}
	}
}
