/*
 * A WinForms user control for editing a list of certificate thumbprint strings and choosing
 * between peer trust and chain trust. Callers set or read the list through Thumbprints, which
 * copies to and from the list box items, and the mode through UsePeerTrust. Add and Edit open an
 * EditThumbprint dialog and write its result back into the list, and Remove deletes the selected
 * entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalraLio.WcfServices.Common.Configuration.Control
{
	public partial class CertificateAuthorisation : UserControl
	{
		public CertificateAuthorisation()
		{
			InitializeComponent();
		}

		[Browsable(false)]
		public List<string> Thumbprints
		{
			get
			{
				return GetThumbprints();
			}
			set
			{
				SetThumbprints(value);
			}
		}

		public bool UsePeerTrust
		{
			get
			{
				return radioButtonPeerTrust.Checked;
			}
			set
			{
				// Chain trust is set first and peer trust is derived from it, so exactly one of
				// the two buttons ends up checked.
				radioButtonChainTrust.Checked = !value;
				radioButtonPeerTrust.Checked = !radioButtonChainTrust.Checked;
			}
		}


		private List<string> GetThumbprints()
		{
			List<string> result = new List<string>();

			foreach (string s in listBoxThumbprints.Items)
			{
				result.Add(s);
			}

			return result;
		}

		private void SetThumbprints(List<string> thumbprints)
		{
			// A null list leaves the current items untouched instead of clearing them.
			if (thumbprints != null)
			{
				listBoxThumbprints.Items.Clear();
				foreach (string thumbprint in thumbprints)
				{
					listBoxThumbprints.Items.Add(thumbprint);
				}
			}
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			using (EditThumbprint editDialog = new EditThumbprint())
			{

				if (DialogResult.OK == editDialog.ShowDialog(this))
				{
					// Duplicates are skipped, so adding an existing thumbprint changes nothing.
					if (!listBoxThumbprints.Items.Contains(editDialog.Thumbprint))
					{
						listBoxThumbprints.Items.Add(editDialog.Thumbprint);
					}
				}
			}
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			if (listBoxThumbprints.SelectedItem != null)
			{
				listBoxThumbprints.Items.Remove(listBoxThumbprints.SelectedItem);
			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			string selected = listBoxThumbprints.SelectedItem as string;
			if (!string.IsNullOrEmpty(selected))
			{
				using (EditThumbprint editDialog = new EditThumbprint())
				{
					editDialog.Thumbprint = selected;
					if (DialogResult.OK == editDialog.ShowDialog(this))
					{
						int index = listBoxThumbprints.SelectedIndex;
						// The old entry is removed first; if the edited value already exists
						// elsewhere it is not reinserted, so the two entries merge.
						listBoxThumbprints.Items.RemoveAt(index);
						if (!listBoxThumbprints.Items.Contains(editDialog.Thumbprint))
						{
							listBoxThumbprints.Items.Insert(index, editDialog.Thumbprint);
						}
					}
				}
			}
		}
	}
}
