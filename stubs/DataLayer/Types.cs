// Stand-in for the translation data library: the objects that its data manager hands out and
// takes. Each is stored in the database file as it is.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Promt.Configuration
{
	public static class ConfigurationManager
	{
		/// <summary>
		/// The library's data folder; its subfolders hold the known preprocessors and converters.
		/// </summary>
		public static string DataPath { get; set; }
	}
}

namespace Promt.Data.Database
{
	public enum PromtDbType
	{
		Main,
		ED,
		AP
	}
}

namespace Promt.Data
{
	public static class BuildinPrincipals
	{
		public static readonly Guid SystemId = new Guid( "00000000-0000-0000-0000-000000000001" );
		public static readonly Guid EveryoneId = new Guid( "00000000-0000-0000-0000-000000000002" );
	}

	public enum DirectionOrigin
	{
		Native,
		Prompt,
		RuleBase,
		Smt
	}

	public enum TopicType
	{
		System,
		User,
		Custom
	}

	public enum ObjectPermissionType
	{
		None,
		Read,
		Edit,
		Full
	}

	public enum MemoryType
	{
		User,
		System
	}

	public enum LicenseState
	{
		Unlicensed,
		Licensed
	}

	[Serializable]
	public class DirectionInfo
	{
		public int Id { get; set; }
		public DirectionOrigin Origin { get; set; }
		public bool Hided { get; set; }
		public string Keyboard { get; set; }
	}

	[Serializable]
	public class DirectionCaps
	{
		public string Provider { get; set; }
	}

	[Serializable]
	public class TopicInfo
	{
		public const string GeneralTopicName = "General";

		public Guid Guid { get; set; }
		public int DirId { get; set; }
		public string Name { get; set; }
		public TopicType Type { get; set; }
	}

	[Serializable]
	public class PreprocessorRef
	{
		public Guid Id { get; set; }
	}

	[Serializable]
	public class RuleRef
	{
		public string RuleId { get; set; }
	}

	[Serializable]
	public class TopicSettings
	{
		public readonly Dictionary<string, bool> Values = new Dictionary<string, bool>();

		public void SetValue( string key, bool value )
		{
			Values[ key ] = value;
		}
	}

	/// <summary>
	/// What a topic uses: dictionaries, memories, preprocessors, rules, settings and named values
	/// (SMT model, corpus, cross chain, text type, inner topic).
	/// </summary>
	[Serializable]
	public class TopicData
	{
		public Guid[] Dictionaries { get; set; } = new Guid[ 0 ];
		public Guid[] Memories { get; set; } = new Guid[ 0 ];
		public PreprocessorRef[] Preprocessors { get; set; } = new PreprocessorRef[ 0 ];
		public RuleRef[] Rules { get; set; } = new RuleRef[ 0 ];
		public TopicSettings Settings { get; set; } = new TopicSettings();
		public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
		public KeyValuePair<int, Guid>[] CrossChain { get; set; } = new KeyValuePair<int, Guid>[ 0 ];

		public void SetCrossChain( KeyValuePair<int, Guid>[] chain )
		{
			CrossChain = chain;
		}

		public void SetSmtCorpus( string name )
		{
			Values[ "SmtCorpus" ] = name;
		}

		public void SetSmtModel( Guid model )
		{
			Values[ "SmtModel" ] = model.ToString();
		}

		public Guid GetSmtModel()
		{
			string value;
			return Values.TryGetValue( "SmtModel", out value ) ? Guid.Parse( value ) : Guid.Empty;
		}

		/// <summary>
		/// The post-edit model of an SMT direction.
		/// </summary>
		public void SetSmtModel4SMT( Guid model )
		{
			Values[ "SmtModel4SMT" ] = model.ToString();
		}

		public void SetTextTypeName( DataManager dm, int dirId, string name )
		{
			Values[ "TextType" ] = name;
		}

		public void SetInnerTopicName( DataManager dm, int dirId, string name )
		{
			Values[ "InnerTopic" ] = name;
		}
	}

	[Serializable]
	public class DictionaryInfo
	{
		public Guid Guid { get; set; }
		public int DirId { get; set; }
		public string Name { get; set; }
		public bool General { get; set; }
		public byte[] Content { get; set; }
	}

	[Serializable]
	public class MemoryInfo
	{
		public Guid Guid { get; set; }
		public int DirId { get; set; }
		public string Name { get; set; }
		public MemoryType Type { get; set; }
		public byte[] Content { get; set; }
	}

	[Serializable]
	public class ParserInfo
	{
		public short Id { get; set; }
		public int DirId { get; set; }
		public string Name { get; set; }
		public Guid Guid { get; set; }
	}

	[Serializable]
	public class PreprocessorInfo
	{
		public Guid Guid { get; set; }
		public string Name { get; set; }
		public byte[] Content { get; set; }
	}

	[Serializable]
	public class XmlTranslationRuleInfo
	{
		public Guid Guid { get; set; }
		public string Name { get; set; }
	}

	[Serializable]
	public class RoleInfo
	{
		public Guid Guid { get; set; }
		public Guid ApplicationId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
	}

	[Serializable]
	public class UserInfo
	{
		public Guid Guid { get; set; }
		public Guid ApplicationId { get; set; }
		public string Name { get; set; }
	}

	[Serializable]
	public class ApplicationInfo
	{
		public Guid Guid { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// The application's own Everyone role.
		/// </summary>
		public Guid EveryoneId { get; set; }
	}

	/// <summary>
	/// One permission of one principal on one object (a direction is keyed by its id).
	/// </summary>
	[Serializable]
	public class ShareInfo
	{
		public string ObjectType { get; set; }
		public int DirId { get; set; }
		public Guid ObjectId { get; set; }
		public ObjectPermissionType Permission { get; set; }
		public Guid Principal { get; set; }
	}

	[Serializable]
	public class SmtModelInfo
	{
		public Guid Guid { get; set; }
		public int DirId { get; set; }
		public string Name { get; set; }
	}

	[Serializable]
	public class SmtModelData
	{
		/// <summary>
		/// The connection string of the storage that holds the model.
		/// </summary>
		public string StorageCs { get; set; }
		public byte[] Archive { get; set; }

		public byte[] ToBytesArray()
		{
			return Store.Serialize( this );
		}
	}

	public class LicenseInfo
	{
		public LicenseState State { get; set; }
		public Dictionary<string, string> Features { get; } = new Dictionary<string, string>();
	}

	/// <summary>
	/// How an import names its object; unset members leave the importer's own choice.
	/// </summary>
	public class ImportDataEvents
	{
		public Func<string> Name { get; set; }
		public Func<Guid> Id { get; set; }
	}

	public class ImportMemoryOverride
	{
		public Func<Guid> Id { get; set; }
		public Func<MemoryType> Type { get; set; }
	}

	public class ImportMemoryRestriction
	{
	}
}

namespace Promt.Data.Service
{
	public enum ServiceState
	{
		Stopped,
		Worked
	}

	[Serializable]
	public class ServiceInfo
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public bool IsSmt { get; set; }
	}

	[Serializable]
	public class ServiceData
	{
		public string Address { get; set; }
		public string BindingConfigurationName { get; set; }
		public string BindingType { get; set; }
		public ServiceState State { get; set; }
		public int Capacity { get; set; }
	}
}
