// Stand-in for the translation data library's topic-collection table parser. The table is a
// tab-separated text file, one row an object (blank lines and lines starting with # are skipped):
//   Kind  Dir  Id  Name  Topic  Path  Locals
// Kind is Topic, Dictionary or TM; Dir a direction prefix such as er; Id a Guid; Topic the name of
// the topic that a dictionary or memory belongs to (a row each topic); Path its file, relative to
// the table's folder; Locals the localized names, as E:name;R:name (the letter of the language).
// A Topic row's Path holds its settings instead: TextType=..;Domain=..;Preprocs=guid,..;Rules=id,..
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Promt.Data;

namespace Promt.Parsers
{
	public class SKInfo
	{
		public enum SKType
		{
			Dictionary,
			TM,
			Topic
		}

		public SKType Type { get; set; }
		public int DirId { get; set; }
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string Topic { get; set; }
		public string Path { get; set; }
		public Dictionary<char, string> Locals { get; } = new Dictionary<char, string>();
	}

	public class SKTopic : SKInfo
	{
		public string TextType { get; set; }
		public string Domain { get; set; }
		public List<PreprocessorRef> Preprocs { get; } = new List<PreprocessorRef>();
		public List<RuleRef> Rules { get; } = new List<RuleRef>();
	}

	public class SKTableParser
	{
		private readonly List<SKInfo> rows = new List<SKInfo>();

		public SKTableParser( string path )
		{
			string folder = System.IO.Path.GetDirectoryName( System.IO.Path.GetFullPath( path ) );
			foreach( string line in File.ReadAllLines( path ) )
			{
				if( line.Trim().Length == 0 || line.StartsWith( "#" ) )
				{
					continue;
				}
				string[] cells = line.Split( '\t' );
				if( cells.Length < 7 )
				{
					throw new FormatException( "A row needs 7 tab-separated cells: " + line );
				}
				var type = (SKInfo.SKType)Enum.Parse( typeof( SKInfo.SKType ), cells[ 0 ], true );
				SKInfo row = type == SKInfo.SKType.Topic ? new SKTopic() : new SKInfo();
				row.Type = type;
				row.DirId = cells[ 1 ].PrefixToDirId();
				row.Id = Guid.Parse( cells[ 2 ] );
				row.Name = cells[ 3 ];
				row.Topic = cells[ 4 ];
				foreach( string local in cells[ 6 ].Split( new[] { ';' }, StringSplitOptions.RemoveEmptyEntries ) )
				{
					row.Locals[ char.ToUpperInvariant( local[ 0 ] ) ] = local.Substring( 2 );
				}
				var topic = row as SKTopic;
				if( topic == null )
				{
					row.Path = System.IO.Path.Combine( folder, cells[ 5 ] );
				}
				else
				{
					ReadSettings( topic, cells[ 5 ] );
				}
				rows.Add( row );
			}
		}

		private static void ReadSettings( SKTopic topic, string settings )
		{
			foreach( string setting in settings.Split( new[] { ';' }, StringSplitOptions.RemoveEmptyEntries ) )
			{
				string[] pair = setting.Split( new[] { '=' }, 2 );
				string[] values = pair[ 1 ].Split( new[] { ',' }, StringSplitOptions.RemoveEmptyEntries );
				switch( pair[ 0 ] )
				{
					case "TextType":
						topic.TextType = pair[ 1 ];
						break;
					case "Domain":
						topic.Domain = pair[ 1 ];
						break;
					case "Preprocs":
						topic.Preprocs.AddRange( values.Select( v => new PreprocessorRef { Id = Guid.Parse( v ) } ) );
						break;
					case "Rules":
						topic.Rules.AddRange( values.Select( v => new RuleRef { RuleId = v } ) );
						break;
					default:
						throw new FormatException( "Unknown topic setting: " + pair[ 0 ] );
				}
			}
		}

		public IEnumerable<SKTopic> Topics
		{
			get { return rows.OfType<SKTopic>(); }
		}

		/// <summary>
		/// The dictionaries or memories of the topic, in table order.
		/// </summary>
		public IEnumerable<SKInfo> Elements4Topic( SKTopic topic, SKInfo.SKType type )
		{
			return rows.Where( r => r.Type == type && r.DirId == topic.DirId && r.Topic == topic.Name );
		}
	}
}
