/*
 * Shows the localized license text and passes each change of the accept check box to LicAccepted
 * subscribers, with whether the box is now checked.
 */
using System;
using System.Windows.Forms;

namespace ActionMan.Gui
{
	public partial class License : UserControl
	{
		public License()
		{
			InitializeComponent();

			rtbLicense.Rtf = Localizer.GetLicenseRtf();
			lblLicense.Text = Localizer.Localize( "licenseInfo" );
			cbLicense.Text = Localizer.Localize( "acceptLicense" );
		}

		private void cbLicense_CheckedChanged( object sender, EventArgs e )
		{
			if( LicAccepted != null )
			{
				LicAccepted( cbLicense.Checked );
			}
		}

		public event LicAcceptedHandler LicAccepted;
		public delegate void LicAcceptedHandler( bool accepted );
	}
}
