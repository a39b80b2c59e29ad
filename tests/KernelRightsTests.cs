/*
 * Tests the actions that set permissions, users and licensing state, reading results back from
 * share records and the application database. ShareObject takes a type, a name, an optional dir, a
 * permission and lists of groups or users, and the failure cases pin down its exception messages.
 * Other tests copy members from a second application database, delete profiles, follow the
 * settings actions in an unlicensed state, and check that GenerateFdiNet needs the language
 * detector data.
 */
using System;
using System.IO;
using System.Linq;
using ActionMan;
using Promt.Data;
using Promt.Providers;
using Xunit;

namespace Tests
{
	public class KernelRightsTests : KernelTestBase
	{
		/// <summary>
		/// Single throws when the pair has no share or more than one, so each check also proves no
		/// duplicate share was written.
		/// </summary>
		private static ObjectPermissionType Permission( string type, Guid principal )
		{
			return MainStore.Shares.Single( s => s.ObjectType == type && s.Principal == principal ).Permission;
		}

		[Fact]
		public void ObjectsAreSharedWithGroupsAndUsers()
		{
			Run( "AddDirection", "dir=er" );
			// share=none keeps these objects unshared at creation, so every share checked later
			// comes from ShareObject.
			Run( "CreateTopic", "dir=er", "name=Law", "share=none" );
			Run( "ImportDictionary", "dir=er", "share=none", "path=" + File( "law.dct" ) );
			Run( "ImportMemory", "dir=er", "share=none", "path=" + File( "law.tmx" ) );
			Run( "AddPreprocessors" );
			// No action here adds XML translation rules, so one is written straight into the main
			// store.
			Store.Change( ProgramLib.GetDbInfo( Db.Main ).CS, s => { s.XmlTranslationRules.Add( new XmlTranslationRuleInfo { Guid = Guid.NewGuid(), Name = "Xml" } ); return 0; } );
			Run( "AddGroup", "name=Editors", "description=Edit" );
			// Adding Editors a second time must not create another role, since exactly one role is
			// expected next.
			Run( "AddGroup", "name=Editors" );
			Guid editors = Dm.GetRoles().Single().Guid;
			Dm.AddUser( "anna" );
			Guid anna = Dm.EnumAllUsers().Single().Guid;

			// groups=* maps to Everyone. Group names match regardless of case, are trimmed after
			// commas, and include the built-in system and everyone groups. users= names individual
			// users.
			Run( "ShareObject", "dir=er", "type=direction", "name=er", "permission=full", "groups=*" );
			Run( "ShareObject", "dir=er", "type=topic", "name=Law", "permission=edit", "groups=Editors, system" );
			Run( "ShareObject", "dir=er", "type=dictionary", "name=law", "permission=read", "users=anna" );
			Run( "ShareObject", "dir=er", "type=memory", "name=law", "permission=none", "groups=everyone" );
			// Preprocessors and XML translation rules are shared without a dir argument.
			Run( "ShareObject", "type=preprocessor", "name=Default", "permission=read", "groups=Editors" );
			Run( "ShareObject", "type=xmltranslationrule", "name=Xml", "permission=edit", "groups=Everyone" );
			Assert.Equal( ObjectPermissionType.Full, Permission( "direction", BuildinPrincipals.EveryoneId ) );
			Assert.Equal( ObjectPermissionType.Edit, Permission( "topic", editors ) );
			Assert.Equal( ObjectPermissionType.Edit, Permission( "topic", BuildinPrincipals.SystemId ) );
			Assert.Equal( ObjectPermissionType.Read, Permission( "dictionary", anna ) );
			Assert.Equal( ObjectPermissionType.None, Permission( "memory", BuildinPrincipals.EveryoneId ) );
			Assert.Equal( ObjectPermissionType.Read, Permission( "preprocessor", editors ) );
			Assert.Equal( ObjectPermissionType.Edit, Permission( "xmltranslationrule", BuildinPrincipals.EveryoneId ) );

			// Each invalid argument throws a plain Exception whose message names the bad value.
			// Giving neither groups nor users is also an error.
			Assert.Equal( "Unknown group name: Readers", Assert.Throws<Exception>( () => Run( "ShareObject", "type=topic", "name=Law", "permission=read", "groups=Readers" ) ).Message );
			Assert.Equal( "Unknown user name: bob", Assert.Throws<Exception>( () => Run( "ShareObject", "type=topic", "name=Law", "permission=read", "users=bob" ) ).Message );
			Assert.Equal( "Unknown permission type: write", Assert.Throws<Exception>( () => Run( "ShareObject", "type=topic", "name=Law", "permission=write", "groups=*" ) ).Message );
			Assert.Equal( "Unknown object type: book", Assert.Throws<Exception>( () => Run( "ShareObject", "type=book", "name=Law", "permission=read", "groups=*" ) ).Message );
			Assert.Equal( "Empty principals for object Law", Assert.Throws<Exception>( () => Run( "ShareObject", "type=topic", "name=Law", "permission=read" ) ).Message );
		}

