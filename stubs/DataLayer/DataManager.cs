// Stand-in for the translation data library's data manager: every call works on the database
// file that its connection string names (see Store).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Promt.Data.Database;
using Promt.Data.Service;
using Promt.Providers;

namespace Promt.Data
{
	public class DataManager
	{
		private readonly string cs;
		private readonly string applicationName;

		public DataManager( Guid principal, string cs ) : this( principal.ToString(), cs, "PROMT", true )
		{
		}

		public DataManager( string principal, string cs, string applicationName, bool createApplication )
		{
			this.cs = cs;
			this.applicationName = applicationName;
		}

		/// <summary>
		/// Set, the manager skips the licence check of the calls that need a licence.
		/// </summary>
		public bool IgnoreLicense { get; set; }

		/// <summary>
		/// The licence is never granted here: it is unlicensed and has no features.
		/// </summary>
		public LicenseInfo LicenseInfo
		{
			get { return new LicenseInfo { State = LicenseState.Unlicensed }; }
		}

		public Dbs16Provider PromtDataProvider
		{
			get { return new Dbs16Provider( cs ); }
		}

		/// <summary>
		/// The manager's application, made on first use.
		/// </summary>
		public ApplicationInfo Application
		{
			get
			{
				return Read( s => s.Applications.FirstOrDefault( a => a.Name == applicationName ) ) ?? Change( s =>
				{
					var app = new ApplicationInfo { Guid = Guid.NewGuid(), Name = applicationName, EveryoneId = BuildinPrincipals.EveryoneId };
					s.Applications.Add( app );
					return app;
				} );
			}
		}

		private T Read<T>( Func<Store, T> read )
		{
			return read( Store.Load( cs ) );
		}

		private T Change<T>( Func<Store, T> change )
		{
			return Store.Change( cs, change );
		}

		private void Change( Action<Store> change )
		{
			Store.Change( cs, s => { change( s ); return 0; } );
		}

		private void KeepFile( string key, string path )
		{
			byte[] content = File.ReadAllBytes( path );
			Change( s => s.Data[ key ] = content );
		}

		#region Databases

		public static void SetupDb( string serverCs, string name, PromtDbType type )
		{
			if( Store.Exists( serverCs, name ) )
			{
				throw new InvalidOperationException( $"Database '{name}' already exists" );
			}
			new Store { Type = type }.Save( serverCs, name );
		}

		public static bool IsDbExists( string serverCs, string name )
		{
			return Store.Exists( serverCs, name );
		}

		public static void DeleteDb( string serverCs, string name )
		{
			File.Delete( Store.FileOf( serverCs, name ) );
		}

		#endregion

		#region Directions

		private DirectionInfo[] AllDirections
		{
			get { return Read( s => s.Directions.ToArray() ); }
		}

		public DirectionInfo[] GetDirectionsForUser()
		{
			return AllDirections;
		}

		public T GetDirectionInfo<T>( int dirId, Func<DirectionInfo, T> select )
		{
			DirectionInfo info = AllDirections.FirstOrDefault( d => d.Id == dirId );
			if( info == null )
			{
				throw new InvalidOperationException( $"Direction {dirId.DirIdToPrefix()} does not exist" );
			}
			return select( info );
		}

		/// <summary>
		/// Sets the direction up, with a general topic unless it is rule based (cross directions
		/// get theirs from their caller). A Prompt direction takes its general dictionary and
		/// flex from the files given.
		/// </summary>
		public void SetupDirection( int dirId, DirectionOrigin origin, string genDictPath = null, string flexPath = null, bool hided = false, string keyboard = null )
		{
			byte[] genDict = genDictPath == null ? null : File.ReadAllBytes( genDictPath );
			byte[] flex = flexPath == null ? null : File.ReadAllBytes( flexPath );
			Change( s =>
			{
				s.Directions.RemoveAll( d => d.Id == dirId );
				s.Directions.Add( new DirectionInfo { Id = dirId, Origin = origin, Hided = hided, Keyboard = keyboard } );
				if( origin != DirectionOrigin.RuleBase && !s.Topics.Any( t => t.DirId == dirId && t.Name == TopicInfo.GeneralTopicName ) )
				{
					var general = new TopicInfo { Guid = Guid.NewGuid(), DirId = dirId, Name = TopicInfo.GeneralTopicName, Type = TopicType.System };
					s.Topics.Add( general );
					s.TopicData[ general.Guid ] = new TopicData();
				}
				if( genDict != null )
				{
					s.Dictionaries.Add( new DictionaryInfo { Guid = Guid.NewGuid(), DirId = dirId, Name = Path.GetFileName( genDictPath ), General = true, Content = genDict } );
				}
				if( flex != null )
				{
					s.Data[ "flex." + dirId.DirIdToPrefix() ] = flex;
				}
			} );
		}

