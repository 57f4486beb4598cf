using System;
using System.Windows.Forms;

namespace TalraLio.WcfServices.Common.Configuration.Control
{
	/// <summary>
	/// Asks for one client certificate thumbprint; OK is enabled only while the text is a valid
	/// SHA1 thumbprint.
	/// </summary>
	public partial class EditThumbprint : Form
	{
		private readonly ICertificateAuthorisationConfigHelper _configHelper = new CertificateAuthorisationConfigHelper();

		public EditThumbprint()
		{
			InitializeComponent();
			UpdateOkButton();
		}

		public string Thumbprint
		{
			get { return textBoxThumbprint.Text.Trim(); }
			set { textBoxThumbprint.Text = value; }
		}

		private void textBoxThumbprint_TextChanged(object sender, EventArgs e)
		{
			UpdateOkButton();
		}

		private void UpdateOkButton()
		{
			buttonOk.Enabled = _configHelper.VerifyThumbprint(Thumbprint);
		}
	}
}
