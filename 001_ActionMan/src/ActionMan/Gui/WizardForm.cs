using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ActionMan.Gui
{
	/// <summary>
	/// Hosts the setup pages one at a time with Back, Next and Cancel. Next stays disabled on
	/// the License page until the licence is accepted; on the last page it finishes.
	/// </summary>
	public class WizardForm : Form
	{
		/// <summary>
		/// Pages are built once in the constructor; stepping back and forth re-shows the same
		/// instances, so what was entered on a page is kept.
		/// </summary>
		private readonly List<UserControl> pages = new List<UserControl>();
		private readonly Panel pnlPage = new Panel { Dock = DockStyle.Fill };
		private readonly Button bnBack = new Button { Text = "< Back" };
		private readonly Button bnNext = new Button();
		private readonly Button bnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
		private bool licAccepted;
		private int current;

		public WizardForm( IEnumerable<string> pageNames )
		{
			Text = ProgramLib.GetVariable( "ProductName" );
			ClientSize = new Size( 425, 275 );
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;

			foreach( string name in pageNames )
			{
				pages.Add( CreatePage( name ) );
			}

			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			// With RightToLeft flow the first control added sits at the right edge, so the buttons
			// read Back, Next, Cancel from left to right.
			buttons.Controls.AddRange( new Control[] { bnCancel, bnNext, bnBack } );
			pnlPage.Padding = new Padding( 10 );
			Controls.Add( pnlPage );
			Controls.Add( buttons );
			CancelButton = bnCancel;

			bnBack.Click += ( s, e ) => ShowPage( current - 1 );
			bnNext.Click += bnNext_Click;
			// With no pages nothing is shown and current stays 0; Next then reads "Finish" and
			// finishes on the first click.
			ShowPage( 0 );
		}

		public IList<UserControl> Pages
		{
			get { return pages; }
		}

		private UserControl CreatePage( string name )
		{
			switch( name )
			{
				case "License":
					var license = new License();
					// The event refreshes the buttons at once, so Next turns on or off without
					// leaving the page.
					license.LicAccepted += accepted => { licAccepted = accepted; UpdateButtons(); };
					return license;
				case "Location":
					return new Location();
				case "SelectLanguagePair":
					return new SelectLanguagePair();
				case "Goodbye":
					return new Goodbye();
				default:
					throw new ArgumentException( $"Unknown page '{name}'" );
			}
		}

		private void ShowPage( int index )
		{
			current = index;
			pnlPage.Controls.Clear();
			if( pages.Count > 0 )
			{
				pages[ index ].Dock = DockStyle.Fill;
				pnlPage.Controls.Add( pages[ index ] );
			}
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			// With 0 pages this is true, since 0 >= -1.
			bool last = current >= pages.Count - 1;
			bnBack.Enabled = current > 0;
			bnNext.Text = last ? "Finish" : "Next >";
			// Next is disabled only while the License page shows and the licence is not accepted.
			bnNext.Enabled = !( pages.Count > 0 && pages[ current ] is License ) || licAccepted;
		}

		private void bnNext_Click( object sender, EventArgs e )
		{
			if( current < pages.Count - 1 )
			{
				ShowPage( current + 1 );
				return;
			}

			// The language pair is stored only if a SelectLanguagePair page is among the pages.
			SelectLanguagePair langPair = pages.OfType<SelectLanguagePair>().FirstOrDefault();
			if( langPair != null )
			{
				ProgramLib.SetVariable( "LangPair", langPair.SelectedLangPair() );
			}
			// Setting DialogResult closes the form when it was shown with ShowDialog.
			DialogResult = DialogResult.OK;
		}
	}
}
