// Stand-in for the desktop client: only its -save-user-data "<file>" command, which zips the
// user's data folder (the UserDataFolder setting) into that file.
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace DesktopClient
{
	public static class Program
	{
		public static int Main( string[] args )
		{
			if( args.Length != 2 || args[ 0 ] != "-save-user-data" )
			{
				Console.Error.WriteLine( "Usage: Promt.Desktop -save-user-data \"<file>\"" );
				return 2;
			}
			try
			{
				// Started by a path with backslashes, Mono sees the exe's folder only after they are turned round.
				string exeFolder = Path.GetDirectoryName( Assembly.GetEntryAssembly().Location.Replace( '\\', Path.DirectorySeparatorChar ) );
				string folder = Path.Combine( exeFolder, ConfigurationManager.AppSettings[ "UserDataFolder" ] );
				File.Delete( args[ 1 ] );
				ZipFile.CreateFromDirectory( folder, args[ 1 ] );
				return 0;
			}
			catch( Exception e )
			{
				Console.Error.WriteLine( e.Message );
				return 1;
			}
		}
	}
}
