/*
 * Checks the farewell page and the desktop client it relies on. The page text must contain the
 * product name. Next, the test builds a throwaway root folder holding a copy of the client and its
 * config. It runs the client through Support.StartProcess to check the zip export of the UserData
 * folder and the exit codes for bad input. Finally it calls the page's private Save handler under
 * a relative root folder, while a timer clicks through any modal dialog the handler opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActionMan;
using ActionMan.Gui;
using Xunit;

namespace Tests
{
	public class GoodbyeTests
	{
		[Fact]
		public void GoodbyeNamesTheProductAndTheClientSavesTheUserDataAsZip()
		{
			var page = new Goodbye();
			Assert.Contains( ProgramLib.GetVariable( "ProductName" ), page.Controls.Find( "lblText", true ).Single().Text );

			// The client where the page looks for it, under the root folder.
			string root = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
			// The client is placed under Clients\Desktop of the root so that the path built below,
			// with the same layout, finds it.
			string clientFolder = Directory.CreateDirectory( Path.Combine( root, "Clients", "Desktop" ) ).FullName;
			foreach( string file in new[] { "Promt.Desktop.exe", "Promt.Desktop.exe.config" } )
			{
				File.Copy( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, file ), Path.Combine( clientFolder, file ) );
			}
			// UserData holds one file, so the exported archive should contain exactly one entry.
			Directory.CreateDirectory( Path.Combine( clientFolder, "UserData" ) );
			File.WriteAllText( Path.Combine( clientFolder, "UserData", "settings.xml" ), "<settings />" );
			string client = Path.Combine( root, @"Clients\Desktop\Promt.Desktop.exe" );
			string zip = Path.Combine( root, "user.zip" );
			string output;

			// Exit code 0 means the export worked. The single entry is named settings.xml with no
			// UserData prefix, so files are stored relative to that folder.
			Assert.Equal( 0, Support.StartProcess( client, $"-save-user-data \"{zip}\"", true, true, out output ) );
			using( ZipArchive archive = ZipFile.OpenRead( zip ) )
			{
				Assert.Equal( "settings.xml", archive.Entries.Single().FullName );
			}
			// An unknown switch must give a nonzero exit code, and so must a save once UserData is
			// gone. A missing executable is different: it surfaces as a Win32Exception from
			// starting the process, not as an exit code.
			Assert.NotEqual( 0, Support.StartProcess( client, "-other", true, true, out output ) );
			Directory.Delete( Path.Combine( clientFolder, "UserData" ), true );
			Assert.NotEqual( 0, Support.StartProcess( client, $"-save-user-data \"{zip}\"", true, true, out output ) );
			Assert.Throws<Win32Exception>( () => Support.StartProcess( Path.Combine( root, "missing.exe" ), "", true, true, out output ) );

			// Under a relative root folder no client runs, so Save reports the error and stays.
			ProgramLib.RootFolder = "relative";
			// The handler blocks on its dialogs, so the clicks come from a Windows Forms timer
			// that ticks inside their message loop. Every 200 ms it clicks a Save or OK button on
			// each open modal form.
			var timer = new Timer { Interval = 200 };
			timer.Tick += ( sender, e ) =>
			{
				// ToArray takes a snapshot first, because a click can close a form and change
				// Application.OpenForms while it is being enumerated.
				foreach( Form form in Application.OpenForms.Cast<Form>().Where( f => f.Modal ).ToArray() )
				{
					Buttons( form ).FirstOrDefault( b => b.Text == "Save" || b.Text == "OK" )?.PerformClick();
				}
			};
			timer.Start();
			// bnSave_Click is private, so the test reaches it by reflection and passes a null
			// sender.
			typeof( Goodbye ).GetMethod( "bnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( page, new object[] { null, EventArgs.Empty } );
			timer.Dispose();
			// The label must not show the saved message, since no client can run from the relative
			// root.
			Assert.NotEqual( Localizer.Localize( "userDataSaved" ), page.Controls.Find( "lblSaveData", true ).Single().Text );
		}

		/// <summary>
		/// The parent's own buttons come first, then each child's buttons found recursively, so
		/// buttons inside nested panels are reached too.
		/// </summary>
		private static IEnumerable<Button> Buttons( Control parent )
		{
			return parent.Controls.OfType<Button>().Concat( parent.Controls.Cast<Control>().SelectMany( Buttons ) );
		}
	}
}
