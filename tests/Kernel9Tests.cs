/*
 * Tests the registry-driven actions of Kernel9Actions against a fresh temporary folder. The root
 * folder is read from the Root value under the product's Folders key. Topic import picks a
 * localized template by the product's stored language value. The constructor and Dispose both
 * delete the whole product key, so each test starts and ends without it, and Install recreates
 * only the Root value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ActionMan;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	public class Kernel9Tests : IDisposable
	{
		private const string ProductKey = @"SOFTWARE\PROject MT\PRMT9";
		private const string ClsidKey = @"AIDS.PrmtAutoIntegrate.3\CLSID";
		/// <summary>
		/// Each test instance gets its own unique temp folder. It serves as the installed root and
		/// also holds the template files.
		/// </summary>
		private readonly string folder = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() ) ).FullName;

		public Kernel9Tests()
		{
			// Passing false means a missing key raises no error, so this works on a clean machine.
			Registry.LocalMachine.DeleteSubKeyTree( ProductKey, false );
		}

		public void Dispose()
		{
			Registry.LocalMachine.DeleteSubKeyTree( ProductKey, false );
		}

		private void Install()
		{
			Registry.LocalMachine.CreateSubKey( ProductKey + @"\Folders" ).SetValue( "Root", folder );
		}

		[Fact]
		public void AutosetRootFolderK9ReadsTheKeyAndClearsWithoutIt()
		{
			Install();
			// With no parameters the action takes the root from the registry. After the key is
			// deleted the same call sets RootFolder back to null.
			Kernel9Actions.AutosetRootFolderK9( null );
			Assert.Equal( folder, ProgramLib.RootFolder );
			Registry.LocalMachine.DeleteSubKeyTree( ProductKey, false );
			Kernel9Actions.AutosetRootFolderK9( null );
			Assert.Null( ProgramLib.RootFolder );
		}

		[Fact]
		public void ImportTopicK9ImportsTheTemplateOfTheProductLanguage()
		{
			Install();
			Registry.LocalMachine.CreateSubKey( ProductKey ).SetValue( "PrmtLangID", 1033 );
			File.WriteAllText( Path.Combine( folder, "ru.xml" ), "ru" );
			File.WriteAllText( Path.Combine( folder, "en.xml" ), "en" );
			// localize lists language:path pairs separated by semicolons. With the language value
			// written above, only en.xml is expected to reach the direction's templates folder.
			var prms = new Dictionary<string, string> { { "dir", "er" }, { "path", Path.Combine( folder, "ru.xml" ) }, { "localize", $"ru:{folder}/ru.xml;en:{folder}/en.xml" } };
			Kernel9Actions.ImportTopicK9( prms );
			// Templates go into a subfolder named by the numeric direction id of the prefix.
			string templates = Path.Combine( folder, "Templates", Promt.NoRef.DirIds.PrefixToDirId( "er" ).ToString() );
			Assert.Equal( new[] { "en.xml" }, Array.ConvertAll( Directory.GetFiles( templates ), Path.GetFileName ) );
			// The import must leave no class registration behind under this key.
			Assert.Null( Registry.ClassesRoot.OpenSubKey( ClsidKey ) );

			// With no values in the product's key, the path itself is imported.
			Registry.LocalMachine.CreateSubKey( ProductKey ).DeleteValue( "PrmtLangID" );
			Kernel9Actions.ImportTopicK9( prms );
			Assert.True( File.Exists( Path.Combine( templates, "ru.xml" ) ) );

			prms[ "path" ] = Path.Combine( folder, "missing.xml" );
			// A missing source file raises FileNotFoundException, and it still leaves no class
			// registration behind.
			Assert.Throws<FileNotFoundException>( () => Kernel9Actions.ImportTopicK9( prms ) );
			Assert.Null( Registry.ClassesRoot.OpenSubKey( ClsidKey ) );
		}
	}
}