		public DirectionCaps GetDirectionCaps( int dirId )
		{
			return Read( s => s.Caps.ContainsKey( dirId ) ? s.Caps[ dirId ] : new DirectionCaps() );
		}

		public void UpdateDirectionCaps( int dirId, DirectionCaps caps )
		{
			Change( s => s.Caps[ dirId ] = caps );
		}

		/// <summary>
		/// Removes the direction, and with removeData what belongs to it.
		/// </summary>
		public void RemoveDirection( int dirId, bool removeData )
		{
			Change( s =>
			{
				s.Directions.RemoveAll( d => d.Id == dirId );
				s.Caps.Remove( dirId );
				s.DirectionServices.RemoveAll( p => p.Key == dirId );
				if( removeData )
				{
					foreach( TopicInfo topic in s.Topics.Where( t => t.DirId == dirId ) )
					{
						s.TopicData.Remove( topic.Guid );
					}
					s.Topics.RemoveAll( t => t.DirId == dirId );
					s.Dictionaries.RemoveAll( d => d.DirId == dirId );
					s.Memories.RemoveAll( m => m.DirId == dirId );
					s.Parsers.RemoveAll( p => p.DirId == dirId );
				}
			} );
		}

		public void ShareDirection( int dirId, ObjectPermissionType permission, Guid[] principals )
		{
			Share( "direction", dirId, Guid.Empty, permission, principals );
		}

		public DirectionDataProvider GetDirectionDataProvider( int dirId )
		{
			return new DirectionDataProvider( this, dirId );
		}

		#endregion

		#region Services

		public ServiceInfo[] GetServicesInfo()
		{
			return Read( s => s.Services.ToArray() );
		}

		public void AddService( Guid id, string name, bool isSmt, ServiceData data )
		{
			Change( s =>
			{
				s.Services.Add( new ServiceInfo { Id = id, Name = name, IsSmt = isSmt } );
				s.ServiceData[ id ] = data;
			} );
		}

		public ServiceData GetServiceData( Guid id )
		{
			return Read( s => s.ServiceData[ id ] );
		}

		public void UpdateServiceData( Guid id, ServiceData data )
		{
			Change( s => s.ServiceData[ id ] = data );
		}

		public Guid[] GetDirectionServices( int dirId )
		{
			return Read( s => s.DirectionServices.Where( p => p.Key == dirId ).Select( p => p.Value ).ToArray() );
		}

		public void AddDirectionService( int dirId, Guid serviceId, bool enabled )
		{
			Change( s => s.DirectionServices.Add( new KeyValuePair<int, Guid>( dirId, serviceId ) ) );
		}

		#endregion

		#region Linguistic data

		public void AddParsers( ParserInfo[] parsers )
		{
			Change( s => s.Parsers.AddRange( parsers ) );
		}

		public void ImportBasicOntologyFromFile( string path )
		{
			KeepFile( "ontology", path );
		}

		public void ImportFlex( int dirId, string path )
		{
			KeepFile( "flex." + dirId.DirIdToPrefix(), path );
		}

		public void ImportLingData( string name, byte[] data )
		{
			Change( s => s.Data[ "ling." + name ] = data );
		}

		public void ImportSynonymicSetDict( string path, Slid language )
		{
			KeepFile( "synonyms." + language, path );
		}

		public void SetupEDAlphaList( int dirId, string path )
		{
			KeepFile( "alphalist." + dirId.DirIdToPrefix(), path );
		}

		public void ImportRules( int dirId, int lcid, string path )
		{
			KeepFile( $"algo.{dirId.DirIdToPrefix()}.{lcid}", path );
		}

		public void ImportWwtClasses( int dirId, int lcid, string path )
		{
			KeepFile( $"wwt.{dirId.DirIdToPrefix()}.{lcid}", path );
		}

		/// <summary>
		/// Keeps the file under the key in each manager's database when it holds a non-empty line,
		/// and returns those lines; null when it holds none.
		/// </summary>
		private static string[] KeepLines( string key, string path, params DataManager[] managers )
		{
			string[] lines = File.ReadAllLines( path ).Where( l => l.Trim().Length > 0 ).ToArray();
			if( lines.Length == 0 )
			{
				return null;
			}
			foreach( DataManager manager in managers )
			{
				manager.KeepFile( key, path );
			}
			return lines;
		}

