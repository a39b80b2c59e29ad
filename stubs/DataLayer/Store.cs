// Stand-in for the translation data library's database server: each database is one file, named
// after the connection string's Initial Catalog, in the folder that its Data Source names. Every
// call loads the file, changes it and saves it, so separate runs see each other's work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Promt.Data.Database;
using Promt.Data.Service;

namespace Promt.Data
{
	[Serializable]
	public class Store
	{
		public PromtDbType Type;
		public List<ApplicationInfo> Applications = new List<ApplicationInfo>();
		public List<DirectionInfo> Directions = new List<DirectionInfo>();
		public Dictionary<int, DirectionCaps> Caps = new Dictionary<int, DirectionCaps>();
		public List<ServiceInfo> Services = new List<ServiceInfo>();
		public Dictionary<Guid, ServiceData> ServiceData = new Dictionary<Guid, ServiceData>();
		public List<KeyValuePair<int, Guid>> DirectionServices = new List<KeyValuePair<int, Guid>>();
		public List<ParserInfo> Parsers = new List<ParserInfo>();
		public List<PreprocessorInfo> Preprocessors = new List<PreprocessorInfo>();
		public List<XmlTranslationRuleInfo> XmlTranslationRules = new List<XmlTranslationRuleInfo>();
		public List<TopicInfo> Topics = new List<TopicInfo>();
		public Dictionary<Guid, TopicData> TopicData = new Dictionary<Guid, TopicData>();
		public List<DictionaryInfo> Dictionaries = new List<DictionaryInfo>();
		public List<MemoryInfo> Memories = new List<MemoryInfo>();
		public Dictionary<string, string> LocalizedStrings = new Dictionary<string, string>();
		public List<ShareInfo> Shares = new List<ShareInfo>();
		public List<RoleInfo> Roles = new List<RoleInfo>();
		public List<UserInfo> Users = new List<UserInfo>();
		public List<SmtModelInfo> SmtModels = new List<SmtModelInfo>();
		public Dictionary<Guid, SmtModelData> SmtModelData = new Dictionary<Guid, SmtModelData>();
		public List<KeyValuePair<Guid, Guid>> SmtModelServices = new List<KeyValuePair<Guid, Guid>>();
		public List<Guid> DeployedModels = new List<Guid>();
		/// <summary>
		/// Imported files kept as they are, keyed by what they are ("flex.er", "ontology", ...).
		/// </summary>
		public Dictionary<string, byte[]> Data = new Dictionary<string, byte[]>();
		/// <summary>
		/// The membership tables of an application-services database.
		/// </summary>
		public List<MemberRecord> Members = new List<MemberRecord>();
		public List<KeyValuePair<string, string>> Profiles = new List<KeyValuePair<string, string>>();

		public static byte[] Serialize( object value )
		{
			using( var stream = new MemoryStream() )
			{
				new BinaryFormatter().Serialize( stream, value );
				return stream.ToArray();
			}
		}

		public static T Deserialize<T>( byte[] data )
		{
			using( var stream = new MemoryStream( data ) )
			{
				return (T)new BinaryFormatter().Deserialize( stream );
			}
		}

		private static string Part( string cs, string key )
		{
			return cs.Split( ';' ).Select( p => p.Split( new[] { '=' }, 2 ) )
				.Where( p => p.Length == 2 && string.Equals( p[ 0 ].Trim(), key, StringComparison.OrdinalIgnoreCase ) )
				.Select( p => p[ 1 ].Trim() ).FirstOrDefault();
		}

		/// <summary>
		/// The server's folder: the connection string's Data Source.
		/// </summary>
		public static string ServerFolder( string cs )
		{
			return Part( cs, "Data Source" ) ?? throw new ArgumentException( "The connection string names no Data Source: " + cs );
		}

		public static string FileOf( string cs, string name = null )
		{
			name = name ?? Part( cs, "Initial Catalog" ) ?? throw new ArgumentException( "The connection string names no Initial Catalog: " + cs );
			return Path.Combine( ServerFolder( cs ), name + ".db" );
		}

		public static bool Exists( string cs, string name = null )
		{
			return File.Exists( FileOf( cs, name ) );
		}

		public static Store Load( string cs, string name = null )
		{
			string file = FileOf( cs, name );
			if( !File.Exists( file ) )
			{
				throw new InvalidOperationException( $"Database '{Path.GetFileNameWithoutExtension( file )}' does not exist" );
			}
			return Deserialize<Store>( File.ReadAllBytes( file ) );
		}

		public void Save( string cs, string name = null )
		{
			string file = FileOf( cs, name );
			Directory.CreateDirectory( Path.GetDirectoryName( file ) );
			File.WriteAllBytes( file, Serialize( this ) );
		}

		/// <summary>
		/// Loads the database, runs the change and saves it.
		/// </summary>
		public static T Change<T>( string cs, Func<Store, T> change )
		{
			Store store = Load( cs );
			T result = change( store );
			store.Save( cs );
			return result;
		}
	}

	/// <summary>
	/// A user of an application in the membership tables.
	/// </summary>
	[Serializable]
	public class MemberRecord
	{
		public string Application;
		public string UserName;
		public Guid UserId;
		public string Email;
		public string Password;
		public string PasswordSalt;
		public int PasswordFormat;
		public string PasswordQuestion;
		public string Comment;
		public bool IsApproved;
		public bool IsLockedOut;
		public DateTime CreateDate;
		public DateTime LastLoginDate;
		public DateTime LastActivityDate;
		public DateTime LastPasswordChangedDate;
		public DateTime LastLockoutDate;
		public int FailedPasswordAttemptCount;
		public int FailedPasswordAnswerAttemptCount;
	}
}
