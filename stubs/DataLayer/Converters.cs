// Stand-in for the translation data library's dictionary and memory converter managers.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Promt.Data;

namespace Promt.Addins
{
	public enum DictionaryConverterFormat
	{
		Gen
	}

	public class DictionaryConverterManager
	{
		private readonly DataManager manager;

		public DictionaryConverterManager( DataManager manager )
		{
			this.manager = manager;
		}

		/// <summary>
		/// Imports the file as a dictionary of the direction, general when asked.
		/// </summary>
		public DictionaryInfo ImportDictionary( int dirId, bool general, string path, DictionaryConverterFormat format )
		{
			return manager.AddDictionary( dirId, path, null, general );
		}
	}

	public class MemoryConvertersManager
	{
		private readonly DataManager manager;

		public MemoryConvertersManager( DataManager manager )
		{
			this.manager = manager;
		}

		/// <summary>
		/// Imports a TMX file: its direction is the header's source language to the first other
		/// language of its units; its name is the file's.
		/// </summary>
		public MemoryInfo ImportMemory2( string path, ImportMemoryOverride memoryOverride, ImportMemoryRestriction restriction )
		{
			XElement tmx = XDocument.Load( path ).Root;
			XNamespace xml = XNamespace.Xml;
			string source = (string)tmx.Element( "header" ).Attribute( "srclang" );
			string target = tmx.Descendants( "tuv" ).Select( t => (string)t.Attribute( xml + "lang" ) )
				.First( lang => lang.RFCPrefixToSlid() != source.RFCPrefixToSlid() );
			return manager.AddMemory( new MemoryInfo
			{
				Guid = memoryOverride?.Id?.Invoke() ?? Guid.NewGuid(),
				DirId = source.RFCPrefixToSlid().MakeDirId( target.RFCPrefixToSlid() ),
				Name = Path.GetFileNameWithoutExtension( path ),
				Type = memoryOverride?.Type?.Invoke() ?? MemoryType.User,
				Content = File.ReadAllBytes( path )
			} );
		}
	}
}
