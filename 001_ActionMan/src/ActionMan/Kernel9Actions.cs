/*
 * Setup actions for K9 that read their settings from the local machine registry. ImportTopicK9
 * chooses a template path, using a localized path when the product language appears in the
 * localize parameter. It imports the template through a COM directions object while a class
 * registration is written before the import and removed in finally. AutosetRootFolderK9 clears the
 * RootFolder variable and then reloads it from the registry.
 */
using System.Text.RegularExpressions;
using Microsoft.Win32;
using FenteTia;
using System.Globalization;

namespace ActionMan
{
	public class Kernel9Actions
	{
		/// <summary>
		/// Writes or deletes a CLSID default value under HKEY_CLASSES_ROOT. Any exception is
		/// swallowed, so a missing key or denied access does not stop the caller.
		/// </summary>
		static void SwitchAutoIntegrate( bool on )
		{
			try
			{
				if( on )
				{
					using var key = Registry.ClassesRoot.CreateSubKey( @"AIDS.PrmtAutoIntegrate.3\CLSID" );
					if( key != null )
					{
						key.SetValue( null, "{AB52CC4E-40AF-4161-AEED-37ACD61B3433}" );
					}
				}
				else
				{
					Registry.ClassesRoot.DeleteSubKey( @"AIDS.PrmtAutoIntegrate.3\CLSID" );
				}
			}
			catch
			{
				return;
			}
		}

		public static void ImportTopicK9( System.Collections.Generic.Dictionary<string, string> prms )
		{
			var dirId = Parameters.GetDirId( prms );
			string templ = Parameters.GetPath( prms );

			string lang = GetProductLanguageK9();
			if( !string.IsNullOrEmpty( lang ) )
			{
				// With lang "de" and localize set to "en:a.tpl,de:b.tpl", the pattern de:([^,;]+)
				// captures b.tpl, which then replaces the template path.
				var locRex = new Regex( $"{lang}:([^,;]+)" );
				Match locMatch = locRex.Match( Parameters.Get( prms, "localize" ) );
				if( locMatch.Success && locMatch.Groups.Count == 2 )
				{
					templ = locMatch.Groups[ 1 ].Value;
				}
			}

			SwitchAutoIntegrate( true );
			try
			{
				var client = new PromtCtlDirectionsClass();
				client.Initialize( "DSETUP" );
				client.ImportOverwritePrompt = false;
				client.ImportShowProgress = false;
				var templatesIface = client.get_Templates( dirId ) as IPromtCtlTemplates3;
				templatesIface.ImportTemplate2( templ, true, true );
			}
			finally
			{
				SwitchAutoIntegrate( false );
			}
		}

		public static void AutosetRootFolderK9( System.Collections.Generic.Dictionary<string, string> prms )
		{
			// Очищаем предыдущее значение
			ProgramLib.SetVariable( "RootFolder", null );

			using var regKey32 = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\PROject MT\PRMT9\Folders" );
			if( regKey32 != null && regKey32.ValueCount > 0 )
			{
				ProgramLib.SetVariable( "RootFolder", regKey32.GetValue( "Root" ) as string );
			}
		}

		private static string GetProductLanguageK9()
		{
			using var key = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\PROject MT\PRMT9" );
			if( key != null && key.ValueCount > 0 )
			{
				// The numeric LCID becomes a lowercase two-letter code; for example, 1049 gives
				// "ru".
				return new CultureInfo( (int)key.GetValue( "PrmtLangID" ) ).TwoLetterISOLanguageName.ToLowerInvariant();
			}

			return null;
		}
	}
}
