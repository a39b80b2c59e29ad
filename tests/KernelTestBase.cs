using System;
using System.IO;
using System.Linq;
using ActionMan;
using Promt;
using Promt.Data;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Runs actions as the start does, each test on new Main, ED and AP databases, with its input
	/// files in a folder of its own.
	/// </summary>
	public abstract class KernelTestBase
	{
		protected readonly string Folder = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() ) ).FullName;

		protected KernelTestBase()
		{
			foreach( string db in new[] { "Main", "ED", "AP" } )
			{
				Run( "DeleteDb", db );
				Run( "SetupDb", db );
			}
		}

		protected static DataManager Dm
		{
			get { return KernelActions.DataManager; }
		}

		protected static Store MainStore
		{
			get { return Store.Load( ProgramLib.GetDbInfo( Db.Main ).CS ); }
		}

		protected static int Dir( string prefix )
		{
			return prefix.PrefixToDirId();
		}

		/// <summary>
		/// Runs the action and returns what it printed.
		/// </summary>
		protected static string Run( string action, params string[] args )
		{
			TextWriter console = Console.Out;
			var output = new StringWriter();
			Console.SetOut( output );
			try
			{
				Program.Run( action, args );
			}
			finally
			{
				Console.SetOut( console );
			}
			return output.ToString();
		}

		protected string File( string name, string content = "data" )
		{
			string path = Path.Combine( Folder, name );
			Directory.CreateDirectory( Path.GetDirectoryName( path ) );
			System.IO.File.WriteAllText( path, content );
			return path;
		}

		protected static TopicInfo Topic( string dir, string name )
		{
			return Dm.GetTopics( Dir( dir ) ).Single( t => t.Name == name );
		}
	}
}
