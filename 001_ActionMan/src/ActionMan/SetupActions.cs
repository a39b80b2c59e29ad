using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ActionMan.Gui;

namespace ActionMan
{
	public class SetupActions
	{
		/// <summary>
		/// Sets RootFolder to the installed product's root folder from the registry, or else to
		/// the product's folder under Program Files (x86).
		/// </summary>
		public static void AutosetRootFolder( Dictionary<string, string> prms )
		{
			string productName = ProgramLib.GetVariable( "ProductName" );
			using var regKey = Registry.LocalMachine.OpenSubKey( $@"SOFTWARE\PROject MT\{productName}\Folders" );
			string root = regKey?.GetValue( "Root" ) as string;
			if( string.IsNullOrEmpty( root ) )
			{
				root = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ProgramFilesX86 ), productName );
			}
			ProgramLib.RootFolder = root;
		}

		/// <summary>
		/// Shows the pages named in "pages", in that order, in one wizard. Finish stores the
		/// chosen language pair in LangPair; Cancel fails the action.
		/// </summary>
		public static void ShowWizard( Dictionary<string, string> prms )
		{
			string[] pages = Parameters.Get( prms, "pages" ).Split( new[] { ',' }, StringSplitOptions.RemoveEmptyEntries );
			using( var wizard = new WizardForm( pages.Select( p => p.Trim() ) ) )
			{
				if( wizard.ShowDialog() != DialogResult.OK )
				{
					throw new OperationCanceledException( "The wizard was cancelled" );
				}
			}
		}
	}
}
