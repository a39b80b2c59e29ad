/*
 * Lets the user choose the installation folder. The text box starts with the root folder that was
 * detected automatically. Every change to the text, whether typed or picked in the folder dialog,
 * is written back to ProgramLib.RootFolder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ActionMan.Gui
{
	public partial class Location : UserControl
	{
		public Location()
		{
			InitializeComponent();

			labelFolder.Text = Localizer.Localize( "installationFolder" );
			buttonFolder.Text = Localizer.Localize( "selectFolder" );

			SetupActions.AutosetRootFolder( null );
			textBoxFolder.Text = ProgramLib.RootFolder;
		}

		private void buttonFolder_Click( object sender, EventArgs e )
		{
			using( var dialog = new FolderBrowserDialog() )
			{
				// Select previous path
				dialog.SelectedPath = Path.GetDirectoryName( textBoxFolder.Text );

				// Otherwise don't, come back to default path
				if( Directory.Exists( dialog.SelectedPath ) == false )
				{
					// The dialog opens at the parent of the current path, because GetDirectoryName
					// drops the last segment.
					dialog.SelectedPath = Environment.GetFolderPath( Environment.SpecialFolder.ProgramFilesX86 );
				}

				if( dialog.ShowDialog() != DialogResult.OK )
				{
					return;
				}

				// Setting the text raises TextChanged, which stores the chosen folder as the new
				// root folder.
				textBoxFolder.Text = dialog.SelectedPath;
			}
		}

		private void textBoxFolder_TextChanged( object sender, EventArgs e )
		{
			ProgramLib.RootFolder = textBoxFolder.Text;
		}
	}
}
