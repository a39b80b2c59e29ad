/*
 * Checks topic actions end to end by running them by name with key=value arguments and then
 * reading the results back through the data manager and the Main store. The constructor adds the
 * er direction after the base class has rebuilt the databases, so each test works in that
 * direction on fresh data. One test takes a single topic through create, overwrite, copy, export,
 * delete and re-import. The other installs a tab-separated topic collection twice, then checks it
 * against a table in which some entries are missing.
 */
using System;
using System.IO;
using System.Linq;
using ActionMan;
using Promt;
using Promt.Data;
using Xunit;

namespace Tests
{
	public class KernelTopicTests : KernelTestBase
	{
		public KernelTopicTests()
		{
			Run( "AddDirection", "dir=er" );
		}

		[Fact]
		public void TopicsAreCreatedCopiedExportedImportedAndDeleted()
		{
			// The settings argument is a semicolon-separated list of name:bool pairs; the entry
			// bad has no value, yet the action still completes and spell and case are read.
			Run( "CreateTopic", "dir=er", "name=Law", "settings=spell:true;bad;case:false" );
			TopicData data = Dm.GetTopicData( Dir( "er" ), Topic( "er", "Law" ).Guid );
			Assert.True( data.Settings.Values[ "spell" ] );
			Assert.False( data.Settings.Values[ "case" ] );
			// Creating a topic whose name already exists, without overwrite, throws
			// InvalidOperationException.
			Assert.Throws<InvalidOperationException>( () => Run( "CreateTopic", "dir=er", "name=Law" ) );
			Guid old = Topic( "er", "Law" ).Guid;
			// With overwrite=true the topic is made again under a new Guid, and with no settings
			// argument it has no setting values.
			Run( "CreateTopic", "dir=er", "name=Law", "overwrite=true", "share=none" );
			Assert.NotEqual( old, Topic( "er", "Law" ).Guid );
			Assert.Empty( Dm.GetTopicData( Dir( "er" ), Topic( "er", "Law" ).Guid ).Settings.Values );

			// The import gives Law a dictionary, so the later comparison of dictionary lists
			// checks real content.
			Run( "ImportDictionary", "dir=er", "profile=Law", "path=" + File( "law.dct" ) );
			Run( "CopyTopic", "dir=er", "from=Law", "to=Law2" );
			// The source may be given by Guid instead of by name; this call copies onto the
			// existing Law2 with overwrite=true.
			Run( "CopyTopic", "dir=er", "from=" + Topic( "er", "Law" ).Guid, "to=Law2", "overwrite=true" );
			// Copies come out as Custom, while the re-imported topic further on comes back as
			// User.
			Assert.Equal( TopicType.Custom, Topic( "er", "Law2" ).Type );
			Assert.Equal( Dm.GetTopicData( Dir( "er" ), Topic( "er", "Law" ).Guid ).Dictionaries, Dm.GetTopicData( Dir( "er" ), Topic( "er", "Law2" ).Guid ).Dictionaries );

			// ExportTopic is given a file in a folder the test creates, and ImportTopics later
			// reads that whole folder.
			string exported = Path.Combine( Folder, "topics", "law.xml" );
			Directory.CreateDirectory( Path.GetDirectoryName( exported ) );
			Run( "ExportTopic", "dir=er", "name=Law", "path=" + exported );
			Run( "DeleteTopic", "dir=er", "name=Law" );
			Run( "DeleteTopic", "dir=er", "id=" + Topic( "er", "Law2" ).Guid );
			// Deleting a name that does not exist passes quietly, but giving neither name nor id
			// throws the message checked next.
			Run( "DeleteTopic", "dir=er", "name=None" );
			Assert.Equal( "Topic name or id not provided", Assert.Throws<Exception>( () => Run( "DeleteTopic", "dir=er" ) ).Message );
			Assert.Equal( new[] { TopicInfo.GeneralTopicName }, Dm.GetTopics( Dir( "er" ) ).Select( t => t.Name ) );

			// localize maps language codes to names; the ru name is stored under LCID:Topic_guid,
			// and the imported topic is shared with the built-in Everyone principal.
			Run( "ImportTopics", "dir=er", "localize=en:Law;ru:Право", "path=" + Path.GetDirectoryName( exported ) );
			TopicInfo imported = Topic( "er", "Law" );
			Assert.Equal( TopicType.User, imported.Type );
			Assert.Single( Dm.GetTopicData( Dir( "er" ), imported.Guid ).Dictionaries );
			Assert.Equal( "Право", MainStore.LocalizedStrings[ $"{Slid.Ru.SlidToLCID()}:Topic_{imported.Guid}" ] );
			Assert.Contains( MainStore.Shares, s => s.ObjectId == imported.Guid && s.Principal == BuildinPrincipals.EveryoneId );
		}

