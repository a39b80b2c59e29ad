// Stand-in for the translation data library's language helpers: languages, and directions that
// join a source and a target language.
using System;

namespace Promt
{
	/// <summary>
	/// One value a language; Lang_&lt;n&gt; resource keys use these numbers.
	/// </summary>
	public enum Slid
	{
		En = 1,
		Ru = 2,
		De = 3,
		Fr = 4,
		Es = 5,
		It = 6
	}
}

namespace Promt.NoRef
{
	/// <summary>
	/// A direction id holds its source language in the high byte and its target in the low one.
	/// Its prefix is the two languages' letters ("er": English to Russian), its RFC prefix their
	/// codes ("en-ru").
	/// </summary>
	public static class DirIds
	{
		private static readonly Slid[] Langs = { Slid.En, Slid.Ru, Slid.De, Slid.Fr, Slid.Es, Slid.It };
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

		public static Slid GetTarget( this int dirId )
		{
			return (Slid)( dirId & 0xFF );
		}

		public static int PrefixToDirId( this string prefix )
		{
			if( prefix == null || prefix.Length != 2 || Letters.IndexOf( char.ToLowerInvariant( prefix[ 0 ] ) ) < 0 || Letters.IndexOf( char.ToLowerInvariant( prefix[ 1 ] ) ) < 0 )
			{
				throw new ArgumentException( $"Unknown direction prefix '{prefix}'" );
			}
			return Langs[ Letters.IndexOf( char.ToLowerInvariant( prefix[ 0 ] ) ) ].MakeDirId( Langs[ Letters.IndexOf( char.ToLowerInvariant( prefix[ 1 ] ) ) ] );
		}

		public static string DirIdToPrefix( this int dirId )
		{
			return new string( new[] { Letters[ Array.IndexOf( Langs, dirId.GetSource() ) ], Letters[ Array.IndexOf( Langs, dirId.GetTarget() ) ] } );
		}

		public static string DirIdToRFCPrefix( this int dirId )
		{
			return Codes[ Array.IndexOf( Langs, dirId.GetSource() ) ] + "-" + Codes[ Array.IndexOf( Langs, dirId.GetTarget() ) ];
		}
	}
}
