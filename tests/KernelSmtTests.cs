/*
 * Tests the SMT model actions on a fixture built in the constructor: er as an SMT direction and re
 * as a regular one, each with a Law topic. The tests import models and set them on profiles,
 * deploy them to services registered in applicationHost.config in the test output folder, and
 * discover models in setup folders. They also convert the model cache .dat file to text and back,
 * and replace strings in config files, model storage strings and service addresses.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ActionMan;
using Promt.Data;
using Promt.Data.Service;
using Xunit;

namespace Tests
{
	public class KernelSmtTests : KernelTestBase
	{
		public KernelSmtTests()
		{
			Run( "AddDirection", "dir=er", "origin=smt" );
			Run( "AddDirection", "dir=re" );
			Run( "CreateTopic", "dir=er", "name=Law" );
			Run( "CreateTopic", "dir=re", "name=Law" );
		}

		private SmtModelInfo Model( string name )
		{
			// Names match exactly here, and Single throws unless exactly one model has the name.
			return Dm.GetSmtModels().Single( m => m.Name == name );
		}

		private TopicData Data( string dir, string topic )
		{
			return Dm.GetTopicData( Dir( dir ), Topic( dir, topic ).Guid );
		}

		[Fact]
		public void ModelsAreImportedAndSetOnProfiles()
		{
			Run( "ImportSmtModel", "dir=er", "model=M1", "path=" + File( "m1.zip", "first" ) );
			Guid first = Model( "M1" ).Guid;
			// Importing m1 into er replaces M1, because names match regardless of case. The new
			// model gets a new guid and keeps the new spelling, while the same name in re is a
			// separate model.
			Run( "ImportSmtModel", "dir=er", "model=m1", "path=" + File( "m1b.zip", "second" ) );
			Run( "ImportSmtModel", "dir=re", "model=M1", "path=" + File( "m1c.zip", "third" ) );
			Assert.Throws<FileNotFoundException>( () => Run( "ImportSmtModel", "dir=er", "model=M9", "path=" + Path.Combine( Folder, "none.zip" ) ) );
			SmtModelInfo replaced = Dm.GetSmtModels().Single( m => m.DirId == Dir( "er" ) && m.Name == "m1" );
			Assert.NotEqual( first, replaced.Guid );
			Assert.Equal( "second", System.Text.Encoding.UTF8.GetString( Dm.GetSmtModelData( replaced.Guid ).Archive ) );

			// Without profile the general topic is used. auto=true finds the direction's model on
			// its own, and a profile given without a model clears it to Guid.Empty. Profile names
			// match regardless of case.
			Run( "SetTopicSmtModel", "dir=er", "model=M1" );
			Assert.Equal( replaced.Guid, Data( "er", TopicInfo.GeneralTopicName ).GetSmtModel() );
			Run( "SetTopicSmtModel", "dir=er", "auto=true", "profile=LAW" );
			Assert.Equal( replaced.Guid, Data( "er", "Law" ).GetSmtModel() );
			Run( "SetTopicSmtModel", "dir=er", "profile=Law" );
			Assert.Equal( Guid.Empty, Data( "er", "Law" ).GetSmtModel() );

			// On the SMT direction, postedit=true stores the model under SmtModel4SMT instead of
			// setting the topic's model. On re it sets the topic's model itself.
			Run( "SetTopicSmtModel", "dir=er", "profile=law", "model=M1", "postedit=true" );
			Assert.Equal( replaced.Guid.ToString(), Data( "er", "Law" ).Values[ "SmtModel4SMT" ] );
			Assert.Equal( Guid.Empty, Data( "er", "Law" ).GetSmtModel() );
			Run( "SetTopicSmtModel", "dir=re", "profile=law", "model=M1", "postedit=true" );
			Assert.Equal( Dm.GetSmtModels().Single( m => m.DirId == Dir( "re" ) ).Guid, Data( "re", "Law" ).GetSmtModel() );
		}

		[Fact]
		public void ModelsAreDeployedToServices()
		{
			Run( "ImportSmtModel", "dir=er", "model=M1", "path=" + File( "m1.zip" ) );
			Run( "ImportSmtModel", "dir=er", "model=M2", "path=" + File( "m2.zip" ) );
			Run( "ImportSmtModel", "dir=er", "model=M3", "path=" + File( "m3.zip" ) );
			// Deploying fails when the direction has no model of that name.
			Assert.Equal( "Model missing", Assert.Throws<Exception>( () => Run( "DeploySmtModelToService", "dir=re", "model=M1" ) ).Message );
			// The config is deleted first, so exactly one application element is expected
			// afterwards.
			string webConfig = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config" );
			System.IO.File.Delete( webConfig );
			ProgramLib.RootFolder = Folder;

			// create_service=true creates a new SMT service. It is named TS SMT(2) because TS SMT
			// already exists, and it is registered as an application at /<name> whose physical
			// path is TS under the root folder.
			Dm.AddService( Guid.NewGuid(), "TS SMT", false, new ServiceData { Address = "http://localhost/ts/Translator.svc" } );
			Run( "DeploySmtModelToService", "dir=er", "model=M1", "create_service=true" );
			ServiceInfo created = Dm.GetServicesInfo().Single( s => s.IsSmt );
			Assert.Equal( "TS SMT(2)", created.Name );
			Assert.Equal( new[] { created.Id }, Dm.GetSmtModelServices( Model( "M1" ).Guid ) );
			XElement application = XDocument.Load( webConfig ).Descendants( "application" ).Single();
			Assert.Equal( "/TS SMT(2)", (string)application.Attribute( "path" ) );
			Assert.Equal( Path.Combine( Folder, "TS" ), (string)application.Element( "virtualDirectory" ).Attribute( "physicalPath" ) );

			// Without service, M2 goes to the existing SMT service. Naming ts smt adds TS SMT, and
			// repeating that still leaves two services.
			Run( "DeploySmtModelToService", "dir=er", "model=M2" );
			Assert.Equal( new[] { created.Id }, Dm.GetSmtModelServices( Model( "M2" ).Guid ) );
			Run( "DeploySmtModelToService", "dir=er", "model=M2", "service=ts smt" );
			Run( "DeploySmtModelToService", "dir=er", "model=M2", "service=ts smt" );
			Assert.Equal( 2, Dm.GetSmtModelServices( Model( "M2" ).Guid ).Length );
			// The model and service names both match regardless of case.
			Run( "AddSmtModelService", "model=m3", "service=TS SMT" );
			Assert.Equal( "TS SMT", Dm.GetServicesInfo().Single( s => s.Id == Dm.GetSmtModelServices( Model( "M3" ).Guid ).Single() ).Name );
		}

		[Fact]
		public void ModelsAreFoundAndInstalledFromTheSetupFolders()
		{
			string install = Directory.CreateDirectory( Path.Combine( Folder, "setup", "data" ) ).FullName;
			ProgramLib.SetVariable( "InstallDataFolder", install );
			ProgramLib.RootFolder = Folder;
			try
			{
				// The search covers the setup folder above InstallDataFolder and that folder
				// itself. Only names shaped <dir>_<name>.zip are taken, so model.zip is skipped.
				Assert.StartsWith( "SMT models not found", Assert.Throws<Exception>( () => Run( "FindAndInstallSMTModels" ) ).Message );
				File( "setup/ge_news.zip" );
				File( "setup/model.zip" );
				Run( "FindAndInstallSMTModels" );
				// Installing creates the direction with Smt origin, sets the model on its general
				// topic and attaches exactly one service.
				Assert.Equal( DirectionOrigin.Smt, Dm.GetDirectionInfo( Dir( "ge" ), d => d.Origin ) );
				SmtModelInfo model = Dm.GetSmtModels().Single();
				Assert.Equal( "ge_news", model.Name );
				Assert.Equal( model.Guid, Dm.GetTopicData( Dir( "ge" ), Dm.GetGeneralTopicInfo( Dir( "ge" ) ).Guid ).GetSmtModel() );
				Assert.Single( Dm.GetSmtModelServices( model.Guid ) );

				File( "setup/data/er_law.zip" );
				// The second run adds only the new model, and er is expected to have no Law topic
				// afterwards.
				Run( "FindAndInstallSMTModels" );
				Assert.Equal( new[] { "ge_news", "er_law" }, Dm.GetSmtModels().Select( m => m.Name ) );
				Assert.DoesNotContain( Dm.GetTopics( Dir( "er" ) ), t => t.Name == "Law" );
			}
			finally
			{
				// InstallDataFolder is shared program state, so it is reset even when an assertion
				// fails.
				ProgramLib.SetVariable( "InstallDataFolder", null );
			}
		}

		[Fact]
		public void DatFileGoesToTextAndBack()
		{
			string dat = Path.Combine( Folder, "cache.dat" ), txt = Path.Combine( Folder, "cache.txt" ), back = Path.Combine( Folder, "back.txt" );
			Guid a = Guid.NewGuid(), b = Guid.NewGuid();
			var date = new DateTime( 2026, 1, 2, 3, 4, 5 );
			// The text form has one tab-separated line per entry: guid, date and model folder.
			System.IO.File.WriteAllLines( txt, new[] { $"{a}\t{date}\tC:\\Models\\A", $"{b}\t{date}\tC:\\Models\\B" } );
			// Reading a .dat file that does not exist throws. The round trip is compared after
			// sorting both line sets.
			Assert.Throws<FileNotFoundException>( () => Run( "SmtDatFileToTxt", "datfile=" + dat, "txtfile=" + back ) );
			Run( "SmtTxtFileToDat", "datfile=" + dat, "txtfile=" + txt );
			Run( "SmtDatFileToTxt", "datfile=" + dat, "txtfile=" + back );
			Assert.Equal( System.IO.File.ReadAllLines( txt ).OrderBy( l => l ), System.IO.File.ReadAllLines( back ).OrderBy( l => l ) );

			// The old value c:\\Models finds both C:\Models paths, and the report counts the
			// matches. A value that matches nothing reports 0.
			Assert.Contains( "Found 2 matches", Run( "ReplaceStringInSmtDatFile", "file=" + dat, @"old=c:\\Models", @"new=D:\Data" ) );
			Assert.Contains( "Found 0 matches", Run( "ReplaceStringInSmtDatFile", "file=" + dat, "old=nothing", "new=x" ) );
			Run( "SmtDatFileToTxt", "datfile=" + dat, "txtfile=" + back );
			Assert.All( System.IO.File.ReadAllLines( back ), l => Assert.Contains( @"D:\Data\", l ) );
		}

		[Fact]
		public void StringsAreReplacedInConfigFilesModelStoragesAndServiceAddresses()
		{
			ProgramLib.RootFolder = Folder;
			string match = File( "web/web.config", "<a server=\"OLDHOST\" />" ), other = File( "app.config", "<a />" );
			var old = new DateTime( 2020, 1, 1 );
			System.IO.File.SetLastWriteTime( other, old );
			// Only the file containing the text is rewritten, ignoring case. The other config
			// keeps its old write time.
			Assert.Contains( "1 matches", Run( "ReplaceStringInAllConfigFiles", "old=oldhost", "new=newhost" ) );
			Assert.Equal( "<a server=\"newhost\" />", System.IO.File.ReadAllText( match ) );
			Assert.Equal( old, System.IO.File.GetLastWriteTime( other ) );

			Run( "ImportSmtModel", "dir=er", "model=M1", "path=" + File( "m1.zip" ) );
			string storage = Dm.GetSmtModelData( Model( "M1" ).Guid ).StorageCs;
			// Each model's storage connection string gets the same substring replacement.
			Run( "ReplaceStringInAllModelStorageCs", "old=Initial Catalog=Main", "new=Initial Catalog=Models" );
			Assert.Equal( storage.Replace( "Initial Catalog=Main", "Initial Catalog=Models" ), Dm.GetSmtModelData( Model( "M1" ).Guid ).StorageCs );

			Guid service = Guid.NewGuid();
			Dm.AddService( service, "Web", false, new ServiceData { Address = "http://oldhost/ts/Translator.svc" } );
			// Service addresses are matched regardless of case, so OLDHOST finds oldhost.
			Run( "ReplaceStringInAllServiceAddresses", "old=OLDHOST", "new=newhost" );
			Assert.Equal( "http://newhost/ts/Translator.svc", Dm.GetServiceData( service ).Address );
		}
	}
}
