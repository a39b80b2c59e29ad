// Stand-in for the CSharpTest.Net B+ tree collection: a sorted map kept in one file, written with
// the key and value serializers that it is given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CSharpTest.Net.Serialization;

namespace CSharpTest.Net.Serialization
{
	public interface ISerializer<T>
	{
		void WriteTo( T value, Stream stream );
		T ReadFrom( Stream stream );
	}

	public static class PrimitiveSerializer
	{
		public static readonly ISerializer<System.Guid> Guid = new GuidSerializer();

		private sealed class GuidSerializer : ISerializer<System.Guid>
		{
			public void WriteTo( System.Guid value, Stream stream )
			{
				stream.Write( value.ToByteArray(), 0, 16 );
			}

			public System.Guid ReadFrom( Stream stream )
			{
				var bytes = new byte[ 16 ];
				if( stream.Read( bytes, 0, 16 ) != 16 )
				{
					throw new EndOfStreamException();
				}
				return new System.Guid( bytes );
			}
		}
	}
}

namespace CSharpTest.Net.Collections
{
	public enum CreatePolicy
	{
		Never,
		IfNeeded,
		Always
	}

	/// <summary>
	/// The file holds the entry count, then each key and value as their serializers write them,
	/// in key order. It is read when the tree opens and written when it is disposed.
	/// </summary>
	public class BPlusTree<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>, IDisposable
	{
		public class Options
		{
			public Options( ISerializer<TKey> keySerializer, ISerializer<TValue> valueSerializer )
			{
				KeySerializer = keySerializer;
				ValueSerializer = valueSerializer;
			}

			public ISerializer<TKey> KeySerializer { get; private set; }
			public ISerializer<TValue> ValueSerializer { get; private set; }
			public string FileName { get; set; }
			public CreatePolicy CreateFile { get; set; }
			public int MaximumChildNodes { get; private set; } = 32;

			/// <summary>
			/// Sets the node order from the expected key and value sizes, for 4 KB nodes.
			/// </summary>
			public void CalcBTreeOrder( int avgKeySize, int avgValueSize )
			{
				MaximumChildNodes = Math.Max( 4, 4096 / Math.Max( 1, avgKeySize + avgValueSize ) );
			}
		}

		private readonly Options options;
		private readonly SortedDictionary<TKey, TValue> entries = new SortedDictionary<TKey, TValue>();

		public BPlusTree( Options options )
		{
			this.options = options;
			bool exists = File.Exists( options.FileName );
			if( !exists && options.CreateFile == CreatePolicy.Never )
			{
				throw new FileNotFoundException( "The tree's file does not exist: " + options.FileName, options.FileName );
			}
			if( exists && options.CreateFile != CreatePolicy.Always )
			{
				using( var stream = File.OpenRead( options.FileName ) )
				{
					var reader = new BinaryReader( stream );
					for( int count = reader.ReadInt32(); count > 0; --count )
					{
						TKey key = options.KeySerializer.ReadFrom( stream );
						entries[ key ] = options.ValueSerializer.ReadFrom( stream );
					}
				}
			}
		}

		public void Add( TKey key, TValue value )
		{
			entries.Add( key, value );
		}

		public void AddRange( IEnumerable<KeyValuePair<TKey, TValue>> items )
		{
			foreach( var item in items )
			{
				Add( item.Key, item.Value );
			}
		}

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			return entries.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Dispose()
		{
			using( var stream = File.Create( options.FileName ) )
			{
				new BinaryWriter( stream ).Write( entries.Count );
				foreach( var entry in entries )
				{
					options.KeySerializer.WriteTo( entry.Key, stream );
					options.ValueSerializer.WriteTo( entry.Value, stream );
				}
			}
		}
	}
}