		[Fact]
		public void TopicsOfTheApplicationsDirectionsAreGrantedToEveryone()
		{
			Run( "AddDirection", "dir=er" );
			Run( "CreateTopic", "dir=er", "name=Law", "share=none" );
			// Both topics of er, the general one and Law, get a Read share for Everyone, even
			// though Law was created unshared.
			Run( "GrantTopicPermissionsForEveryone", "application=Portal" );
			Assert.Equal( 2, MainStore.Shares.Count( s => s.ObjectType == "topic" && s.Principal == BuildinPrincipals.EveryoneId && s.Permission == ObjectPermissionType.Read ) );
		}

		[Fact]
		public void UsersAreCopiedWithTheirPasswordsAndProfilesDeleted()
		{
			// The old application database is rebuilt on the same server. Two members are created
			// in it under different applications through the provider.
			string oldServer = ProgramLib.MakeMainCS() + ";Initial Catalog=OldAP";
			DataManager.DeleteDb( ProgramLib.MakeMainCS(), "OldAP" );
			DataManager.SetupDb( ProgramLib.MakeMainCS(), "OldAP", Promt.Data.Database.PromtDbType.AP );
			var old = new ApplicationProvider( oldServer );
			Guid? id = null;
			Assert.Equal( 0, old.aspnet_Membership_CreateUser( "PROMT", "anna", "hash", "salt", "anna@example.org", "Pet?", "cat", true, new DateTime( 2020, 1, 1 ), ref id, false, 1 ) );
			old.aspnet_Membership_CreateUser( "Other", "bob", "hash2", "salt2", "bob@example.org", null, null, true, DateTime.Now, ref id, false, 1 );

			// Naming an application that has no members in the old database is an error.
			Assert.Equal( "Application not exists in the old server", Assert.Throws<Exception>( () => Run( "CopyUsers", "application=None", "from_as=" + oldServer ) ).Message );
			// Without an application argument only one member is copied. It keeps its password,
			// salt, format, email and creation date, and a matching user is added.
			Run( "CopyUsers", "from_as=" + oldServer );
			MemberRecord copied = Store.Load( ProgramLib.GetDbInfo( Db.AP ).CS ).Members.Single();
			Assert.Equal( new object[] { "PROMT", "anna", "hash", "salt", 1, "anna@example.org", new DateTime( 2020, 1, 1 ) },
				new object[] { copied.Application, copied.UserName, copied.Password, copied.PasswordSalt, copied.PasswordFormat, copied.Email, copied.CreateDate } );
			Assert.Equal( new[] { "anna" }, Dm.EnumAllUsers().Select( u => u.Name ) );
			// A second copy fails because the user already exists.
			Assert.StartsWith( "User cannot be added", Assert.Throws<Exception>( () => Run( "CopyUsers", "from_as=" + oldServer ) ).Message );

			Store.Change( ProgramLib.GetDbInfo( Db.AP ).CS, s =>
			{
				foreach( string user in new[] { "anna", "bob", "carl" } )
				{
					s.Profiles.Add( new System.Collections.Generic.KeyValuePair<string, string>( "PROMT", user ) );
				}
				return 0;
			} );
			// After the application-wide delete and the single-user delete, only carl's profile is
			// expected to remain.
			Run( "DeleteUserProfiles", "application=PROMT" );
			Run( "DeleteUserProfile", "user=bob" );
			Assert.Equal( new[] { "carl" }, Store.Load( ProgramLib.GetDbInfo( Db.AP ).CS ).Profiles.Select( p => p.Value ) );
		}

		[Fact]
		public void SettingsFollowTheUngrantedLicence()
		{
			ProgramLib.RootFolder = Folder;
			string config = File( "web.config", "<configuration><appSettings><add key=\"WebFolder\" value=\"old\" /></appSettings></configuration>" );
			// The path is relative to the root folder set above. Without a licence the file stays
			// unchanged, the state reads Unlicensed and no trru entry is written, while the
			// product name is still stored.
			Run( "UpdateEasyPay", "path=web.config" );
			Assert.Contains( "value=\"old\"", System.IO.File.ReadAllText( config ) );
			Run( "AutosetLicenseState" );
			Assert.Equal( "Unlicensed", ProgramLib.GetVariable( "LicenseState" ) );
			Run( "UpdatePrmtPro", "productname=Server" );
			Assert.Equal( "Server", System.Text.Encoding.UTF8.GetString( MainStore.Data[ "productname" ] ) );
			Run( "SyncDataTRRU", "langs=en,ru" );
			Assert.False( MainStore.Data.ContainsKey( "trru" ) );
		}

		[Fact]
		public void FdiNetNeedsTheDetectorData()
		{
			// GenerateFdiNet fails with this message while plr.dat is missing from the data
			// folder. It succeeds once that file exists, whatever it contains.
			string data = Path.Combine( ProgramLib.DataFolder, "plr.dat" );
			System.IO.File.Delete( data );
			Assert.Equal( "LanguageDetector.PlrDotNet failed", Assert.Throws<InvalidOperationException>( () => Run( "GenerateFdiNet" ) ).Message );
			Directory.CreateDirectory( ProgramLib.DataFolder );
			System.IO.File.WriteAllText( data, "plr" );
			Run( "GenerateFdiNet" );
		}
	}
}
