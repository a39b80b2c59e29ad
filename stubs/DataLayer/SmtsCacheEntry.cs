// Stand-in for the translation data library's SMT deploy cache entry: when and where a model was
// deployed.
using System;
using System.IO;
using System.Text;
using CSharpTest.Net.Serialization;

namespace Promt.Data
{
	public class SmtsCacheEntry
	{
		public DateTime DeployedDate { get; set; }
		public string Path { get; set; }

		public static readonly ISerializer<SmtsCacheEntry> Serializer = new EntrySerializer();

		private sealed class EntrySerializer : ISerializer<SmtsCacheEntry>
		{
			public void WriteTo( SmtsCacheEntry value, Stream stream )
			{
				var writer = new BinaryWriter( stream, Encoding.UTF8, true );
				writer.Write( value.DeployedDate.ToBinary() );
				writer.Write( value.Path );
				writer.Flush();
			}

			public SmtsCacheEntry ReadFrom( Stream stream )
			{
				var reader = new BinaryReader( stream, Encoding.UTF8, true );
				return new SmtsCacheEntry { DeployedDate = DateTime.FromBinary( reader.ReadInt64() ), Path = reader.ReadString() };
			}
		}
	}
}
