/*
 * Builds one radio button for each language-pair license file in the PROTECT subfolder of the
 * install data folder, sorted by license id, and checks the first one. SelectedLangPair returns
 * the id of the checked choice, taken from the button's Name, or an empty string when nothing is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Promt.NoRef;

namespace ActionMan.Gui
{
	public partial class SelectLanguagePair : UserControl
	{
		public SelectLanguagePair()
		{
			InitializeComponent();

			lblText.Text = Localizer.Localize( "SelectLanguagePair_Text" );
			FillChoices();
		}

		public string SelectedLangPair()
		{
			RadioButton sel = flpChoices.Controls.OfType<RadioButton>().FirstOrDefault( r => r.Checked );
			if( sel == null )
			{
				return string.Empty;
			}

			return sel.Name;
		}

		private void FillChoices()
		{
			Dictionary<string, string> choices = GetChoices();

			foreach( var choice in choices.OrderBy( x => x.Key ) )
			{
				flpChoices.Controls.Add(
					new RadioButton
					{
						Text = choice.Value,
						Name = choice.Key,
						AutoSize = true
					} );
			}

			if( choices.Count > 0 )
			{
				flpChoices.Controls.OfType<RadioButton>().First().Checked = true;
			}
		}

		private Dictionary<string, string> GetChoices()
		{
			var res = new Dictionary<string, string>();

			var actResFolder = new DirectoryInfo( Path.Combine( ProgramLib.InstallDataFolder, "PROTECT" ) );
			var files = actResFolder.GetFiles( "*.lic" );

			foreach( FileInfo file in files )
			{
				// The id is the part of the file name before "license.lic"; for abcdlicense.lic it
				// is abcd. A name without that suffix stays whole and is kept only if it is
				// exactly four characters long.
				string licenseId = file.Name.Split( new[] { "license.lic" }, StringSplitOptions.None ).First();

				if( string.IsNullOrWhiteSpace( licenseId ) || licenseId.Length != 4 )
				{
					continue;
				}

				// The first two characters of the id are converted to a direction id, and its
				// source and target languages select the Lang_ strings used in the caption.
				string dirPrefix = licenseId.Substring( 0, 2 );
				int dirId = dirPrefix.PrefixToDirId();
				string src = Localizer.Localize( $"Lang_{(int)dirId.GetSource()}" );
				string dst = Localizer.Localize( $"Lang_{(int)dirId.GetTarget()}" );

				string caption = $"{src} - {dst} - {src}";

				res.Add( licenseId, caption );
			}

			return res;
		}
	}
}