		/// <summary>
		/// The inner topics, kept in this database and in the ED one.
		/// </summary>
		public string[] ImportInnerTopics( string path, DataManager edManager )
		{
			return KeepLines( "innertopics", path, this, edManager );
		}

		public string[] ImportTextTypesAllData( string path )
		{
			return KeepLines( "texttypes", path, this );
		}

		public void AddIFConvertersFromFolder( string folder )
		{
			foreach( string file in Directory.GetFiles( folder ) )
			{
				AddIFConvertersFromFileName( file );
			}
		}

		public void AddIFConvertersFromFileName( string file )
		{
			KeepFile( "ifconverter." + Path.GetFileName( file ), file );
		}

		/// <summary>
		/// The converters of the data folder's IFConverters subfolder.
		/// </summary>
		public void AddIFConvertersFromKnown()
		{
			AddIFConvertersFromFolder( Path.Combine( Configuration.ConfigurationManager.DataPath, "IFConverters" ) );
		}

		public void CreateDefaultPreprocessors()
		{
			Change( s =>
			{
				if( !s.Preprocessors.Any( p => p.Name == "Default" ) )
				{
					s.Preprocessors.Add( new PreprocessorInfo { Guid = Guid.NewGuid(), Name = "Default" } );
				}
			} );
		}

		/// <summary>
		/// A preprocessor for each file of the folder (null: the data folder's Preprocessors
		/// subfolder, when there is one) that has none of its name yet.
		/// </summary>
		public void AddPreprocessorsFromFolder( string folder )
		{
			bool known = folder == null;
			folder = folder ?? Path.Combine( Configuration.ConfigurationManager.DataPath, "Preprocessors" );
			if( known && !Directory.Exists( folder ) )
			{
				return;
			}
			foreach( string file in Directory.GetFiles( folder ) )
			{
				byte[] content = File.ReadAllBytes( file );
				Change( s =>
				{
					if( !s.Preprocessors.Any( p => p.Name == Path.GetFileNameWithoutExtension( file ) ) )
					{
						s.Preprocessors.Add( new PreprocessorInfo { Guid = Guid.NewGuid(), Name = Path.GetFileNameWithoutExtension( file ), Content = content } );
					}
				} );
			}
		}

		public PreprocessorInfo[] GetPreprocessorsInfo()
		{
			return Read( s => s.Preprocessors.ToArray() );
		}

		public void SharePreprocessor( Guid id, ObjectPermissionType permission, Guid[] principals )
		{
			Share( "preprocessor", 0, id, permission, principals );
		}

		public XmlTranslationRuleInfo[] GetXmlTranslationRulesInfo()
		{
			return Read( s => s.XmlTranslationRules.ToArray() );
		}

		public void ShareXmlTranslationRule( Guid id, ObjectPermissionType permission, Guid[] principals )
		{
			Share( "xmltranslationrule", 0, id, permission, principals );
		}

		#endregion

		#region Dictionaries and memories

		internal DictionaryInfo AddDictionary( int dirId, string path, ImportDataEvents events, bool general )
		{
			var info = new DictionaryInfo
			{
				Guid = events?.Id?.Invoke() ?? Guid.NewGuid(),
				DirId = dirId,
				Name = events?.Name?.Invoke() ?? Path.GetFileNameWithoutExtension( path ),
				General = general,
				Content = File.ReadAllBytes( path )
			};
			Change( s =>
			{
				s.Dictionaries.RemoveAll( d => d.Guid == info.Guid );
				s.Dictionaries.Add( info );
			} );
			return info;
		}

		public DictionaryInfo ImportDictionary( int dirId, string path, ImportDataEvents events )
		{
			return AddDictionary( dirId, path, events, false );
		}

		public DictionaryInfo[] GetDictionaries( int dirId )
		{
			return Read( s => s.Dictionaries.Where( d => d.DirId == dirId ).ToArray() );
		}

		public void ShareDictionary( int dirId, Guid id, ObjectPermissionType permission, Guid[] principals )
		{
			Share( "dictionary", dirId, id, permission, principals );
		}

		internal MemoryInfo AddMemory( MemoryInfo info )
		{
			Change( s =>
			{
				s.Memories.RemoveAll( m => m.Guid == info.Guid );
				s.Memories.Add( info );
			} );
			return info;
		}