		/// <summary>
		/// Each call overwrites table.txt, turning every | into a tab and joining rows with \n.
		/// </summary>
		private string Table( params string[] rows )
		{
			return File( "table.txt", string.Join( "\n", rows.Select( r => r.Replace( '|', '\t' ) ) ) );
		}

		/// <summary>
		/// Writes a minimal TMX memory with one en to ru unit under the given file name.
		/// </summary>
		private string Tmx( string name )
		{
			return File( name, "<tmx><header srclang=\"en-US\" /><body><tu><tuv xml:lang=\"en\"><seg>a</seg></tuv><tuv xml:lang=\"ru\"><seg>б</seg></tuv></tu></body></tmx>" );
		}

		[Fact]
		public void TopicCollectionIsInstalledAndChecked()
		{
			// Fixed Guids let the test check that installing keeps the ids written in the table.
			Guid law = Guid.NewGuid(), dict = Guid.NewGuid(), tm = Guid.NewGuid(), preproc = Guid.NewGuid(), universal = Guid.NewGuid();
			File( "law.dct" );
			Tmx( "law.tmx" );
			// In Topic rows the Path column carries semicolon-separated settings; in Dictionary
			// and TM rows it names a file written beside the table.
			string[] lawRows = {
				"# Kind Dir Id Name Topic Path Locals",
				$"Topic|er|{law}|Law||TextType=Letter;Domain=Legal;Preprocs={preproc};Rules=r1|E:Law;R:Право",
				$"Dictionary|er|{dict}|LawDict|Law|law.dct|E:Law dictionary",
				$"TM|er|{tm}|LawTM|Law|law.tmx|E:Law memory" };
			// Universal does not become a topic of its own; its dictionary goes to the direction's
			// general topic, as the asserts below check.
			string table = Table( lawRows.Concat( new[] {
				$"Topic|er|{universal}|Universal|||E:Universal",
				$"Dictionary|er|{dict}|LawDict|Universal|law.dct|E:Law dictionary" } ).ToArray() );
			Run( "InstallTopicCollection", table );

			TopicInfo topic = Topic( "er", "Law" );
			Assert.Equal( law, topic.Guid );
			TopicData data = Dm.GetTopicData( Dir( "er" ), law );
			Assert.Equal( new[] { dict }, data.Dictionaries );
			Assert.Equal( new[] { tm }, data.Memories );
			Assert.Equal( preproc, data.Preprocessors.Single().Id );
			// The Domain setting ends up in the topic values under InnerTopic.
			Assert.Equal( "Legal", data.Values[ "InnerTopic" ] );
			Assert.Equal( MemoryType.System, Dm.GetMemories( Dir( "er" ) ).Single().Type );
			Assert.Equal( "Law dictionary", MainStore.LocalizedStrings[ $"{Slid.En.SlidToLCID()}:Dict_{dict}" ] );
			Assert.Equal( new[] { dict }, Dm.GetTopicData( Dir( "er" ), Dm.GetGeneralTopicInfo( Dir( "er" ) ).Guid ).Dictionaries );
			Assert.DoesNotContain( Dm.GetTopics( Dir( "er" ) ), t => t.Name == "Universal" );

			// Installed again, the same-named topic is replaced.
			Run( "InstallTopicCollection", table );
			Assert.Equal( law, Topic( "er", "Law" ).Guid );
			// CheckTopicsData passes on the table that was just installed.
			Run( "CheckTopicsData", table );

			Guid missingTopic = Guid.NewGuid(), missingDict = Guid.NewGuid(), missingTm = Guid.NewGuid();
			Tmx( "other.tmx" );
			// Clearing Law's data means the preprocessor and rule named in the next table are no
			// longer found.
			Dm.UpdateTopicData( Dir( "er" ), law, new TopicData() );
			table = Table(
				$"Topic|er|{law}|Law||Preprocs={preproc};Rules=r1|",
				$"Topic|er|{missingTopic}|Missing|||",
				$"Dictionary|er|{missingDict}|NoDict|Law|law.dct|",
				$"TM|er|{missingTm}|OtherTM|Law|other.tmx|E:law" );
			// Missing entries are listed by kind in alphabetical order; preprocessors and rules
			// appear by id, the other kinds by name.
			string error = Assert.Throws<Exception>( () => Run( "CheckTopicsData", table ) ).Message;
			Assert.Equal( $"\nMissing elements:\nDictionary, id:\tNoDict\nPreprocessor, id:\t{preproc}\nRule, id:\tr1\nTM, id:\tOtherTM\nTopic, id:\tMissing", error );
			// The missing memory was imported in place of the one with its English name.
			Assert.Equal( new[] { missingTm }, Dm.GetMemories( Dir( "er" ) ).Select( m => m.Guid ) );
		}
	}
}
