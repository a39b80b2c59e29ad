/*
 * Drives the setup GUI and helpers directly: wizard pages, the install folder box, language-pair
 * choices built from licence files, localization fallback, the registry-based root folder and the
 * action runner's argument parsing. The tests share process-wide state through ProgramLib
 * variables, the Localizer's current language and the local machine registry, so the assembly
 * attribute turns off parallel runs. Tests that change the language or the registry restore them
 * in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ActionMan;
using ActionMan.Gui;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Tests
{
	public class SetupTests
	{
		/// <summary>
		/// Searches all descendants and requires exactly one match, so a missing or duplicated
		/// control name fails the test.
		/// </summary>
		private static T Find<T>( Control parent, string name ) where T : Control
		{
			return (T)parent.Controls.Find( name, true ).Single();
		}

		[Fact]
		public void WizardNextFollowsLicenceAcceptanceAndFinishStoresLangPair()
		{
			// PROTECT is created under a new temp folder, and that parent folder becomes the
			// install data folder where licence files are looked up.
			string folder = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString(), "PROTECT" ) ).Parent.FullName;
			// An empty erpelicense.lic is enough; the pair stored on Finish comes from the file
			// name alone.
			File.WriteAllText( Path.Combine( folder, "PROTECT", "erpelicense.lic" ), "" );
			ProgramLib.SetVariable( "InstallDataFolder", folder );
			using( var wizard = new WizardForm( new[] { "License", "SelectLanguagePair" } ) )
			{
				wizard.Show();
				// Next is matched by prefix because its caption turns into Finish on the last
				// page.
				var next = wizard.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single( b => b.Text.StartsWith( "Next" ) );
				var accept = Find<CheckBox>( wizard.Pages[ 0 ], "cbLicense" );
				Assert.Contains( "END USER LICENSE AGREEMENT", Find<RichTextBox>( wizard.Pages[ 0 ], "rtbLicense" ).Text );
				// Next follows the licence checkbox both ways, turning on when it is checked and
				// off when it is cleared.
				Assert.False( next.Enabled );
				accept.Checked = true;
				Assert.True( next.Enabled );
				accept.Checked = false;
				Assert.False( next.Enabled );
				accept.Checked = true;
				next.PerformClick();
				Assert.Equal( "Finish", next.Text );
				next.PerformClick();
				Assert.Equal( DialogResult.OK, wizard.DialogResult );
				Assert.Equal( "erpe", ProgramLib.GetVariable( "LangPair" ) );
			}
		}

		[Fact]
		public void LocationShowsDefaultFolderAndTypedFolderBecomesRootFolder()
		{
			var location = new Location();
			var textBox = Find<TextBox>( location, "textBoxFolder" );
			// The folder box starts with the product name, and typing into it sets the root folder
			// at once.
			Assert.Equal( ProgramLib.GetVariable( "ProductName" ), textBox.Text );
			textBox.Text = "/opt/typed";
			Assert.Equal( "/opt/typed", ProgramLib.RootFolder );
		}

		[Fact]
		public void SelectLanguagePairOffersOneChoicePerFourLetterLicence()
		{
			string folder = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString(), "PROTECT" ) ).Parent.FullName;
			ProgramLib.SetVariable( "InstallDataFolder", folder );
			// With no licence files there is no choice, and the selected pair is empty.
			Assert.Equal( string.Empty, new SelectLanguagePair().SelectedLangPair() );

			// gelicense.lic and other.lic add no choice, leaving two choices for the four-letter
			// names, and erpe is selected by default.
			foreach( string name in new[] { "erpelicense.lic", "gelicense.lic", "other.lic", "rexxlicense.lic" } )
			{
				File.WriteAllText( Path.Combine( folder, "PROTECT", name ), "" );
			}
			var page = new SelectLanguagePair();
			var choices = Find<FlowLayoutPanel>( page, "flpChoices" ).Controls.OfType<RadioButton>().ToArray();
			Assert.Equal( new[] { "English - Russian - English", "Russian - English - Russian" }, choices.Select( c => c.Text ) );
			Assert.Equal( "erpe", page.SelectedLangPair() );
		}

		[Fact]
		public void LocalizerFallsBackToEnglishThenToTheKey()
		{
			try
			{
				// For de the strings and the licence fall back to English; ru has its own strings,
				// but the licence still comes back in English.
				Localizer.Init( "de" );
				Assert.Equal( "Select", Localizer.GetString( "selectFolder" ) );
				Assert.Contains( "END USER LICENSE AGREEMENT", Localizer.GetLicenseRtf() );
				Localizer.Init( "ru" );
				Assert.Equal( "Выбрать", Localizer.GetString( "selectFolder" ) );
				Assert.Equal( "Русский", Localizer.GetString( "Lang_2" ) );
				Assert.Contains( "END USER LICENSE AGREEMENT", Localizer.GetLicenseRtf() );
				// A key with no entry in any language is returned unchanged.
				Assert.Equal( "noSuchKey", "noSuchKey".Localize() );
			}
			finally
			{
				// Resets the language to English so later tests see English strings.
				Localizer.Init( "en" );
			}
		}

		[Fact]
		public void AutosetRootFolderReadsTheRegistryElseTheDefault()
		{
			// The Root value of this Folders key, when present, becomes the root folder.
			string keyName = $@"SOFTWARE\PROject MT\{ProgramLib.GetVariable( "ProductName" )}\Folders";
			Registry.LocalMachine.DeleteSubKeyTree( keyName, false );
			// With the key absent, Main returns 0 and the root folder falls back to the product
			// name.
			Assert.Equal( 0, Program.Main( new[] { "AutosetRootFolder" } ) );
			Assert.Equal( ProgramLib.GetVariable( "ProductName" ), ProgramLib.RootFolder );
			try
			{
				Registry.LocalMachine.CreateSubKey( keyName ).SetValue( "Root", "/opt/product" );
				SetupActions.AutosetRootFolder( null );
				Assert.Equal( "/opt/product", ProgramLib.RootFolder );
			}
			finally
			{
				Registry.LocalMachine.DeleteSubKeyTree( keyName, false );
			}
		}

		[Fact]
		public void RunnerReadsParametersAndFailsNamingWhatIsMissing()
		{
			// An argument is split at its first = only, so path keeps a=b; the bare argument Main,
			// which has no =, is read by GetSingle.
			var prms = Parameters.Parse( new[] { "dir=er", "path=a=b", "Main" } );
			Assert.Equal( "a=b", Parameters.GetPath( prms ) );
			Assert.Equal( "Main", Parameters.GetSingle( prms ) );
			Assert.Equal( "er", prms[ "dir" ] );
			// Run throws ArgumentException naming a missing required parameter or an unknown
			// action, while Main turns that failure into exit code 1.
			Assert.Contains( "pages", Assert.Throws<ArgumentException>( () => Program.Run( "ShowWizard", new string[ 0 ] ) ).Message );
			Assert.Contains( "NoSuchAction", Assert.Throws<ArgumentException>( () => Program.Run( "NoSuchAction", new string[ 0 ] ) ).Message );
			Assert.Equal( 1, Program.Main( new[] { "NoSuchAction" } ) );
		}
	}
}