		public MemoryInfo ImportMemory( int dirId, string path, ImportDataEvents events )
		{
			return AddMemory( new MemoryInfo
			{
				Guid = events?.Id?.Invoke() ?? Guid.NewGuid(),
				DirId = dirId,
				Name = events?.Name?.Invoke() ?? Path.GetFileNameWithoutExtension( path ),
				Type = MemoryType.User,
				Content = File.ReadAllBytes( path )
			} );
		}

		public MemoryInfo[] GetMemories( int dirId )
		{
			return Read( s => s.Memories.Where( m => m.DirId == dirId ).ToArray() );
		}

		public void RemoveMemory( int dirId, Guid id )
		{
			Change( s => s.Memories.RemoveAll( m => m.DirId == dirId && m.Guid == id ) );
		}

		public void ShareMemory( int dirId, Guid id, ObjectPermissionType permission, Guid[] principals )
		{
			Share( "memory", dirId, id, permission, principals );
		}

		#endregion

		#region Topics

		public TopicInfo[] GetTopics( int dirId )
		{
			return Read( s => s.Topics.Where( t => t.DirId == dirId ).ToArray() );
		}

		public TopicInfo[] GetTopicsForUser( int dirId )
		{
			return GetTopics( dirId );
		}

		public TopicInfo GetGeneralTopicInfo( int dirId )
		{
			TopicInfo general = GetTopics( dirId ).FirstOrDefault( t => t.Name == TopicInfo.GeneralTopicName );
			if( general == null )
			{
				throw new InvalidOperationException( $"Direction {dirId.DirIdToPrefix()} has no general topic" );
			}
			return general;
		}

		public void CreateTopic( TopicInfo topic )
		{
			Change( s =>
			{
				if( s.Topics.Any( t => t.Guid == topic.Guid || t.DirId == topic.DirId && t.Name == topic.Name ) )
				{
					throw new InvalidOperationException( $"Topic '{topic.Name}' already exists" );
				}
				s.Topics.Add( topic );
				if( !s.TopicData.ContainsKey( topic.Guid ) )
				{
					s.TopicData[ topic.Guid ] = new TopicData();
				}
			} );
		}

		public void RemoveTopic( int dirId, Guid id )
		{
			Change( s =>
			{
				s.Topics.RemoveAll( t => t.DirId == dirId && t.Guid == id );
				s.TopicData.Remove( id );
			} );
		}

		public TopicData GetTopicData( int dirId, Guid id )
		{
			return Read( s =>
			{
				TopicData data;
				if( !s.TopicData.TryGetValue( id, out data ) )
				{
					throw new InvalidOperationException( $"Topic {id} has no data" );
				}
				return data;
			} );
		}

		public void UpdateTopicData( int dirId, Guid id, TopicData data )
		{
			Change( s => s.TopicData[ id ] = data );
		}

		public void ShareTopic( int dirId, Guid id, ObjectPermissionType permission, Guid[] principals )
		{
			Share( "topic", dirId, id, permission, principals );
		}

		/// <summary>
		/// Imports a topic file that ExportTopic wrote, as a new topic of the direction.
		/// </summary>
		public TopicInfo ImportTopic( int dirId, string path, TopicType type )
		{
			XElement file = XDocument.Load( path ).Root;
			var topic = new TopicInfo { Guid = Guid.NewGuid(), DirId = dirId, Name = (string)file.Attribute( "name" ), Type = type };
			CreateTopic( topic );
			UpdateTopicData( dirId, topic.Guid, Store.Deserialize<TopicData>( Convert.FromBase64String( file.Element( "data" ).Value ) ) );
			return topic;
		}

		/// <summary>
		/// Writes the topic's name and data to an XML file.
		/// </summary>
		public void ExportTopic( string path, int dirId, Guid id )
		{
			TopicInfo topic = GetTopics( dirId ).First( t => t.Guid == id );
			new XDocument( new XElement( "topic", new XAttribute( "name", topic.Name ),
				new XElement( "data", Convert.ToBase64String( Store.Serialize( GetTopicData( dirId, id ) ) ) ) ) ).Save( path );
		}

		public void AddOrUpdateLocalizedString( int lcid, string name, string value )
		{
			Change( s => s.LocalizedStrings[ $"{lcid}:{name}" ] = value );
		}

		#endregion

		#region SMT models

		public SmtModelInfo[] GetSmtModels()
		{
			return Read( s => s.SmtModels.ToArray() );
		}

