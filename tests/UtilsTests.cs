/*
 * Checks installation utilities against a fresh temp folder: adding applications to an IIS
 * applicationHost.config beside the test binaries, widening and resetting Unix permission bits,
 * clearing read-only, and editing appSettings entries in an XML config.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ActionMan;
using ActionMan.Utils;
using Mono.Unix;
using Xunit;

namespace Tests
{
	public class UtilsTests
	{
		private readonly string folder = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() ) ).FullName;

		[Fact]
		public void AddWebApplicationAddsToTheDefaultSiteAndReplacesOnlyWhenAsked()
		{
			string config = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config" );
			// Deleting the config first makes the utility start with no file, yet the Default Web
			// Site is found afterwards.
			File.Delete( config );
			IISmanager.AddWebApplication( "TS SMT", folder, true );
			// With replace set, this call changes the physical path of the existing /TS SMT
			// instead of adding a second entry.
			IISmanager.AddWebApplication( "TS SMT", "/srv/ts", true );
			IISmanager.AddWebApplication( "TS SMT(2)", folder, true );
			// Without replace, adding a name that already exists throws.
			Assert.Throws<InvalidOperationException>( () => IISmanager.AddWebApplication( "TS SMT", folder, false ) );

			var applications = XDocument.Load( config ).Descendants( "site" ).Single( s => (string)s.Attribute( "name" ) == "Default Web Site" ).Elements( "application" ).ToArray();
			Assert.Equal( new[] { "/TS SMT", "/TS SMT(2)" }, applications.Select( a => (string)a.Attribute( "path" ) ) );
			Assert.Equal( "/srv/ts", (string)applications[ 0 ].Element( "virtualDirectory" ).Attribute( "physicalPath" ) );
		}

		[Fact]
		public void AccessIsWidenedAndResetThroughThePermissionBits()
		{
			string file = Path.Combine( folder, "db.bak" );
			File.WriteAllText( file, "" );
			new UnixDirectoryInfo( folder ).FileAccessPermissions = FileAccessPermissions.UserReadWriteExecute;
			new UnixFileInfo( file ).FileAccessPermissions = FileAccessPermissions.UserRead;
			// The folder gets every permission bit, and the file inside gets the default bits.
			IOUtils.SetAccessToEveryone( folder );
			Assert.Equal( FileAccessPermissions.AllPermissions, new UnixDirectoryInfo( folder ).FileAccessPermissions );
			Assert.Equal( FileAccessPermissions.DefaultPermissions, new UnixFileInfo( file ).FileAccessPermissions );

			new UnixDirectoryInfo( folder ).FileAccessPermissions = FileAccessPermissions.UserReadWriteExecute | FileAccessPermissions.GroupRead | FileAccessPermissions.GroupExecute;
			new UnixFileInfo( file ).FileAccessPermissions = FileAccessPermissions.UserRead;
			// The file takes the parent's bits masked by the defaults: 0750 & 0666 gives 0640, so
			// user rw and group read remain and execute is dropped.
			IOUtils.ResetInheritance( file );
			Assert.Equal( FileAccessPermissions.UserReadWriteExecute & FileAccessPermissions.DefaultPermissions | FileAccessPermissions.GroupRead, new UnixFileInfo( file ).FileAccessPermissions );

			IOUtils.MakeNotReadOnly( file );
			Assert.False( File.GetAttributes( file ).HasFlag( FileAttributes.ReadOnly ) );
		}

		[Fact]
		public void SetApplicationSettingChangesOrAddsTheEntry()
		{
			var config = XDocument.Parse( "<configuration><appSettings><add key=\"WebFolder\" value=\"old\" /></appSettings></configuration>" );
			// An existing key gets the new value, while a missing key is appended after the
			// existing entries, keeping their order.
			config.SetApplicationSetting( "WebFolder", "new" );
			config.SetApplicationSetting( "Other", "x" );
			Assert.Equal( new[] { "WebFolder=new", "Other=x" }, config.Root.Element( "appSettings" ).Elements( "add" ).Select( e => $"{e.Attribute( "key" ).Value}={e.Attribute( "value" ).Value}" ) );
		}
	}
}
