// Stand-in for the translation data library's language helpers: languages, and directions that
// join a source and a target language.
using System;
using System.Globalization;
using System.Linq;

namespace Promt
{
	/// <summary>
	/// One value a language; Lang_&lt;n&gt; resource keys use these numbers.
	/// </summary>
	public enum Slid
	{
		En = 1,
		Ru = 2,
		Ge = 3,
		Fr = 4,
		Sp = 5,
		It = 6
	}

	/// <summary>
	/// A direction id holds its source language in the high byte and its target in the low one.
	/// Its prefix is the two languages' letters ("er": English to Russian), its RFC prefix their
	/// codes ("en-ru").
	/// </summary>
	public static class SlidExtensions
	{
		private static readonly Slid[] Langs = { Slid.En, Slid.Ru, Slid.Ge, Slid.Fr, Slid.Sp, Slid.It };
		private const string Letters = "ergfsi";
		private static readonly string[] Codes = { "en", "ru", "de", "fr", "es", "it" };

		public static int MakeDirId( this Slid source, Slid target )
		{
			return ( (int)source << 8 ) | (int)target;
		}

		public static Slid GetSource( this int dirId )
		{
			return (Slid)( dirId >> 8 );
		}

		public static Slid GetSourceSlid( this int dirId )
		{
			return dirId.GetSource();
		}

		public static Slid GetTarget( this int dirId )
		{
			return (Slid)( dirId & 0xFF );
		}

		private static Slid LetterToSlid( char letter )
		{
			int index = Letters.IndexOf( char.ToLowerInvariant( letter ) );
			if( index < 0 )
			{
				throw new ArgumentException( $"Unknown language letter '{letter}'" );
			}
			return Langs[ index ];
		}

		public static int PrefixToDirId( this string prefix )
		{
			if( prefix == null || prefix.Length != 2 )
			{
				throw new ArgumentException( $"Unknown direction prefix '{prefix}'" );
			}
			return LetterToSlid( prefix[ 0 ] ).MakeDirId( LetterToSlid( prefix[ 1 ] ) );
		}

		public static string DirIdToPrefix( this int dirId )
		{
			return new string( new[] { Letters[ Array.IndexOf( Langs, dirId.GetSource() ) ], Letters[ Array.IndexOf( Langs, dirId.GetTarget() ) ] } );
		}

		public static string ToPrefix( this int dirId )
		{
			return dirId.DirIdToPrefix();
		}

		public static string DirIdToRFCPrefix( this int dirId )
		{
			return Codes[ Array.IndexOf( Langs, dirId.GetSource() ) ] + "-" + Codes[ Array.IndexOf( Langs, dirId.GetTarget() ) ];
		}

		/// <summary>
		/// The language of an RFC code such as "en" or "en-US".
		/// </summary>
		public static Slid RFCPrefixToSlid( this string code )
		{
			int index = Array.IndexOf( Codes, code.Split( '-' )[ 0 ].ToLowerInvariant() );
			if( index < 0 )
			{
				throw new ArgumentException( $"Unknown language code '{code}'" );
			}
			return Langs[ index ];
		}

		public static int SlidToLCID( this Slid slid )
		{
			return new CultureInfo( Codes[ Array.IndexOf( Langs, slid ) ] ).LCID;
		}

		/// <summary>
		/// Every direction between two different languages.
		/// </summary>
		public static int[] GetAllDirIdsRaw()
		{
			return Langs.SelectMany( s => Langs.Where( t => t != s ).Select( t => s.MakeDirId( t ) ) ).ToArray();
		}
	}
}

namespace Promt.NoRef
{
	/// <summary>
	/// The direction helpers for code that holds no reference to the data library itself.
	/// </summary>
	public static class DirIds
	{
		public static int PrefixToDirId( this string prefix )
		{
			return SlidExtensions.PrefixToDirId( prefix );
		}

		public static Slid GetSource( this int dirId )
		{
			return SlidExtensions.GetSource( dirId );
		}

		public static Slid GetTarget( this int dirId )
		{
			return SlidExtensions.GetTarget( dirId );
		}
	}
}
