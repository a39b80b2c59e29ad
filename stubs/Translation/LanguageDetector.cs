// Stand-in for the translation library's language detector: only its PlrDotNet field, whose value
// is built from the plr.dat data file of the data folder, and is null without that file.
using System.IO;

namespace Promt.Translation
{
	public static class LanguageDetector
	{
		public static readonly PlrData PlrDotNet = new PlrData();
	}

	public class PlrData
	{
		/// <summary>
		/// The detector's data, built from the file on each read; null when the file is missing.
		/// </summary>
		public byte[] Value
		{
			get
			{
				string file = Path.Combine( Configuration.ConfigurationManager.DataPath ?? string.Empty, "plr.dat" );
				return File.Exists( file ) ? File.ReadAllBytes( file ) : null;
			}
		}
	}
}
