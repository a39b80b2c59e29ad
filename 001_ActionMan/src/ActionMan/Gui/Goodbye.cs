/*
 * Shows the farewell step of removal, with localized text that includes the product name and a
 * button that saves the user's data to a zip file. The click handler builds a default file name
 * from the Windows account and asks for a target path. It then runs a desktop client with a save
 * switch and reports the outcome in the label or in an error box.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace ActionMan.Gui
{
	public partial class Goodbye : UserControl
	{
		public Goodbye()
		{
			InitializeComponent();

			lblText.Text = string.Format( Localizer.Localize( "Goodbye_Text" ), ProgramLib.GetVariable( "ProductName" ) );
			lblSaveData.Text = Localizer.Localize( "SaveData_Text" );
			bnSave.Text = Localizer.Localize( "SaveData_Btn" );
		}

		private void bnSave_Click( object sender, EventArgs e )
		{
			string fileName = WindowsIdentity.GetCurrent().Name;
			if( !string.IsNullOrWhiteSpace( fileName ) )
			{
				char[] charArray = fileName.ToArray();
				char[] invalids = Path.GetInvalidFileNameChars();

				for( int i = 0; i < charArray.Length; ++i )
				{
					if( invalids.Contains( charArray[ i ] ) )
					{
						charArray[ i ] = '_';
					}
				}

				fileName = new string( charArray );
			}
			else
			{
				fileName = "PROMT_User";
			}

			using( var sfd = new SaveFileDialog
				{
					InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal ),
					OverwritePrompt = true,
					Filter = "*.zip|*.zip",
					FileName = fileName + ".zip"
				} )
			{
				if( sfd.ShowDialog() == DialogResult.OK )
				{
					bool succeeded = false;
					try
					{
						string promtClient = @"Clients\Desktop\Promt.Desktop.exe";

						// Fills the root folder when it is still null, so that the Path.Combine
						// below has a base to work from.
						if( ProgramLib.RootFolder == null )
						{
							SetupActions.AutosetRootFolder( null );
						}

						var output = string.Empty;
						promtClient = Path.Combine( ProgramLib.RootFolder, promtClient );
						// Only a rooted path is launched; a relative result leaves succeeded
						// false, so the error box is shown.
						if( Path.IsPathRooted( promtClient ) )
						{
							int res = Support.StartProcess( promtClient, $"-save-user-data \"{sfd.FileName}\"", true, true, out output );
							succeeded = ( res == 0 );
						}
					}
					catch( Exception )
					{
						succeeded = false;
					}
					finally
					{
						if( succeeded )
						{
							lblSaveData.Text = Localizer.Localize( "userDataSaved" );
							bnSave.Visible = false;
						}
						else
						{
							MessageBox.Show( Localizer.Localize( "userDataSaveError" ),
								Localizer.Localize( "error" ),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error );
						}
					}
				}
			}
		}
	}
}
