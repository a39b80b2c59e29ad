/*
 * Exercises the data actions through the inherited Run helper. Each call passes an action name and
 * arguments, mostly key=value, and the results are checked through the data manager and the stores
 * it writes. The tests cover database setup, backup and restore, adding directions by origin,
 * building cross directions, attaching services and parsers, and importing linguistic files,
 * dictionaries, rules, converters, preprocessors and memories. Each test first adds the directions
 * it needs, because most actions work on an existing direction. Stored blobs are read back from
 * MainStore.Data by key and decoded as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ActionMan;
using Promt;
using Promt.Data;
using Promt.Data.Service;
using Xunit;

namespace Tests
{
	public class KernelDataTests : KernelTestBase
	{
		[Fact]
		public void DatabasesAreSetUpDeletedBackedUpAndRestored()
		{
			Run( "AddDirection", "dir=er" );
			string backup = Path.Combine( Folder, "main.bak" );
			// The backup holds only er, so restoring it drops the re added afterwards, as the
			// single-element assertion shows.
			Run( "BackupDb", "type=Main", "path=" + backup );
			Run( "AddDirection", "dir=re" );
			Run( "RestoreDb", "path=" + backup );
			Assert.Equal( new[] { Dir( "er" ) }, Dm.GetDirectionsForUser().Select( d => d.Id ) );

			// DeleteDb and SetupDb take the database name as a bare argument rather than
			// key=value. Once the main database is gone, AddDirection fails with
			// InvalidOperationException until SetupDb creates an empty one.
			Run( "DeleteDb", "Main" );
			Assert.False( DataManager.IsDbExists( ProgramLib.MakeMainCS(), "Main" ) );
			Assert.Throws<InvalidOperationException>( () => Run( "AddDirection", "dir=er" ) );
			Run( "SetupDb", "Main" );
			Assert.Empty( Dm.GetDirectionsForUser() );
		}

		[Fact]
		public void DirectionsAreAddedByOriginAndRemoved()
		{
			File( "prompt/gendict.fe" );
			File( "prompt/flex.fe", "flex" );
			// With no origin a direction is Native, and the provider is stored upper-cased, so abc
			// reads back as ABC. Adding er again with origin=smt keeps the first origin.
			Run( "AddDirection", "dir=er", "provider=abc" );
			// A Prompt direction loads from the path folder. gendict.fe becomes its only
			// dictionary, while flex.fe is stored as data under its file name.
			Run( "AddDirection", "dir=fe", "origin=Prompt", "path=" + Path.Combine( Folder, "prompt" ) );
			// Origin values match regardless of case. A RuleBase direction gets no topics, while
			// an Smt direction gets a general topic.
			Run( "AddDirection", "dir=ge", "origin=rulebase" );
			Run( "AddDirection", "dir=eg", "origin=smt" );
			Run( "AddDirection", "dir=er", "origin=smt" );

			Assert.Equal( DirectionOrigin.Native, Dm.GetDirectionInfo( Dir( "er" ), d => d.Origin ) );
			Assert.Equal( "ABC", Dm.GetDirectionCaps( Dir( "er" ) ).Provider );
			Assert.Equal( DirectionOrigin.Prompt, Dm.GetDirectionInfo( Dir( "fe" ), d => d.Origin ) );
			Assert.Equal( "gendict.fe", Dm.GetDictionaries( Dir( "fe" ) ).Single().Name );
			Assert.Equal( "flex", Encoding.UTF8.GetString( MainStore.Data[ "flex.fe" ] ) );
			Assert.Equal( DirectionOrigin.RuleBase, Dm.GetDirectionInfo( Dir( "ge" ), d => d.Origin ) );
			Assert.Empty( Dm.GetTopics( Dir( "ge" ) ) );
			Assert.Equal( DirectionOrigin.Smt, Dm.GetDirectionInfo( Dir( "eg" ), d => d.Origin ) );
			Assert.Equal( TopicInfo.GeneralTopicName, Dm.GetGeneralTopicInfo( Dir( "eg" ) ).Name );

			// Removing er twice shows that RemoveDirection accepts a direction that is already
			// gone.
			Run( "RemoveDirection", "dir=er" );
			Run( "RemoveDirection", "dir=er" );
			Assert.DoesNotContain( Dir( "er" ), Dm.GetDirectionsForUser().Select( d => d.Id ) );
		}

		[Fact]
		public void CrossDirectionsGoThroughEnglishRussianOrAChain()
		{
			foreach( string dir in new[] { "fe", "eg", "ge", "fr", "rs", "sr", "ir", "re" } )
			{
				Run( "AddDirection", "dir=" + dir );
			}
			// The output lists each created pair as source-target: leg+leg. Pairs with no route
			// are listed after Cross not created.
			string output = Run( "AddAllCrossDirections" );

			Assert.Contains( "fr-de: fr-en+en-de", output );
			Assert.Contains( "fr-es: fr-ru+ru-es", output );
			// When a single pivot cannot link a pair, a three-leg chain is built.
			Assert.Contains( "it-de: it-ru+ru-en+en-de", output );
			Assert.Contains( "Cross not created: gf", output );
			// Cross directions are created with RuleBase origin and no topics.
			Assert.Equal( DirectionOrigin.RuleBase, Dm.GetDirectionInfo( Dir( "fg" ), d => d.Origin ) );
			Assert.Empty( Dm.GetTopics( Dir( "fg" ) ) );
			// The general topic of a chained cross direction records each leg as its direction id
			// paired with that direction's general topic guid, in chain order.
			TopicInfo general = Dm.GetGeneralTopicInfo( Dir( "ig" ) );
			Assert.Equal( new[] { "ir", "re", "eg" }.Select( d => new KeyValuePair<int, Guid>( Dir( d ), Dm.GetGeneralTopicInfo( Dir( d ) ).Guid ) ),
				Dm.GetTopicData( Dir( "ig" ), general.Guid ).CrossChain );
		}

		[Fact]
		public void ServicesAndParsersAreAddedToDirections()
		{
			Run( "AddDirection", "dir=er" );
			Run( "AddDirection", "dir=re" );
			Guid web = Guid.NewGuid(), smt = Guid.NewGuid(), other = Guid.NewGuid();
			Dm.AddService( web, "Web", false, new ServiceData() );
			Dm.AddService( smt, "Smt", true, new ServiceData() );
			Dm.AddService( other, "Other", false, new ServiceData() );
			// service=* picks every service not flagged as SMT, here Web and Other in that order.
			// Names match regardless of case, so SMT finds Smt. The later Web request leaves re
			// with the SMT service alone.
			Run( "AddDirectionService", "dir=er", "service=*" );
			Run( "AddDirectionService", "dir=re", "service=SMT" );
			Run( "AddDirectionService", "dir=re", "service=Web" );
			Assert.Equal( new[] { web, other }, Dm.GetDirectionServices( Dir( "er" ) ) );
			Assert.Equal( new[] { smt }, Dm.GetDirectionServices( Dir( "re" ) ) );

			// One parser is added, with id Slid.En and name En.
			Run( "AddParsersToDb", "dir=er" );
			ParserInfo parser = MainStore.Parsers.Single();
			Assert.Equal( (short)Slid.En, parser.Id );
			Assert.Equal( "En", parser.Name );
		}

		[Fact]
		public void LinguisticDataFilesAreImported()
		{
			Run( "AddDirection", "dir=er" );
			// Each import stores the file content in MainStore.Data under a derived key: ontology,
			// flex.<dir>, ling.<name>, synonyms.<Lang>, texttypes or innertopics. The alpha list
			// goes to the ED database instead.
			Run( "ImportBasicOntologyFromFile", "path=" + File( "onto.txt", "ontology" ) );
			Run( "ImportFlex", "dir=er", "path=" + File( "flex.er", "flex" ) );
			Run( "ImportLingData", "name=mona", "path=" + File( "mona.dat", "mona" ) );
			Run( "ImportSynonymicSetDict", "lang=en", "path=" + File( "syn.txt", "synonyms" ) );
			Run( "SetupEDAlphaList", "dir=er", "db=ED", "path=" + File( "alpha.txt", "alpha" ) );
			// Inner topics are written to both the main store and the ED store.
			Run( "ImportInnerTopics", "path=" + File( "inner.txt", "Law\nMedicine\n" ) );
			Run( "ImportTextTypes", "path=" + File( "types.txt", "Letter\n" ) );
			// A text types file with only an empty line is rejected. A missing inner topics file
			// raises FileNotFoundException.
			Assert.Throws<InvalidOperationException>( () => Run( "ImportTextTypes", "path=" + File( "empty.txt", "\n" ) ) );
			Assert.Throws<FileNotFoundException>( () => Run( "ImportInnerTopics", "path=" + Path.Combine( Folder, "missing.txt" ) ) );

			var data = MainStore.Data.ToDictionary( d => d.Key, d => Encoding.UTF8.GetString( d.Value ) );
			Assert.Equal( "ontology", data[ "ontology" ] );
			Assert.Equal( "flex", data[ "flex.er" ] );
			Assert.Equal( "mona", data[ "ling.mona" ] );
			Assert.Equal( "synonyms", data[ "synonyms.En" ] );
			Assert.Equal( "Letter\n", data[ "texttypes" ] );
			Assert.Equal( "Law\nMedicine\n", data[ "innertopics" ] );
			Store ed = Store.Load( ProgramLib.GetDbInfo( Db.ED ).CS );
			Assert.Equal( "alpha", Encoding.UTF8.GetString( ed.Data[ "alphalist.er" ] ) );
			Assert.True( ed.Data.ContainsKey( "innertopics" ) );
		}

		[Fact]
		public void DictionariesAreImportedSharedAndPutIntoProfiles()
		{
			Run( "AddDirection", "dir=er" );
			Run( "CreateTopic", "dir=er", "name=Law" );
			// general=true marks the dictionary as general. profile=Law attaches it to that topic,
			// and an empty profile attaches it to the general topic. The general dictionary and
			// the one given an empty share get no share entry, while the others are shared.
			Run( "ImportDictionary", "dir=er", "general=true", "path=" + File( "gen.dct" ) );
			Run( "ImportDictionary", "dir=er", "profile=Law", "path=" + File( "law.dct" ) );
			Run( "ImportDictionary", "dir=er", "profile=", "share=", "path=" + File( "common.dct" ) );
			File( "dicts/a.dct" );
			File( "dicts/b.dct" );
			File( "dicts/c.txt" );
			// The mask keeps c.txt out, and a.dct and b.dct are added in that order.
			Run( "ImportDictionaries", "dir=er", "mask=*.dct", "path=" + Path.Combine( Folder, "dicts" ) );

			DictionaryInfo[] dicts = Dm.GetDictionaries( Dir( "er" ) );
			Assert.Equal( new[] { "gen", "law", "common", "a", "b" }, dicts.Select( d => d.Name ) );
			Assert.True( dicts[ 0 ].General );
			Assert.Equal( new[] { dicts[ 1 ].Guid }, Dm.GetTopicData( Dir( "er" ), Topic( "er", "Law" ).Guid ).Dictionaries );
			Assert.Equal( new[] { dicts[ 2 ].Guid }, Dm.GetTopicData( Dir( "er" ), Dm.GetGeneralTopicInfo( Dir( "er" ) ).Guid ).Dictionaries );
			var shared = MainStore.Shares.Where( s => s.ObjectType == "dictionary" ).Select( s => s.ObjectId );
			Assert.Equal( new[] { dicts[ 1 ].Guid, dicts[ 3 ].Guid, dicts[ 4 ].Guid }, shared );
		}

		[Fact]
		public void RulesAndWwtAreImportedFromAFileOrTheFolders()
		{
			Run( "AddDirection", "dir=er" );
			// The data key ends with an LCID. lang=en-US stores under the en LCID, and without
			// lang the ru LCID is used.
			int ru = new System.Globalization.CultureInfo( "ru" ).LCID, en = new System.Globalization.CultureInfo( "en" ).LCID;
			Run( "ImportAlgo", "dir=er", "lang=en-US", "path=" + File( "algo.txt", "algo" ) );
			Run( "ImportWwt", "dir=er", "path=" + File( "wwt.txt", "wwt" ) );
			// A missing file is reported in the output instead of being thrown.
			Assert.Contains( "File not exits", Run( "ImportAlgo", "dir=er", "path=" + Path.Combine( Folder, "none.txt" ) ) );
			Assert.Equal( "algo", Encoding.UTF8.GetString( MainStore.Data[ $"algo.er.{en}" ] ) );
			Assert.Equal( "wwt", Encoding.UTF8.GetString( MainStore.Data[ $"wwt.er.{ru}" ] ) );

			File( "dirs/er/algo.er", "algo2" );
			File( "dirs/er/wwt.er", "wwt2" );
			// With dirs_path the files are read from <dirs_path>/<dir>/algo.<dir> and wwt.<dir>,
			// replacing the earlier blobs.
			Run( "ImportAlgoAndWwt", "dir=er", "dirs_path=" + Path.Combine( Folder, "dirs" ) );
			Assert.Equal( "algo2", Encoding.UTF8.GetString( MainStore.Data[ $"algo.er.{ru}" ] ) );
			Assert.Equal( "wwt2", Encoding.UTF8.GetString( MainStore.Data[ $"wwt.er.{ru}" ] ) );
			File( "dirs/er/wwt.er", "wwt3" );
			Run( "ImportWwt", "dir=er", "dirs_path=" + Path.Combine( Folder, "dirs" ) );
			Assert.Equal( "wwt3", Encoding.UTF8.GetString( MainStore.Data[ $"wwt.er.{ru}" ] ) );
			// A missing direction subfolder fails with some IOException subtype. A missing
			// dirs_path folder fails with DirectoryNotFoundException.
			Assert.ThrowsAny<IOException>( () => Run( "ImportAlgo", "dir=re", "lang=en", "dirs_path=" + Path.Combine( Folder, "dirs" ) ) );
			Assert.Throws<DirectoryNotFoundException>( () => Run( "ImportAlgo", "dir=er", "dirs_path=" + Path.Combine( Folder, "none" ) ) );
		}

		[Fact]
		public void ConvertersAndPreprocessorsAreAdded()
		{
			File( "conv/a.ifc" );
			File( "conv/b.ifc" );
			Run( "AddIFConverters", "folder=" + Path.Combine( Folder, "conv" ) );
			Run( "AddIFConverters", "files=" + File( "c.ifc" ) + ";" + File( "d.ifc" ) );
			Directory.CreateDirectory( Path.Combine( ProgramLib.DataFolder, "IFConverters" ) );
			System.IO.File.WriteAllText( Path.Combine( ProgramLib.DataFolder, "IFConverters", "known.ifc" ), "" );
			Run( "AddIFConverters" );
			Assert.Equal( new[] { "a.ifc", "b.ifc", "c.ifc", "d.ifc", "known.ifc" }, MainStore.Data.Keys.Select( k => k.Substring( "ifconverter.".Length ) ).OrderBy( k => k ) );

			Directory.CreateDirectory( Path.Combine( ProgramLib.DataFolder, "Preprocessors" ) );
			System.IO.File.WriteAllText( Path.Combine( ProgramLib.DataFolder, "Preprocessors", "Html.pp" ), "" );
			// Default is added alongside the .pp files found. Running the action twice still
			// leaves one entry of each, with a single Everyone share apiece.
			Run( "AddPreprocessors" );
			Run( "AddPreprocessors" );
			Assert.Equal( new[] { "Default", "Html" }, Dm.GetPreprocessorsInfo().Select( p => p.Name ) );
			Assert.Equal( 2, MainStore.Shares.Count( s => s.ObjectType == "preprocessor" && s.Principal == BuildinPrincipals.EveryoneId ) );
		}

		[Fact]
		public void MemoriesAreImportedSharedAndPutIntoProfiles()
		{
			Run( "AddDirection", "dir=er" );
			Run( "CreateTopic", "dir=er", "name=Law" );
			// A memory imported with a profile joins that topic and is shared. share=none keeps
			// the bulk-imported memories unshared.
			Run( "ImportMemory", "dir=er", "profile=Law", "path=" + File( "law.tmx" ) );
			File( "tms/a.tmx" );
			File( "tms/b.tmx" );
			Run( "ImportMemories", "dir=er", "share=none", "path=" + Path.Combine( Folder, "tms" ) );
			MemoryInfo[] tms = Dm.GetMemories( Dir( "er" ) );
			Assert.Equal( new[] { "law", "a", "b" }, tms.Select( m => m.Name ) );
			Assert.Equal( new[] { tms[ 0 ].Guid }, Dm.GetTopicData( Dir( "er" ), Topic( "er", "Law" ).Guid ).Memories );
			Assert.Equal( new[] { tms[ 0 ].Guid }, MainStore.Shares.Where( s => s.ObjectType == "memory" ).Select( s => s.ObjectId ) );
		}
	}
}