		/// <summary>
		/// The models that can post-edit the direction's translations: its own models.
		/// </summary>
		public SmtModelInfo[] GetPostEditModels( int dirId )
		{
			return GetSmtModels().Where( m => m.DirId == dirId ).ToArray();
		}

		public void AddSmtModel( SmtModelInfo model )
		{
			Change( s =>
			{
				s.SmtModels.Add( model );
				s.SmtModelData[ model.Guid ] = new SmtModelData();
			} );
		}

		public void RemoveSmtModel( Guid id )
		{
			Change( s =>
			{
				s.SmtModels.RemoveAll( m => m.Guid == id );
				s.SmtModelData.Remove( id );
				s.SmtModelServices.RemoveAll( p => p.Key == id );
			} );
		}

		/// <summary>
		/// Keeps the model's archive in this database, which becomes its storage.
		/// </summary>
		public void ImportSmtModelArchive( Guid id, string name, Stream archive )
		{
			var content = new MemoryStream();
			archive.CopyTo( content );
			Change( s => s.SmtModelData[ id ] = new SmtModelData { StorageCs = cs, Archive = content.ToArray() } );
		}

		public SmtModelData GetSmtModelData( Guid id )
		{
			return Read( s => s.SmtModelData[ id ] );
		}

		public void AddSmtModelService( Guid model, Guid service )
		{
			Change( s => s.SmtModelServices.Add( new KeyValuePair<Guid, Guid>( model, service ) ) );
		}

		public Guid[] GetSmtModelServices( Guid model )
		{
			return Read( s => s.SmtModelServices.Where( p => p.Key == model ).Select( p => p.Value ).ToArray() );
		}

		#endregion

		#region Rights and users

		private void Share( string type, int dirId, Guid id, ObjectPermissionType permission, Guid[] principals )
		{
			Change( s =>
			{
				foreach( Guid principal in principals )
				{
					s.Shares.RemoveAll( x => x.ObjectType == type && x.DirId == dirId && x.ObjectId == id && x.Principal == principal );
					s.Shares.Add( new ShareInfo { ObjectType = type, DirId = dirId, ObjectId = id, Permission = permission, Principal = principal } );
				}
			} );
		}

		public RoleInfo[] GetRoles()
		{
			Guid app = Application.Guid;
			return Read( s => s.Roles.Where( r => r.ApplicationId == app ).ToArray() );
		}

		public bool RoleExists( string name )
		{
			return GetRoles().Any( r => r.Name == name );
		}

		public void CreateRole( RoleInfo role )
		{
			Change( s => s.Roles.Add( role ) );
		}

		public UserInfo[] EnumAllUsers()
		{
			Guid app = Application.Guid;
			return Read( s => s.Users.Where( u => u.ApplicationId == app ).ToArray() );
		}

		public void AddUser( string name )
		{
			Guid app = Application.Guid;
			Change( s => s.Users.Add( new UserInfo { Guid = Guid.NewGuid(), ApplicationId = app, Name = name } ) );
		}

		#endregion

		#region Settings

		/// <summary>
		/// Fetches the TR and RU data from the service that the SyncServiceUrl setting names and
		/// keeps it; needs the licence unless IgnoreLicense is set.
		/// </summary>
		public void SyncDataTRRU( bool force, string[] uiCultures )
		{
			if( !IgnoreLicense && LicenseInfo.State != LicenseState.Licensed )
			{
				throw new InvalidOperationException( "Syncing needs a licence" );
			}
			using( var client = new WebClient() )
			{
				string query = uiCultures == null ? string.Empty : "?langs=" + string.Join( ",", uiCultures );
				byte[] data = client.DownloadData( ConfigurationManager.AppSettings[ "SyncServiceUrl" ] + query );
				Change( s => s.Data[ "trru" ] = data );
			}
		}

		public void UpdatePrmtProInfo( string productName )
		{
			Change( s => s.Data[ "productname" ] = Encoding.UTF8.GetBytes( productName ?? string.Empty ) );
		}

		#endregion
	}

	/// <summary>
	/// The data of one direction.
	/// </summary>
	public class DirectionDataProvider
	{
		private readonly DataManager manager;
		private readonly int dirId;

		internal DirectionDataProvider( DataManager manager, int dirId )
		{
			this.manager = manager;
			this.dirId = dirId;
		}

		public void UpdateTopicData( Guid id, TopicData data )
		{
			manager.UpdateTopicData( dirId, id, data );
		}
	}
}
